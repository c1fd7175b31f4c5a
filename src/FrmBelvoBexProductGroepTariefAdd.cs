/*
 * Creates one general rate for each active hour type of a product group. Load puts today in the
 * start date and shows the group's code and description, or a message when the number is unknown.
 * Maak tarieven calls MaakTarieven, which checks date and rate and reads the active hour types. On
 * one connection it then closes each hour type's open general rate that started before the start
 * date and inserts the new rate, with a number from the system table. Afterwards it empties the
 * cached rate table, and the dialog closes with OK only when all that returned true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Dialog from the options of the hour types list: gives every active hour type of one product group
    /// the same general rate (no employee, no project) from a start date. An open general rate of such an
    /// hour type that started earlier is closed on the day before, so one general rate applies per date.
    /// </summary>
    public class FrmBelvoBexProductGroepTariefAdd : FrmBelvoBexBasis
    {
        /// <summary>
        /// Number of the product group whose hour types get the rate.
        /// </summary>
        public int pubProductgroep = -1;

        private ScriptaLabel lblProductGroep;
        private ScriptaLabel lblIngangsdatum;
        private ScriptaLabel lblTarief;
        private ScriptaTextBox tbIngangsdatum;
        private ScriptaTextBox tbTarief;
        private ScriptaButton knMaakTarieven;
        private ScriptaButton knSluit;

        public FrmBelvoBexProductGroepTariefAdd()
        {
            InitializeComponent();
        }

        private async void FrmBelvoBexProductGroepTariefAdd_Load(object sender, EventArgs e)
        {
            // Today in the current culture's short date form, the same text the date check and
            // conversion below read.
            tbIngangsdatum.Text = DateTime.Today.ToShortDateString();
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync("Select ProductGroepCode, ProductGroepOmschrijving from MA" + Program.VestigingString +
                "ProductGroep where ProductGroepNummer = " + pubProductgroep.ToString(), "", "Terug", false);
            // An unknown number only changes the label; the dialog stays usable.
            lblProductGroep.Text = dt.Rows.Count == 0 ? "Productgroep " + pubProductgroep.ToString() + " bestaat niet" :
                "Tarief voor alle uursoorten van productgroep " + dt.Rows[0]["ProductGroepCode"] + " " + dt.Rows[0]["ProductGroepOmschrijving"];
        }

        private async void knMaakTarieven_Click(object sender, EventArgs e)
        {
            // On false the dialog stays open so the input can be corrected.
            if (await MaakTarieven())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Writes the rates; false (after a message) when the input is invalid or the group has no active hour types.
        /// </summary>
        private async Task<bool> MaakTarieven()
        {
            if (!Formulieren.TestDatum(tbIngangsdatum, false))
            {
                ScriptaMessageBoxNew.Show("Geef een geldige ingangsdatum, tarieven niet aangemaakt");
                return false;
            }
            decimal tarief;
            // Comma or point as decimal separator: "85,50" and "85.50" are both 85.5.
            if (!decimal.TryParse(tbTarief.Text.Trim().Replace(",", "."), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out tarief) || tarief <= 0)
            {
                // Zero, negatives and text that still fails to parse end here: "1.234,50" becomes
                // "1.234.50", which has two points and is rejected.
                ScriptaMessageBoxNew.Show("Geef een tarief groter dan 0, tarieven niet aangemaakt");
                return false;
            }
            // The text already passed TestDatum; it is converted with the current culture.
            DateTime ingang = Convert.ToDateTime(tbIngangsdatum.Text);
            string tabel = "MA" + Program.VestigingString + "UursoortTarieven";

            DataTable dtUursoorten = await ScriptaMySql.dtAlgemeenAsync("Select UursoortNummer from MA" + Program.VestigingString +
                "Uursoorten where UursoortActief = true and UursoortProductGroepNummer = " + pubProductgroep.ToString(), "", "Terug", false);
            // Nothing is written when the group has no active hour types.
            if (dtUursoorten.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Deze productgroep heeft geen actieve uursoorten, geen tarieven aangemaakt");
                return false;
            }

            // One open connection serves the update and the insert of every hour type.
            using (MySqlConnection con = new MySqlConnection(Program.ConnectStringMySQL))
            {
                await con.OpenAsync();
                foreach (DataRow dr in dtUursoorten.Rows)
                {
                    int uursoort = Convert.ToInt32(dr["UursoortNummer"]);
                    // Only a general rate is closed: no employee and no project, with null and
                    // empty treated alike, still open, and started strictly before the start date.
                    // A rate that starts on the start date itself is left as it is.
                    MySqlCommand afsluiten = new MySqlCommand("Update " + tabel + " set UursoortTariefEindDatum = @eind where UursoortNummer = @uursoort " +
                        "and ifnull(UursoortTariefEmployee, '') = '' and ifnull(UursoortProject, '') = '' and UursoortTariefEindDatum is null and UursoortTariefStartDatum < @ingang", con);
                    // Start date D closes the old rate on D minus one day, so the old and new
                    // rates do not overlap.
                    afsluiten.Parameters.AddWithValue("@eind", ingang.AddDays(-1));
                    afsluiten.Parameters.AddWithValue("@uursoort", uursoort);
                    afsluiten.Parameters.AddWithValue("@ingang", ingang);
                    await afsluiten.ExecuteNonQueryAsync();

                    MySqlCommand nieuw = new MySqlCommand("Insert into " + tabel + " (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, ProductGroepNummer, " +
                        "UursoortTarief, UursoortTariefStartDatum, UursoortTariefActief, UursoortTariefComputer, UursoortTariefGebruiker, UursoortTariefDatum) " +
                        "values (@nummer, '', @uursoort, @productgroep, @tarief, @ingang, true, @computer, @gebruiker, now())", con);
                    // A fresh number is drawn for each inserted row.
                    nieuw.Parameters.AddWithValue("@nummer", await clMisaUtil.HaalSysteemTabelIntOpNaam("UursoortTariefNummer"));
                    nieuw.Parameters.AddWithValue("@uursoort", uursoort);
                    nieuw.Parameters.AddWithValue("@productgroep", pubProductgroep);
                    nieuw.Parameters.AddWithValue("@tarief", tarief);
                    nieuw.Parameters.AddWithValue("@ingang", ingang);
                    nieuw.Parameters.AddWithValue("@computer", Environment.MachineName);
                    // A missing user name is stored as an empty string.
                    nieuw.Parameters.AddWithValue("@gebruiker", Program.Gebruiker ?? "");
                    await nieuw.ExecuteNonQueryAsync();
                }
            }
            // The rate lookup keeps its own copy of the rates; it is read again on the next lookup.
            clMisaUurtarief.pubdtUurTarieven = new DataTable();
            return true;
        }

        private void knSluit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblProductGroep = new ScriptaLabel { AutoSize = true, Location = new Point(20, 60), Name = "lblProductGroep" };
            lblIngangsdatum = new ScriptaLabel { AutoSize = true, Location = new Point(20, 93), Name = "lblIngangsdatum", Text = "Ingangsdatum" };
            tbIngangsdatum = new ScriptaTextBox { Location = new Point(130, 90), Name = "tbIngangsdatum", Size = new Size(100, 22), TabIndex = 0, ScriptaDatumVeld = true };
            lblTarief = new ScriptaLabel { AutoSize = true, Location = new Point(20, 123), Name = "lblTarief", Text = "Tarief" };
            tbTarief = new ScriptaTextBox { Location = new Point(130, 120), Name = "tbTarief", Size = new Size(100, 22), TabIndex = 1 };
            knMaakTarieven = new ScriptaButton { Location = new Point(16, 15), Name = "knMaakTarieven", Size = new Size(120, 28), TabIndex = 2, Text = "Maak tarieven", UseVisualStyleBackColor = true };
            knSluit = new ScriptaButton { Location = new Point(144, 15), Name = "knSluit", Size = new Size(100, 28), TabIndex = 3, Text = "&Sluit", UseVisualStyleBackColor = true };
            knMaakTarieven.Click += new EventHandler(knMaakTarieven_Click);
            knSluit.Click += new EventHandler(knSluit_Click);
            SuspendLayout();
            ClientSize = new Size(520, 170);
            Controls.AddRange(new Control[] { lblProductGroep, lblIngangsdatum, tbIngangsdatum, lblTarief, tbTarief, knMaakTarieven, knSluit });
            ttScripta.SetToolTip(knMaakTarieven, "Maak dit tarief voor alle actieve uursoorten van de productgroep, een lopend algemeen tarief wordt afgesloten");
            Name = "FrmBelvoBexProductGroepTariefAdd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Uurtarief productgroep";
            Load += new EventHandler(FrmBelvoBexProductGroepTariefAdd_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
