/*
 * Shows and edits the hour lines of the logged-in employee (Program.Emp_Nr) for one chosen week.
 * Loading the form and leaving the year box call MaakMCBUurWeek, which builds the week picker for
 * that year, selects the week it returns and fills the grid. Every fill runs VulDGVAsync, which
 * reads the week's hour lines and this employee's week row, totals the hours, writes the total
 * back when it differs, and sets the complete state. The fields prvJaar, prvWeek, prvWeekStart,
 * prvUurweek and prvUrenWeek are set by that fill and read by new, edit, delete and week complete,
 * so those actions act on the week of the last fill.
 */
using Edneeis.Controls;
using MySql.Data.MySqlClient;
using ScriptaUtil;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    /// <summary>
    /// Uren invoeren: de uurregels (MA01Uren) van medewerker Program.Emp_Nr in de gekozen uurweek
    /// (MA01UurwekenDefinitie / MA01Uurweken). Nieuw en Bewerk openen FrmBelvoBexUrenInvoerMaint,
    /// Verwijder wist een regel, "Week compleet" meldt de uurweek compleet (en vraagt bij meer uren dan
    /// het contract via FrmBelvoBexEmployeeCompensationMaint om compensatie) of heropent hem.
    /// </summary>
    public class FrmBelvoBexUrenInvoerSelect : FrmBelvoBexBasisSelect
    {
        private System.ComponentModel.IContainer components = null;
        private ScriptaLabel lblJaar;
        private ScriptaTextBox tbJaar;
        private ScriptaLabel lblWeek;
        private ScriptaTextBox tbWeek;
        private ScriptaLabel lblUrenWeek;
        private ScriptaTextBox tbUrenWeek;
        private ScriptaCheckBox cbUurweekCompleet;
        private ScriptaButton knWeekCompleet;
        /// <summary>
        /// Until MaakMCBUurWeek replaces it with the control named mcbUurWeken from Controls, this
        /// field refers to a separate instance that is never added to the form.
        /// </summary>
        private MultiColumnComboBox mcbUurWeken = new MultiColumnComboBox();

        // De gekozen week: jaar, weeknummer, maandag, en de regel van deze medewerker in MA01Uurweken (null: niet gegenereerd).
        private int prvJaar;
        private int prvWeek;
        private DateTime prvWeekStart;
        /// <summary>
        /// A null row makes WeekCompleet return false and leaves knWeekCompleet disabled.
        /// </summary>
        private DataRow prvUurweek;
        /// <summary>
        /// The sum of UurAantal over the shown lines, written to UurweekUrenIngevoerd both on each
        /// fill and when the week is marked complete.
        /// </summary>
        private double prvUrenWeek;

        public FrmBelvoBexUrenInvoerSelect()
        {
            InitializeComponent();
            pubGebruikDGVAsync = true;
            Name = "FrmBelvoBexUrenInvoerSelect";
            tbFormulierNaam.Text = "Uren invoeren";
            // VulDGVAsync never reads the active choice, so its group is hidden.
            gbActief.Visible = false;
        }

        private static MySqlParameter P(string naam, object waarde)
        {
            return new MySqlParameter(naam, waarde);
        }

        private async void FrmBelvoBexUrenInvoerSelect_Load(object sender, EventArgs e)
        {
            tbJaar.Text = Program.Jaar.ToString();
            await MaakMCBUurWeek();
        }

        /// <summary>
        /// Bouwt de weekkeuze voor het jaar in tbJaar (alleen weken die al begonnen zijn) en kiest de laatste week.
        /// </summary>
        private async Task MaakMCBUurWeek()
        {
            // A year that doesn't parse or is below 2000, such as "24", falls back to Program.Jaar
            // after the message, so the picker is always built for a year of at least 2000.
            if (!int.TryParse(tbJaar.Text, out int jaar) || jaar < 2000)
            {
                ScriptaMessageBoxNew.Show("Geef het jaar in 4 cijfers in", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                tbJaar.Text = Program.Jaar.ToString();
                jaar = Program.Jaar;
            }
            tbWeek.Text = "";
            // The helper builds the picker with tbWeek and returns the week value selected below.
            int laatsteWeek = await clMisaMCB.mcbUurWekenCreate(this, tbWeek, ttScripta, false, jaar);
            mcbUurWeken = (MultiColumnComboBox)Controls["mcbUurWeken"];
            mcbUurWeken.SelectedValue = laatsteWeek;
            // The handler is attached after SelectedValue is set, so that selection doesn't
            // trigger it; the explicit call below does the first fill.
            mcbUurWeken.SelectedIndexChanged += mcbUurWeken_SelectedIndexChanged;
            await VulDGVAsync();
        }

        private async void mcbUurWeken_SelectedIndexChanged(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }

        private async void tbJaar_Leave(object sender, EventArgs e)
        {
            // prvJaar holds the year of the last fill, so leaving the box without a change doesn't
            // rebuild. With prvJaar 2024 and text "2025" the picker is rebuilt.
            if (tbJaar.Text != prvJaar.ToString())
            {
                await MaakMCBUurWeek();
            }
        }

        protected override async Task VulDGVAsync()
        {
            // Clearing state first means the early return below leaves no stale week row and a
            // disabled button.
            dgvSelect.Columns.Clear();
            prvUurweek = null;
            knWeekCompleet.Enabled = false;

            // Zonder gekozen week blijft de lijst leeg.
            if (mcbUurWeken.SelectedIndex == -1 || !int.TryParse(tbJaar.Text, out prvJaar))
            {
                dgvSelect.DataSource = null;
                return;
            }
            // The picker's columns give the week number and its start date. .Date drops any time,
            // so the query range runs from that start through six days later.
            prvWeek = Convert.ToInt32(mcbUurWeken.GetSelectedColumn("UurweekDefinitieWeek"));
            prvWeekStart = Convert.ToDateTime(mcbUurWeken.GetSelectedColumn("UurweekDefinitieStartDatum")).Date;

            // The branch string is spliced into every table name, giving MA + branch + Uren and
            // the like.
            string v = Program.VestigingString;
            DataTable dtUren = await ScriptaMySql.dtParameterAsync("Select * from MA" + v + "Uren where UurMedewerker = @Medewerker " +
                "and UurDatum >= @Van and UurDatum <= @Tot order by UurDatum, UurNummer", true,
                P("@Medewerker", Program.Emp_Nr), P("@Van", prvWeekStart), P("@Tot", prvWeekStart.AddDays(6)));
            DataTable dtUurweek = await ScriptaMySql.dtParameterAsync("Select * from MA" + v + "Uurweken where UurweekEmployee = @Medewerker " +
                "and UurweekJaar = @Jaar and UurweekWeek = @Week", true,
                P("@Medewerker", Program.Emp_Nr), P("@Jaar", prvJaar), P("@Week", prvWeek));

            dgvSelect.Columns.Clear();
            // Only the columns added below show, not every column of dtUren.
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtUren;
            Formulieren.AddTekstKolom(dgvSelect, "UurDatum", "Datum", "UurDatum", 10, -1, "");
            Formulieren.AddTekstKolom(dgvSelect, "UurProject", "Project", "UurProject", 10, 0, "");
            Formulieren.AddTekstKolom(dgvSelect, "UurSoortCode", "Uursoort", "UurSoortCode", 10, 0, "");
            Formulieren.AddTekstKolom(dgvSelect, "UurAantal", "Uren", "UurAantal", 8, 2, "Aantal uren", "R");
            Formulieren.AddTekstKolom(dgvSelect, "UurKilometer", "KM", "UurKilometer", 8, 0, "Aantal kilometers", "R");
            Formulieren.AddTekstKolom(dgvSelect, "UurOmschrijving", "Omschrijving", "UurOmschrijving", 40, 0, "");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze uurregel");
            Formulieren.AddButtonKolom(dgvSelect, "knVerwijder", "Verwijder", 10, "Verwijder deze uurregel");
            // Het tarief alleen voor wie dat in zijn instellingen (ToonUurtarief) heeft gekozen.
            bool ToonUurtarief = Program.dtGebruiker.Rows.Count > 0 && Equals(Program.dtGebruiker.Rows[0]["ToonUurtarief"], true);
            // Without the setting, the column still gets added, with width Program.ScriptaBreedte
            // like the Nummer column.
            Formulieren.AddTekstKolom(dgvSelect, "UurTarief", "Tarief", "UurTarief", ToonUurtarief ? 8 : Program.ScriptaBreedte, 2, "Uurtarief", "R");
            Formulieren.AddTekstKolom(dgvSelect, "UurNummer", "Nummer", "UurNummer", Program.ScriptaBreedte, 0, "");

            prvUrenWeek = 0;
            foreach (DataRow dr in dtUren.Rows)
            {
                // Lines of 8, 8 and 4.5 hours give 20.5, shown as "20.50".
                prvUrenWeek += Convert.ToDouble(dr["UurAantal"]);
            }
            tbUrenWeek.Text = prvUrenWeek.ToString("n2");

            // Week complete can only be used when this employee has a week row for the chosen year
            // and week.
            if (dtUurweek.Rows.Count > 0)
            {
                prvUurweek = dtUurweek.Rows[0];
                knWeekCompleet.Enabled = true;
                // De weekregel houdt het ingevoerde aantal bij; het overzicht medewerkers en het dashboard lezen het.
                if (Convert.ToDouble(prvUurweek["UurweekUrenIngevoerd"]) != prvUrenWeek)
                {
                    // The write happens only when the stored total differs: a stored 16 against a
                    // counted 20.5 writes 20.5, and an equal total writes nothing.
                    await ScriptaMySql.RunSQLParameterAsync("Update MA" + v + "Uurweken set UurweekUrenIngevoerd = @Uren where UurweekNummer = @Nummer", true,
                        P("@Uren", prvUrenWeek), P("@Nummer", prvUurweek["UurweekNummer"]));
                }
            }
            // The checkbox and the button caption both follow the same flag, so the button reads
            // "Heropen week" on a complete week.
            cbUurweekCompleet.Checked = WeekCompleet();
            knWeekCompleet.Text = WeekCompleet() ? "Heropen week" : "Week compleet";

            await base.VulDGVAsync();
        }

        private bool WeekCompleet()
        {
            // Without a week row the week never counts as complete.
            return prvUurweek != null && Convert.ToBoolean(prvUurweek["UurweekCompleet"]);
        }

        /// <summary>
        /// Een compleet gemelde week en een gefactureerde regel worden niet meer gewijzigd.
        /// </summary>
        private bool MagWijzigen(DataRow drRegel)
        {
            // This check comes first and is the only one for a new line, where drRegel is null.
            if (WeekCompleet())
            {
                ScriptaMessageBoxNew.Show("Week " + prvWeek + " is compleet gemeld, heropen de week om uren te wijzigen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return false;
            }
            if (drRegel != null && Convert.ToBoolean(drRegel["UurGefactureerd"]))
            {
                ScriptaMessageBoxNew.Show("Deze uurregel is al gefactureerd en kan niet meer gewijzigd worden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return false;
            }
            return true;
        }

        protected override void Nieuw()
        {
            // The start date of the selected week is handed to the new line, so a week must be
            // chosen.
            if (mcbUurWeken.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies eerst een week", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (!MagWijzigen(null))
            {
                return;
            }
            // -1 as UurNummer opens an empty new line.
            OpenUurregel(-1);
        }

        private void OpenUurregel(int UurNummer)
        {
            FrmBelvoBexUrenInvoerMaint frmUurregel = new FrmBelvoBexUrenInvoerMaint
            {
                pubUurNummer = UurNummer,
                pubMedewerker = Program.Emp_Nr,
                pubWeekStartDatum = prvWeekStart
            };
            // Na het sluiten van de uurregel wordt de lijst bij het terugkeren op dit tabblad opnieuw gevuld.
            pubVulDGVonActivated = true;
            // The line opens on a tab and this method returns at once; the refill happens later,
            // on activation.
            clMisaUtil.FormulierOpTabblad(frmUurregel, "Uurregel");
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header and row-header clicks are ignored before the base handler runs.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            base.dgvSelect_CellClick(sender, e);
            string kolom = dgvSelect.Columns[e.ColumnIndex].Name;
            // The DataRow behind the clicked grid row is used, so the number and the invoiced flag
            // come from dtUren itself.
            DataRow drRegel = ((DataRowView)dgvSelect.Rows[e.RowIndex].DataBoundItem).Row;
            int UurNummer = Convert.ToInt32(drRegel["UurNummer"]);

            // Because of the short-circuit, MagWijzigen and its messages only run for clicks on
            // the two button columns.
            if (kolom == "knBewerk" && MagWijzigen(drRegel))
            {
                OpenUurregel(UurNummer);
            }
            if (kolom == "knVerwijder" && MagWijzigen(drRegel))
            {
                // The question shows the line's date and hours; any answer other than Yes cancels.
                if (ScriptaMessageBoxNew.Show("Uurregel van " + Convert.ToDateTime(drRegel["UurDatum"]).ToShortDateString() + " (" +
                    Convert.ToDouble(drRegel["UurAantal"]).ToString("n2") + " uur) verwijderen?", "Verwijderen",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "", Name) != DialogResult.Yes)
                {
                    return;
                }
                // The refill afterwards recounts the total and writes it to the week row.
                await ScriptaMySql.RunSQLParameterAsync("Delete from MA" + Program.VestigingString + "Uren where UurNummer = @Nummer", true, P("@Nummer", UurNummer));
                await VulDGVAsync();
            }
        }

        private async void knWeekCompleet_Click(object sender, EventArgs e)
        {
            if (prvUurweek == null)
            {
                return;
            }
            // The new state is the opposite of the current one: a complete week is reopened, and
            // an open one is marked complete.
            bool compleet = !WeekCompleet();
            if (compleet)
            {
                // Compensation is only asked for when marking complete, and before the flag is
                // written; reopening never asks.
                await VraagCompensatie();
            }
            // Along with the flag, the current total, the time, the user and the machine name are
            // written to the week row.
            await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "Uurweken set UurweekCompleet = @Compleet, " +
                "UurweekUrenIngevoerd = @Uren, UurweekDatum = @Datum, UurweekGebruiker = @Gebruiker, UurweekComputer = @Computer " +
                "where UurweekNummer = @Nummer", true,
                P("@Compleet", compleet), P("@Uren", prvUrenWeek), P("@Datum", DateTime.Now), P("@Gebruiker", Program.Gebruiker),
                P("@Computer", Environment.MachineName), P("@Nummer", prvUurweek["UurweekNummer"]));
            // The refill reloads the week row, so the caption and checkbox show the new state.
            await VulDGVAsync();
        }

        /// <summary>
        /// Meer uren dan het contract (MA01EmployeeTime, de regel die op de maandag van de week geldt) geeft de
        /// keuze hoeveel meeruren gecompenseerd worden; één compensatieregel per week.
        /// </summary>
        private async Task VraagCompensatie()
        {
            string v = Program.VestigingString;
            // The contract hours come from the latest EmployeeTime row whose start is on or before
            // the week start.
            DataTable dtContract = await ScriptaMySql.dtParameterAsync("Select Con_Time from MA" + v + "EmployeeTime where Emp_Nr = @Medewerker " +
                "and Date_Start <= @Datum order by Date_Start DESC limit 1", true, P("@Medewerker", Program.Emp_Nr), P("@Datum", prvWeekStart));
            // With no contract row the hours are 0 and the method returns. With a contract of 32,
            // a week of 36 asks for compensation, while a week of 32 or less does not.
            double UrenContract = dtContract.Rows.Count > 0 ? Convert.ToDouble(dtContract.Rows[0]["Con_Time"]) : 0;
            if (UrenContract <= 0 || prvUrenWeek <= UrenContract)
            {
                return;
            }
            DataTable dtAanwezig = await ScriptaMySql.dtParameterAsync("Select CompensationID from MA" + v + "EmployeeCompensation where " +
                "CompensationEmployee = @Medewerker and CompensationYear = @Jaar and CompensationWeek = @Week", true,
                P("@Medewerker", Program.Emp_Nr), P("@Jaar", prvJaar), P("@Week", prvWeek));
            // For each employee, year and week there is at most one compensation row, and an
            // existing one skips the dialog.
            if (dtAanwezig.Rows.Count > 0)
            {
                return;
            }

            FrmBelvoBexEmployeeCompensationMaint frmCompensatie = new FrmBelvoBexEmployeeCompensationMaint
            {
                pubUrenGewerkt = prvUrenWeek,
                pubUrenContract = UrenContract,
                pubMedewerker = Program.Emp_Nr,
                pubWeek = prvWeek,
                pubJaar = prvJaar
            };
            // Modal, so the values below are read after the form is closed.
            frmCompensatie.ShowDialog();
            // Alleen na Bewaar staat de omschrijving in het formulier; Sluit geeft geen compensatie.
            if (frmCompensatie.pubUrenOmschrijving == null || frmCompensatie.pubUrenCompensatie <= 0)
            {
                // Nothing is saved when the form gives no description or a compensation of 0 or
                // less.
                return;
            }
            // The employee, year and week are read back from the form, not from this form's
            // fields.
            DataLayer.EmployeeCompensation.EmployeeCompensation Compensatie = new DataLayer.EmployeeCompensation.EmployeeCompensation
            {
                pubNewEmployeeCompensation = true,
                pubCompensationEmployee = frmCompensatie.pubMedewerker,
                pubCompensationYear = frmCompensatie.pubJaar,
                pubCompensationWeek = frmCompensatie.pubWeek,
                pubCompensationAantal = frmCompensatie.pubUrenCompensatie,
                pubCompensationOmschrijving = frmCompensatie.pubUrenOmschrijving
            };
            // This save completes before the caller writes the complete flag.
            await Compensatie.SaveData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the year, week and total controls above the grid and wires the year and button
        /// handlers; the week picker itself is created by clMisaMCB.mcbUurWekenCreate.
        /// </summary>
        private void InitializeComponent()
        {
            lblJaar = new ScriptaLabel { Name = "lblJaar", Text = "Jaar", AutoSize = true, Location = new Point(12, 58) };
            tbJaar = new ScriptaTextBox { Name = "tbJaar", Location = new Point(60, 55), Size = new Size(59, 22), TabIndex = 10 };
            lblWeek = new ScriptaLabel { Name = "lblWeek", Text = "Week", AutoSize = true, Location = new Point(135, 58) };
            tbWeek = new ScriptaTextBox { Name = "tbWeek", Location = new Point(185, 55), Size = new Size(200, 22), TabIndex = 11 };
            lblUrenWeek = new ScriptaLabel { Name = "lblUrenWeek", Text = "Uren week", AutoSize = true, Location = new Point(400, 58) };
            tbUrenWeek = new ScriptaTextBox { Name = "tbUrenWeek", Location = new Point(480, 55), Size = new Size(70, 22), ReadOnly = true, TabStop = false, TextAlign = HorizontalAlignment.Right };
            cbUurweekCompleet = new ScriptaCheckBox { Name = "cbUurweekCompleet", Text = "Compleet", AutoSize = true, Enabled = false, Location = new Point(565, 57) };
            knWeekCompleet = new ScriptaButton { Name = "knWeekCompleet", Text = "Week compleet", Location = new Point(660, 52), Size = new Size(120, 28), TabIndex = 12 };
            SuspendLayout();
            ttScripta.SetToolTip(tbWeek, "Uurweek, de weken die al begonnen zijn");
            ttScripta.SetToolTip(knWeekCompleet, "Meld de week compleet, of heropen een compleet gemelde week");
            tbJaar.Leave += new EventHandler(tbJaar_Leave);
            knWeekCompleet.Click += new EventHandler(knWeekCompleet_Click);
            dgvSelect.Location = new Point(12, 90);
            Controls.Add(lblJaar);
            Controls.Add(tbJaar);
            Controls.Add(lblWeek);
            Controls.Add(tbWeek);
            Controls.Add(lblUrenWeek);
            Controls.Add(tbUrenWeek);
            Controls.Add(cbUurweekCompleet);
            Controls.Add(knWeekCompleet);
            Text = "FrmBelvoBexUrenInvoerSelect";
            Load += new EventHandler(FrmBelvoBexUrenInvoerSelect_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
