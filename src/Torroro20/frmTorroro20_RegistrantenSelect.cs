/*
 * Shows a branch-specific table of registrants in the base select grid, newest ID first, and lets
 * the user open a record, re-invoice it or jump to a row by typing. VulDGVAsync is the base-class
 * fill hook: it queries, binds, defines the columns, restores the scroll position and then
 * switches off the base form's refresh-on-activate flags. A cell click stores the row in
 * RegelNummer, which the context-menu handlers read later, so a menu action applies to the row
 * that was clicked to open it. The search box starts with placeholder text; the first time it gets
 * focus it is cleared, the grid is sorted by surname and TextChanged is attached, and from then on
 * each keystroke sorts the grid and scrolls to the first match.
 */
using ScriptaUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ScriptaUtil.Program;

namespace BelvoBex.Torroro20
{
    public partial class frmTorroro20_RegistrantenSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Index of the last clicked grid row, -1 until a data cell is clicked; optieDelete and
        /// optieFactureerOpnieuw index dgvSelect.Rows with it.
        /// </summary>
        int RegelNummer = -1;  // Huidige rij in DataGridView


        public frmTorroro20_RegistrantenSelect()
        {
            InitializeComponent();
            // Makes the base select form fill the grid through the async VulDGVAsync override.
            base.pubGebruikDGVAsync = true;

        }

        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();

            // Ophalen gegevens met SQL commando
            DataTable res = new DataTable();

            // The table name is built by placing Program.VestigingString between "MA" and
            // "TorroroRegistranten", and descending ID puts the newest registrants at the top.
            string sqlTabel = "Select * from MA" + Program.VestigingString + "TorroroRegistranten";
            sqlTabel += " order by ID desc";

            res = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug", false);
            // The SQL text is also stored on the grid through pubSQLDGV, next to the bound
            // DataTable.
            base.dgvSelect.pubSQLDGV = sqlTabel;


            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = res;

            // Shows the full query row count; typing in the search box scrolls the grid but does
            // not filter rows, so this number does not change.
            tbScriptaAantal.Text = res.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;

            //Voeg kolommen toe
            Formulieren.AddTekstKolom(dgvSelect, "RegID", "ID", "ID", 10, 0, "", "L", false, true, false, false, "");
            // The column names RegID and RegAchter are looked up by name in the click, delete,
            // re-invoice and search handlers, so renaming them breaks those handlers.
            Formulieren.AddTekstKolom(dgvSelect, "RegAchter", "Achternaam", "Achternaam", 30, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "RegVoor", "Voornaam", "Voornaam", 20, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "RegCode", "Code", "DebiteurAV", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "RegEmail", "Email", "Email", 30, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "RegPostplaats", "Postplaats", "PostPlaats", 30, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DatumStap7", "Stap 7", "DatumStap7", 10, -1, "", "L", false, true, false, false, "");

            Formulieren.AddTekstKolom(dgvSelect, "DatumRegistratie", "Registratie", "DatumRegistratie", 10, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DatumConcept", "Concept", "DatumConcept", 10, -1, "Datum waarop volgende conceptfactuur gemaakt kan worden", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "EinddatumRegistratie", "Eind Reg", "EinddatumRegistratie", 10, -1, "Einddatum registratie", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DatumLaattsteImport", "Import", "DatumLaattsteImport", 10, -1, "Datum waarop deze registrant voor het laatst is geïmporteerd", "L", false, true, false, false, "");

            // The click handler compares the cell's column name against knOpties and knBewerk, so
            // these names must stay as they are.
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", 10, "Opties voor deze registrant");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze registrant");

            Formulieren.AddTekstKolom(dgvSelect, "RegLastChangeDate", "LastChangeDate", "RegLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");

