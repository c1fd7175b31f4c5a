/*
 * Lists the branch's Torroro administrations, newest year first, and opens them for editing or
 * rolls one forward into a new bookkeeping year. VulDGVAsync loads the rows and builds the grid
 * columns. A cell click records the clicked row in RegelNummer, moves the row highlight, and
 * either opens the maintenance form for that code or shows an options menu. The menu's only entry
 * runs NieuwBoekjaar, which reads RegelNummer, inserts a copy for the following year and opens it
 * for editing. Every path that opens the maintenance form sets pubVulDGVonActivated, which
 * VulDGVAsync clears after refilling.
 */
using BelvoBex.DataLayer.TorroroAVAdministraties;
using ScriptaUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.Torroro20
{
    public class FrmTorroro20AdmSelect : FrmTorroroBasisSelect
    {
        #region Ontwerpercode

        private IContainer components = null;
        /// <summary>
        /// Row index of the last clicked cell. It stays -1 until a data cell is clicked, and
        /// NieuwBoekjaar reads it because the menu handler gets no row of its own.
        /// </summary>
        private int RegelNummer = -1;

         #endregion Ontwerpercode

        /// <summary>
        /// Turns on the asynchronous grid flag and sets the form's name, tooltip and heading text
        /// after the designer setup.
        /// </summary>
        public FrmTorroro20AdmSelect() : base()
        {
            InitializeComponent();
            pubGebruikDGVAsync = true;
            Name = "FrmTorroro20AdmSelect";
            ttScripta.SetToolTip(knScriptaNieuw, "Alleen voor een echt nieuwe administratie, gebruik voor nieuw boekjaar knop Opties");
            tbFormulierNaam.Text = "Torroro Administraties";
        }

        /// <summary>
        /// Opens the maintenance form without setting pubKeyValueIntString, so it starts from a
        /// fresh data layer object rather than an existing row; a No answer in the confirmation
        /// stops before anything is created.
        /// </summary>
        protected override async void Nieuw()
        {
            if (ScriptaMessageBoxNew.Show("Gebruik voor een nieuw boekjaar de knop Opties in de regel, dit is alleen voor een geheel nieuwe administratie, doorgaan?","" ,MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", Name) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            await Task.Delay(1);
            FrmTorroro20AdmMaint frm = new FrmTorroro20AdmMaint();
            TorroroAVAdministraties datalayer = new TorroroAVAdministraties();
            frm.pubDataLayerObject = datalayer;
            pubVulDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(frm, "Torroro Adm");
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call: the full table is read, optionally
        /// filtered, bound, and then the display columns are added in the order shown. The refresh
        /// flags are cleared only after the base fill completes.
        /// </summary>
        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();
            string sqlTabel = "Select * from MA" + Program.VestigingString + "TorroroAVAdministraties order by AVAdmJaar DESC";
            var dt = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug");

            if (rbActief.Checked)
            {
                // Keeps only active rows when the Actief option is on. When no row matches,
                // CopyToDataTable throws and the empty catch leaves dt as the full, unfiltered
                // result.
                try
                {
                    dt = dt.Select(" AVAdmActief  = true").CopyToDataTable();
                }
                catch
                { }
            }

            dgvSelect.pubSQLDGV = sqlTabel;
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            tbScriptaAantal.Text = dt.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmCode", "Code", "AVAdmCode", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "AVAdmDefault", "Default", "AVAdmDefault", 5, "AVAdmDefault");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmJaar", "Jaar", "AVAdmJaar", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmOmschrijving", "Omschrijving", "AVAdmOmschrijving", 30, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmVerzamel", "Verzamel", "AVAdmVerzamel", 30, 0, "Verzamelrekening debiteuren", "L", false, true, false, false, "");
            // The Actief column only carries information when inactive rows can appear, so it is
            // added only without the filter.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "AVAdmActief", "Actief", "AVAdmActief", 5, "AVAdmActief");
            }
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", 10, "Nieuw boekjaar");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze administratie");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLastChangeDate", "LastChangeDate", "AVAdmLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLogAantekening", "LogAantekening", "AVAdmLogAantekening", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLogComputer", "LogComputer", "AVAdmLogComputer", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLogDatum", "LogDatum", "AVAdmLogDatum", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLogGebruiker", "LogGebruiker", "AVAdmLogGebruiker", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AVAdmLogProgramVersion", "LogProgramVersion", "AVAdmLogProgramVersion", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            // Restores the scroll position saved by the last cell click, but only when that row
            // still exists in the new row count.
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }
            await base.VulDGVAsync();
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row or the row header column give index -1 and are
            // ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string Kolom = dgvSelect.Columns[e.ColumnIndex].Name;
            RegelNummer = e.RowIndex;

            // Saved so the next VulDGVAsync can scroll back to the same place.
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;

            // Only one row is highlighted at a time: the previous one is unmarked before the
            // clicked row is marked.
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);

            if (Kolom == "knBewerk")
            {
                FrmTorroro20AdmMaint frm = new FrmTorroro20AdmMaint();
                // The clicked row's AVAdmCode becomes the key the maintenance form loads on its
                // Load event.
                frm.pubKeyValueIntString = dgvSelect.Rows[RegelNummer].Cells["AVAdmCode"].Value.ToString();
                TorroroAVAdministraties datalayer = new TorroroAVAdministraties();
                frm.pubDataLayerObject = datalayer;
                pubVulDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(frm, "Torroro Adm");
            }

            if (Kolom == "knOpties")
            {
                ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();

                ToolStripMenuItem tsNewBoekjaar = new ToolStripMenuItem("Nieuw boekjaar", null, new EventHandler(NieuwBoekjaar));
                tsNewBoekjaar.ToolTipText = "Maak een nieuw boekjaar op basis van het huidige jaar";
                contextMenuStrip1.Items.Add(tsNewBoekjaar);

                // The menu opens 25 pixels up and to the left of the pointer.
                contextMenuStrip1.Show(Cursor.Position.X - 25, Cursor.Position.Y - 25);
            }
        }

        /// <summary>
        /// Escapes text for a single-quoted MySQL literal by doubling backslashes and single
        /// quotes; null becomes an empty string. For example a'b\c becomes a''b\\c.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Runs from the options menu, so RegelNummer is the row whose Opties button was clicked.
        /// The new code replaces every occurrence of the current year in the old code: code X2023
        /// with year 2023 gives X2024, while a code without 2023 in it is kept unchanged. The new
        /// row is active and not default, takes the new year as both AVAdmJaar and description, and
        /// copies AVAdmVerzamel from the selected row.
        /// </summary>
        private async void NieuwBoekjaar(object sender, EventArgs e)
        {
            int huidigJaar = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["AVAdmJaar"].Value);
            int huidigJaarPlusEen = huidigJaar + 1;
            string AdministratieCodeNieuw = dgvSelect.Rows[RegelNummer].Cells["AVAdmCode"].Value.ToString().Replace(huidigJaar.ToString(), huidigJaarPlusEen.ToString());
            await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "TorroroAVAdministraties (AVAdmCode" +
                                    " , AVAdmLogDatum" +
                                    " , AVAdmLogComputer" +
                                    " , AVAdmLogGebruiker" +
                                    " , AVAdmLogAantekening" +
                                    " , AVAdmLogProgramVersion" +
                                    " , AVAdmActief" +
                                    " , AVAdmLastChangeDate" +
                                    " , AVAdmJaar" +
                                    " , AVAdmOmschrijving" +
                                    " , AVAdmDefault" +
                                    " , AVAdmVerzamel" +
                                   ") values ('" + SqlTekst(AdministratieCodeNieuw) + "'" +
                                   ", " + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) +
                                   ", '" + SqlTekst(Environment.MachineName) + "'" +
                                   ", '" + SqlTekst(Program.Gebruiker) + "'" +
                                   ", 'Nieuw boekjaar met optie knop " + huidigJaar.ToString() + " naar " + huidigJaarPlusEen.ToString() + "'" +
                                   ", '" + SqlTekst(Computer.VersieNummer()) + "'" +
                                   ", " + "true" +
                                   ", " + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) +
                                   ", " + huidigJaarPlusEen.ToString() +
                                   ", '" + huidigJaarPlusEen.ToString() + "'" +
                                   ",  false " +
                                   ", '" + SqlTekst(dgvSelect.Rows[RegelNummer].Cells["AVAdmVerzamel"].Value.ToString()) + "'" +
                                   ")");
            // The new row is inserted with AVAdmDefault false, so the user is reminded to set it;
            // the form then opens on the new code.
            ScriptaMessageBoxNew.Show("Vergeet niet in het volgende scherm de nieuwe administratie zo nodig op 'Default' te zetten!", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
            FrmTorroro20AdmMaint frm = new FrmTorroro20AdmMaint();
            frm.pubKeyValueIntString = AdministratieCodeNieuw;
            TorroroAVAdministraties datalayer = new TorroroAVAdministraties();
            frm.pubDataLayerObject = datalayer;
            pubVulDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(frm, "Torroro Adm");
        }

        #region Ontwerpercode

        /// <summary>
        /// Verwijder alle gebruikte bronnen.
        /// </summary>
        /// <param name="disposing">True als beheerde resources verwijderd moeten worden; anders False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "FrmTorroro20AdmSelect";
        }

        #endregion Ontwerpercode
    }
}