            //Set eerst regel
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                // Restores the top visible row saved at the last cell click, but only when it lies
                // inside the new row count, because setting FirstDisplayedScrollingRowIndex out of
                // range throws.
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }

            // Runs the base fill only after every column exists.
            await base.VulDGVAsync();

            // Deze event is nodig om te voorkomen dat VulDGVAsync na het selecteren van bewerken, nieuwe en andere knop onderaan het formulier wordt geroepen
            base.pubVulDGVonActivated = false;      // Is anders Late.Binding of set op true
            base.pubVerversDGVonActivated = false;  // Is anders Late.Binding of set op true
            // Together with the two flags above, this keeps the grid from reloading when the form
            // is activated again after a child form closes.
            base.pubRefreshDGVDataTable = false;
        }




        /// <summary>
        /// Marks the clicked row, saves the row and scroll position, then opens the maintenance
        /// form or the options menu depending on the column.
        /// </summary>
        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                // Clicks on the column header row (RowIndex -1) or the row header column
                // (ColumnIndex -1) do nothing.
                return;
            }

            string kolomNaam = dgvSelect.Columns[e.ColumnIndex].Name.ToString();

            // Celklik nummer bewaren inclusief eerste regel scrolling
            RegelNummer = e.RowIndex;
            pubFirstDisplayScrollingRowIndex = dgvSelect.FirstDisplayedScrollingRowIndex;

            // Vorige regel demarkeren we
            if (RegelNummerGemarkeerd > -1)
            {
                // RegelNummerGemarkeerd is kept by the base form; unmarking the old row first
                // means only one row is highlighted at a time.
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = RegelNummer;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);




            //----------- knBewerk Bewerk Scripta Schermen -----------
            // knOpties knBewerk
            if (kolomNaam == "knBewerk" || kolomNaam == "RegAchter")
            {
                // A click on the surname cell or the Bewerk button opens the maintenance form on a
                // tab named "Torroro REG", keyed by the row's RegID.
                frmTorroro20_RegistrantenMaint frm1 = new frmTorroro20_RegistrantenMaint();
                frm1.pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["RegID"].Value);
                clMisaUtil.FormulierOpTabblad(frm1, "Torroro REG");
            }

            // knOpties knBewerk
            if (kolomNaam == "knOpties")
            {
                // A new menu is built on every click; its handlers take no row argument and read
                // RegelNummer instead.
                ContextMenuStrip strip = new ContextMenuStrip();

                ToolStripMenuItem item1 = new ToolStripMenuItem("Factureer opniew", null, optieFactureerOpnieuw);
                item1.ToolTipText = "Zet de gefactureerddatum voor deze registrant terug, crediteer indien nodig de vorige factuur in AccountView";
                strip.Items.Add(item1);

                ToolStripMenuItem item2 = new ToolStripMenuItem("Delete", null, optieDelete);
                item2.ToolTipText = "Verwijder deze registrant";
                strip.Items.Add(item2);

                int MuisX = Cursor.Position.X - 25;
                int MuisY = Cursor.Position.Y - 25;
                // Opens the menu in screen coordinates 25 pixels up and to the left of the
                // pointer.
                strip.Show(MuisX, MuisY);

            }
        }

        private void optieDelete(object sender, EventArgs e)
        {
            if (ScriptaUtil.ScriptaMessageBoxNew.Show("Registrant " + dgvSelect.Rows[RegelNummer].Cells["RegAchter"].Value.ToString() + "(" + dgvSelect.Rows[RegelNummer].Cells["RegID"].Value.ToString() + ") verwijderen? ", "Verwijderen", MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", "n/a") == DialogResult.Yes)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Verwijderen nog in ontwikkeling, vraag Voorbeeld Advies", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
        }

        /// <summary>
        /// Asks for a reason, writes it to the registrant log, and only then updates the
        /// registrant, so the log entry is written before the update.
        /// </summary>
        private async void optieFactureerOpnieuw(object sender, EventArgs e)
        {
            string reden = InputBox.Show("Aantekening opnieuw factureren", "", "", false, false).Text;

            // A reason of "ok" (2 characters) stops here, while "fout" (4 characters) passes.
            if (reden.Length < 4)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Geef een reden van minimaal 4 tekens op, functie 'opnieuw facturereren' afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                return;
            }

            // Bewaar in aantekeningen
            Torroro20BewaarRegistrantenLogboek clTorroroLog = new Torroro20BewaarRegistrantenLogboek();
            clTorroroLog.pubAantekening = reden;
            clTorroroLog.pubRegistrant = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["RegID"].Value);
            clTorroroLog.pubGebeurtenis = "Factureer opnieuw";
            clTorroroLog.pubEvent = "Factureer opnieuw";
            // The log entry stores the reason as pubAantekening and the row's RegID as
            // pubRegistrant.
            await clTorroroLog.BewaarLogEntry();

            // Pas de registranten aan
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroRegistranten set DatumConcept = null, AanvraagDatum = " + ScriptaUtil.ScriptaMySql.MaakMySqlDatum(DateTime.Today,true) + ", MaakConcept = true where ID = " + Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["RegID"].Value).ToString());
        }


        private async void frmTorroro20_RegistrantenSelect_Load(object sender, EventArgs e)
        {
            // The await yields, so the rest of the method runs in a later message after the Load
            // handler has returned.
            await Task.Delay(1);
            this.tbFormulierNaam.Text = "zoek op achternaam of registratienummer";
            this.ttScripta.SetToolTip(this.tbFormulierNaam, "Type één of meer letters van achternaam om naar registrant te zoeken");
            // Enter and Leave are attached once, when the form loads.
            this.tbFormulierNaam.Enter += new System.EventHandler(this.TbFormulierNaam_Enter);
            this.tbFormulierNaam.Leave += new System.EventHandler(this.TbFormulierNaam_Leave);
        }



        private void TbFormulierNaam_Leave(object sender, EventArgs e)
        {
        }

        private void TbFormulierNaam_Enter(object sender, EventArgs e)
        {
            // Only the placeholder text triggers this branch; clearing it means later focus
            // changes skip the branch.
            if (this.tbFormulierNaam.Text == "zoek op achternaam of registratienummer")
            {
                this.tbFormulierNaam.Text = "";
                // TextChanged is attached after the text is cleared, so clearing it does not start
                // a search.
                this.tbFormulierNaam.TextChanged += new System.EventHandler(this.TbFormulierNaam_TextChanged);

                // Sorting by surname here means the grid is already in search order before the
                // first key is typed.
                dgvSelect.Sort(dgvSelect.Columns["RegAchter"], ListSortDirection.Ascending);
            }
        }

        private void TbFormulierNaam_TextChanged(object sender, EventArgs e)
        {
            if (this.tbFormulierNaam.Text != "")
            {
                if (dgvSelect.Rows.Count > 0)
                {
                    String searchValue = this.tbFormulierNaam.Text.Trim().ToLower();
                    int i;
                    string zoekveld = "RegAchter";

                    // All-digit input such as "123" searches RegID; anything else, such as "smi",
                    // searches RegAchter. The number check uses the untrimmed text.
                    if (int.TryParse(this.tbFormulierNaam.Text, out i))
                    {
                        // Het is een nummer
                        zoekveld = "RegID";
                    }
                    dgvSelect.Sort(dgvSelect.Columns[zoekveld], ListSortDirection.Ascending);

                    System.Text.RegularExpressions.Regex exp;
                    try
                    {
                        // The trimmed, lowercased input is used as an unanchored regular
                        // expression, so "jan" matches both "jansen" and "dejan", and "." matches
                        // any character.
                        exp = new System.Text.RegularExpressions.Regex(searchValue);
                    }
                    catch (ArgumentException)
                    {
                        // Incomplete pattern while typing; wait for more input.
                        return;
                    }
                    // The first matching row in the current sort order wins.
                    for (int i2 = 0; i2 < dgvSelect.Rows.Count; i2++)
                    {
                        if (exp.IsMatch(dgvSelect.Rows[i2].Cells[zoekveld].Value.ToString().ToLower()))
                        {
                            // Scrolls the match to the top and makes the matched cell current.
                            dgvSelect.FirstDisplayedScrollingRowIndex = i2;
                            dgvSelect.Select();
                            dgvSelect.CurrentCell = dgvSelect[zoekveld, i2];

                            // Moves focus back to the search box with the caret at the end, so the
                            // user can keep typing.
                            tbFormulierNaam.Select();
                            tbFormulierNaam.SelectionStart = tbFormulierNaam.Text.Length;
                            return;
                        }

                    }
                }
            }
        }
    }
}
