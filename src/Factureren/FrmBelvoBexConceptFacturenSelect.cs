/*
 * Shows the hours and kilometres still to be invoiced per project for the chosen administration,
 * and lets the user act on them. Load picks the administration and period, warns about hours
 * booked after the last summary, and builds a panel of product-group checkboxes. VulDGVAsync reads
 * UurSamenvatting rows into the static cache dtUurSamenvattingAlles, either through one grouped
 * SQL query or through a per-row query that is folded per project (and per period when
 * Doorschuiven is off). It then filters the cache in memory by project prefix, user rights and the
 * checked product groups, builds the grid columns and colours the cells. Cell clicks store the row
 * in RegelNummer, which the context-menu handlers read later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using Edneeis.Controls;
using ScriptaUtil;
using System.Diagnostics;
using System.Drawing;

namespace BelvoBex.Factureren
{
    public partial class FrmBelvoBexConceptFacturenSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// When SelectedIndex is -1, the grouped SQL in VulDGVAsync adds no product-group
        /// condition. knResetProductgroep_Click puts it back to -1.
        /// </summary>
        private MultiColumnComboBox mcbProductGroep = new MultiColumnComboBox();
        /// <summary>
        /// Load replaces this instance with the control that mcbAdministratiesCreate adds to the
        /// form, found by its name. Its SelectedValue (administration code) and its Jaar column
        /// feed every query on this form.
        /// </summary>
        private MultiColumnComboBox mcbAdministraties = new MultiColumnComboBox();
        /// <summary>
        /// Set when a maintenance form is opened from the grid. VisibleChanged reloads the grid
        /// only while it is true, and VulDGVAsync clears it after each load.
        /// </summary>
        public bool pubVerversScherm = false;
        /// <summary>
        /// Set in Load to the date of the newest general summary of the previous month.
        /// UrenNaLaatsteSamenvatting uses it as the lower bound for UurDatumInvoer. It stays
        /// today's date when no summary is found.
        /// </summary>
        public DateTime pubDatumLaatsteAlgemeneSamenvatting = DateTime.Today;
        /// <summary>
        /// Static, so every open instance of this form shares the same unfiltered result. It is
        /// replaced by an empty table before each reload, and DataTable.Select on it provides the
        /// on-screen filtering.
        /// </summary>
        private static DataTable dtUurSamenvattingAlles = new DataTable();
        /// <summary>
        /// Static cache of project types, loaded once while empty. It supplies the tooltip text of
        /// the Omschrijving column and the Proj_Desc background colours.
        /// </summary>
        private static DataTable dtProjectTypes = new DataTable();
        /// <summary>
        /// Toggled from the options menu. While true, VulDGVKleuren narrows every column flagged
        /// ScriptaScriptaBreedte to 10 pixels.
        /// </summary>
        private bool ToonVerborgenKolommenInDGV = false;
        /// <summary>
        /// Chooses which source column the grid binds for ProductGroepNummer and KMAantal. It is
        /// true for the folded table and false for the single grouped query, whose columns are
        /// ProjectsProductGroepNummer and KMTotaal.
        /// </summary>
        private static bool DataSourceMethodeJuli2023 = false;
        /// <summary>
        /// 0 means no method chosen yet, and the first load turns it into 2. 2 is the per-row query
        /// folded in code, and 1 is the single grouped query set by OudeMethodeSamenvoegenFacturen.
        /// Because this is an instance field, a switch to 1 lasts for this form instance.
        /// </summary>
        private int MethodeDataSource2023 = 0;
        /// <summary>
        /// Turns on the base class's asynchronous grid filling and hides the active/all group box
        /// and the new-item button, which this form does not use.
        /// </summary>
        public FrmBelvoBexConceptFacturenSelect()
        {
            InitializeComponent();
            pubGebruikDGVAsync = true;
            gbActief.Visible = false;
            knScriptaNieuw.Visible = false;
        }

        /// <summary>
        /// First visible grid row at the time of the last click. The end of VulDGVAsync scrolls
        /// back to it when it is still within the row count, so a reload keeps the user's place.
        /// </summary>
        private int EerstGetoondeRegel = -1;
        /// <summary>
        /// Row of the last clicked cell. The context-menu handlers (conceptnonactief,
        /// bewerkproject, factuurhandmatig) receive no row, so they read this field; it must be set
        /// by a click before they run.
        /// </summary>
        int RegelNummer = -1;
        /// <summary>
        /// Header clicks have a row or column index of -1 and are ignored. Otherwise the highlight
        /// moves to the clicked row and the column name selects the action.
        /// </summary>
        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            // Recorded before any action so that a reload started by that action can restore the
            // scroll position.
            EerstGetoondeRegel = dgvSelect.FirstDisplayedScrollingRowIndex;

            // Clears the old mark first so that at most one row stays highlighted.
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, false);
            }
            RegelNummerGemarkeerd = e.RowIndex;
            Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);

            // knBewerk, knOpties and knNacalculatie are the button columns that VulDGVAsync adds;
            // clicks on other columns only move the highlight.
            string Naam = dgvSelect.Columns[e.ColumnIndex].Name;
            RegelNummer = e.RowIndex;

            //Bewerk project
            if (Naam == "knBewerk")
            {
                // The cell names used here are the grid's column names, not the source table's.
                // For example, ProjectNummer is bound to ProjectsProj_Nummer, so these reads
                // depend on the column list in VulDGVAsync.
                FrmBelvoBexConceptFacturenMaint NIB_Project = new FrmBelvoBexConceptFacturenMaint();
                NIB_Project.pubProjectCode = dgvSelect.Rows[e.RowIndex].Cells["UurProject"].Value.ToString();
                NIB_Project.pubProjectNaam = dgvSelect.Rows[e.RowIndex].Cells["Proj_Desc"].Value.ToString();
                NIB_Project.pubProjectKMsNietBerekenen = Convert.ToBoolean(dgvSelect.Rows[e.RowIndex].Cells["KMsNietFactureren"].Value);
                NIB_Project.pubSubNr = dgvSelect.Rows[e.RowIndex].Cells["Sub_Nr"].Value.ToString();
                NIB_Project.pubProjectLeider = dgvSelect.Rows[e.RowIndex].Cells["Emp_Nr"].Value.ToString();
                NIB_Project.pubProductGroepNummer = dgvSelect.Rows[e.RowIndex].Cells["ProductGroepNummer"].Value.ToString();
                NIB_Project.pubPeriode = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["UurPeriode"].Value);
                NIB_Project.pubJaar = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["UurJaar"].Value);
                NIB_Project.pubSelectScherm = this;
                NIB_Project.pubProjectNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["ProjectNummer"].Value);
                // The maintenance form works in the administration currently chosen in the combo
                // box, not one stored on the row.
                NIB_Project.pubAdm_Code = mcbAdministraties.SelectedValue.ToString();

                // After the form opens in a tab, both flags make the grid reload when this form
                // becomes active or visible again, so edits made there show up.
                clMisaUtil.FormulierOpTabblad(NIB_Project, "C " + NIB_Project.pubProjectCode);
                pubVulDGVonActivated = true;
                pubVerversScherm = true;

            }
            //Opties project
            if (Naam == "knOpties")
            {
                // The menu is built anew on every click. Its handlers act on RegelNummer, which
                // was set just above.
                ContextMenuStrip cm = new ContextMenuStrip();

                ToolStripMenuItem factuurhandmatig = new ToolStripMenuItem("Handmatig", null, this.factuurhandmatig);
                factuurhandmatig.ToolTipText = "Markeer de uren van dit project als handmatig gefactureerd";
                cm.Items.Add(factuurhandmatig);

                ToolStripMenuItem proj_Bewerk = new ToolStripMenuItem("Bewerk project", null, this.bewerkproject);
                proj_Bewerk.ToolTipText = "Bewerk de eigenschappen van dit project";
                cm.Items.Add(proj_Bewerk);

                ToolStripMenuItem proj_NonActief = new ToolStripMenuItem("Non-Actief", null, this.conceptnonactief);
                proj_NonActief.ToolTipText = "Zet deze conceptfactuur op non-actief (niet meer zichtbaar)";
                cm.Items.Add(proj_NonActief);
                // Uses the screen position of the mouse, so the menu appears at the clicked button
                // whatever the grid's scroll position.
                int x = Cursor.Position.X;
                int y = Cursor.Position.Y;

                cm.Show(x - 15, y);
            }

            if (Naam == "knNacalculatie")
            {
                // The employee argument is the fixed text "NVT", not the row's project leader.
                NacalculatieProject(dgvSelect.Rows[RegelNummer].Cells["UurProject"].Value.ToString(), dgvSelect.Rows[RegelNummer].Cells["Proj_Desc"].Value.ToString(),
                    Convert.ToBoolean(dgvSelect.Rows[RegelNummer].Cells["NietInVerzamel"].Value), "NVT");
            }
        }
        /// <summary>
        /// Negates the flag of this row's summary record, so calling it twice makes the record
        /// active again.
        /// </summary>
        private async void conceptnonactief(object sender, EventArgs e)
        {
            _ = await clMisaData.RunSQL("update MA" + Program.VestigingString + "UurSamenvatting set UurSamenvattingActief = !UurSamenvattingActief " +
              " where UurSamenvattingNummer = " + dgvSelect.Rows[RegelNummer].Cells["UurSamenvattingNummer"].Value.ToString());
        }

        /// <summary>
        /// Builds a hidden one-row grid holding the columns clMisaUtil.NacalculatieProjecten reads,
        /// and passes it with the administration code, year, and the row's period as both start and
        /// end period. When the returned first row names a report file that exists, that file is
        /// opened.
        /// </summary>
        private async void NacalculatieProject(string ProjectCode, string Proj_Desc, bool NietInVerzamel, string Emp_Nr)
        {
            var dgv = new ScriptaUtil.ScriptaDataGridView();
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            Formulieren.AddTekstKolom(dgv, "UurProject", "Project", "UurProject", 10, 0, "", "L", false, true, false, false,"");
            Formulieren.AddTekstKolom(dgv, "Proj_Desc", "Proj_Desc", "Proj_Desc", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgv, "Emp_Nr", "Emp_Nr", "Emp_Nr", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgv, "NietInVerzamel", "Verzamel", "NietInVerzamel", 5, "Niet in verzamelfactuur", false);


            var dt = new DataTable();
            dt.Columns.Add(new DataColumn("UurProject", typeof(string)));
            dt.Columns.Add(new DataColumn("Proj_Desc", typeof(string)));
            dt.Columns.Add(new DataColumn("NietInVerzamel", typeof(bool)));
            dt.Columns.Add(new DataColumn("Emp_Nr", typeof(string)));

            dt.Rows.Add(new object[] { ProjectCode, Proj_Desc, NietInVerzamel, Emp_Nr });

            dgv.DataSource = dt;
            // A DataGridView only creates rows from its DataSource once it has a binding context,
            // which it gets from the form here. The Count check that follows catches a bind that
            // produced nothing.
            this.Controls.Add(dgv);
            if (dgv.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen regels in dgv");
                return;
            }
            // Hidden but kept in Controls, so its bound rows stay available to the calculation
            // without appearing on screen.
            dgv.Visible = false;
            DataTable nacalculatieresult =  await clMisaUtil.NacalculatieProjecten(mcbAdministraties.SelectedValue.ToString().Trim(), Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")), dgv,
              dgvSelect.Rows[RegelNummer].Cells["UurPeriode"].Value.ToString(), dgvSelect.Rows[RegelNummer].Cells["UurPeriode"].Value.ToString(),tbProjectSelect.Text, false);
            // "Niet afgedrukt" in LocatieRapport means no report file was produced, so nothing is
            // opened.
            if (nacalculatieresult.Rows.Count > 0 && nacalculatieresult.Rows[0]["LocatieRapport"].ToString() != "Niet afgedrukt" )
            {
                string documentnaam = nacalculatieresult.Rows[0]["LocatieRapport"].ToString();
                FileInfo objetbestandje = new FileInfo(documentnaam);
                if (objetbestandje.Exists)
                {
                    // Opens the file with the application Windows associates with its extension.
                    Process.Start(documentnaam);
                }
            }
        }

        /// <summary>
        /// Opens the project's maintenance form modally, then refreshes once it closes so changed
        /// project properties appear in the grid.
        /// </summary>
        private async void bewerkproject(object sender, EventArgs e)
        {

            FrmBelvoBexProjectMaint frmBelvoBexProjectMaint = new FrmBelvoBexProjectMaint();
            frmBelvoBexProjectMaint.pubProject = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["ProjectNummer"].Value);
            frmBelvoBexProjectMaint.ShowDialog();
            await VerversAsync();
        }
        /// <summary>
        /// Only allowed when Doorschuiven is off. Then each grid row covers a single period, so the
        /// row's UurPeriode points to one period's hours. The row's hours and kilometres are passed
        /// with all three rates set to 0.
        /// </summary>
        private async void factuurhandmatig(object sender, EventArgs e)
        {
            if (cbAutomatisch.Checked)
            {
                ScriptaMessageBoxNew.Show("Optie handmatig kan alleen gebruikt worden als doorschuiven op 'uit' staat", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                return;
            }
            // TeFactureren and KMAantal are the open hours and kilometres as shown in the grid
            // row, after folding or grouping.
            int UurSamenvattingNummer = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["UurSamenvattingNummer"].Value.ToString());
            double KMs = Convert.ToDouble(dgvSelect.Rows[RegelNummer].Cells["KMAantal"].Value);
            double Aantal = Convert.ToDouble(dgvSelect.Rows[RegelNummer].Cells["TeFactureren"].Value);
            double UurTarief = 0;
            double UurTariefDeclarabel = 0;
            double UurTariefKM = 0;

            int UurJaar = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["UurJaar"].Value);
            int UurPeriode = Convert.ToInt32(dgvSelect.Rows[RegelNummer].Cells["UurPeriode"].Value);
            string Proj_Code = dgvSelect.Rows[RegelNummer].Cells["UurProject"].Value.ToString();

            clMisaUtil.UpdateUurSamenvatting(UurSamenvattingNummer, Proj_Code, UurJaar, UurPeriode, KMs, Aantal, UurTarief, UurTariefDeclarabel, UurTariefKM, true, false);
            await VerversAsync();
        }
        /// <summary>
        /// Empties the shared cache before the base refresh runs, so rows are fetched from the
        /// database again.
        /// </summary>
        protected async override Task VerversAsync()
        {
            dtUurSamenvattingAlles = new DataTable();
            await base.VerversAsync();
        }
        /// <summary>
        /// Rebuilds the grid. It loads project types once, fetches the open summary rows with the
        /// chosen method into the static cache, filters them, then recreates all columns and
        /// colours. The scroll position saved by the last click is restored at the end.
        /// </summary>
        protected override async Task VulDGVAsync()
        {
            // Project types are fetched only while the static table is empty. When it is already
            // cached, the method waits one second instead.
            if (dtProjectTypes.Rows.Count == 0)
            {
                dtProjectTypes = await clMisaData.dtAlgemeenAsync("Select * from MAccProjectTypes order by ProjectTypeCode;", "", false);
            }
            else
            {
                await Task.Delay(1000);
            }
            // Tooltip for the Omschrijving column, listing each type with its colour description.
            // With two types it reads like "Projecttype: T1 = K1, T2 = K2".
            string Omschrijving = "Projecttype: ";
            for (int i = 0; i < dtProjectTypes.Rows.Count; i++)
            {
                if (i > 0)
                {
                    Omschrijving = Omschrijving + ", ";
                }
                Omschrijving = Omschrijving + dtProjectTypes.Rows[i]["ProjectTypeOmschrijving"] + " = " + dtProjectTypes.Rows[i]["ProjectTypeKleurOmschrijving"];
            }
            // The cache is replaced here, so the Columns.Count check below always finds 0 and the
            // data is fetched on every call.
            dtUurSamenvattingAlles = new DataTable();
            // If the period box is not numeric, TryParse leaves MaxPeriode at 0, so only rows with
            // UurPeriode <= 0 pass the query filters.
            int.TryParse(tbPeriode.Text, out int MaxPeriode);
            string sqlUurSamenvatting = "";
            if (dtUurSamenvattingAlles.Columns.Count == 0)
            {
                // Sums the open hours (booked minus invoiced minus lapsed) and open kilometres per
                // group; Any_Value takes one value from the group for each other column. Only
                // periods up to MaxPeriode, projects of the chosen administration, and declarable
                // product groups are read. Rows with nothing left to invoice are skipped.
                sqlUurSamenvatting = "Select distinct Any_Value(UurSamenvattingNummer) as UurSamenvattingNummer,  Any_Value(UurPeriode) as UurPeriode, Any_Value(UurJaar) as UurJaar, Any_Value(SUM(KMAantal - KMAantalVervallen - KMAantalGefactureerd)) as KMTotaal, " +
                   " Any_Value(UurProject) as UurProject, Any_Value(NietInVerzamel) as NietInVerzamel, Any_Value(Proj_Desc) as Proj_Desc, Any_Value(Sub_Nr) as Sub_Nr, " +
                   " Any_Value(Adm_Code) as Adm_Code, Any_Value(KMsNietFactureren) as KMsNietFactureren, Any_Value(Projects.ProductGroepNummer) as ProjectsProductGroepNummer, " +
                   " Any_Value(Projects.Emp_Nr) as ProjectsEmp_Nr, Any_Value(Projects.Proj_Nummer) as ProjectsProj_Nummer, Any_Value(ProjectTypeNummer) as ProjectTypeNummer, " +
                   "  Any_Value(SUM(UurAantal-UurAantalGefactureerd - UurAantalVervallen)) as TeFactureren, Any_Value(UurGecontroleerd) as UurGecontroleerd, Any_Value(UurAantalVervallen) as UurAantalVervallen, Any_Value(UurAantalGefactureerd) as UurAantalGefactureerd " +
                   " from (Select * from  MA" + Program.VestigingString + "UurSamenvatting where UurPeriode <= " + MaxPeriode + " Order by UurProject, UurJaar, UurPeriode DESC) as UurSamenvatting " +
                   " inner join  (Select * from MA" + Program.VestigingString + "Projects where ADM_CODE = '" + mcbAdministraties.SelectedValue.ToString().Trim() + "') as Projects " +
                   " on UurSamenvatting.UurProject = Projects.Proj_Code " +
                   " inner join  MA" + Program.VestigingString + "ProductGroep as ProductGroep " +
                   " on Projects.ProductGroepNummer = ProductGroep.ProductGroepNummer " +
                   " where UurAantal <> (UurAantalGefactureerd + UurAantalVervallen) and " +
                   " ProductGroepDeclarabel = true ";

                // In the active-only view, records switched off through the options menu are left
                // out.
                if (rbActief.Checked)
                {
                    sqlUurSamenvatting = sqlUurSamenvatting + " and UurSamenvattingActief = true";
                }
                // Adds the product-group condition only to this grouped query. The folded method
                // relies on the checkbox filter applied further down instead.
                if (mcbProductGroep.SelectedIndex != -1)
                {
                    sqlUurSamenvatting = sqlUurSamenvatting + " and Projects.ProductGroepNummer = " + mcbProductGroep.SelectedValue.ToString();
                }
                // With Doorschuiven on, all open periods of a project are summed into one line.
                // With it off, grouping also uses UurPeriode, giving one line per project per
                // period.
                sqlUurSamenvatting = sqlUurSamenvatting + " group by UurProject";

                if (!cbAutomatisch.Checked)
                {
                    sqlUurSamenvatting = sqlUurSamenvatting + ", UurPeriode";
                }

                // On the first load the folded method becomes the default.
                if (MethodeDataSource2023 == 0)
                {
                    DataSourceMethodeJuli2023 = true;
                    MethodeDataSource2023 = 2;
                }

                // The grouped query result is cached as is, and its column names differ from those
                // of the folded table (for example KMTotaal instead of KMAantal).
                if (MethodeDataSource2023 == 1)
                {
                    dtUurSamenvattingAlles = await clMisaData.dtAlgemeenAsync(sqlUurSamenvatting,"Concepten", true);
                }
                else
                {
                    // Fetches one row per project, period, year and summary number, with open
                    // hours and kilometres. Rows are sorted by project, then year, then period
                    // descending, and this order is what the fold below needs. Only rows with open
                    // hours other than 0, in declarable groups and up to MaxPeriode, are read.
                    DataSourceMethodeJuli2023 = true;
                    DataTable dtUurSamenvattingStapel = await clMisaData.dtAlgemeenAsync(
                           " Select * from (Select SUM(UurAantal-UurAantalGefactureerd - UurAantalVervallen) as TeFactureren, " +
                           " SUM(KMAantal - KMAantalVervallen - KMAantalGefactureerd) as KMTotaal, UurPeriode, UurJaar, UurProject, UurSamenvattingNummer "+
                           " from MA" + Program.VestigingString + "UurSamenvatting " + (rbActief.Checked ? "where UurSamenvattingActief = true " : "") + "group by UurProject, UurPeriode, UurJaar, UurSamenvattingNummer) as UurSamenvatting " + 
                           " Inner join MA" + Program.VestigingString + "Projects as Projects on UurSamenvatting.UurProject = Projects.Proj_Code " +
                           " inner join MA" + Program.VestigingString + "ProductGroep as ProductGroep " +
                           " on Projects.ProductGroepNummer = ProductGroep.ProductGroepNummer " +
                           " Where Projects.ADM_CODE = '" + mcbAdministraties.SelectedValue.ToString().Trim() + "' " +
                             " and ProductGroepDeclarabel = true and TeFactureren != 0 " + " and UurSamenvatting.UurPeriode <= " + MaxPeriode + " Order by UurSamenvatting.UurProject, UurJaar, UurPeriode DESC ", "", false);

                    // Target table for the fold. Its column names match the data properties the
                    // grid columns bind to when DataSourceMethodeJuli2023 is true.
                    DataTable dtUurSamenvattingOud = new DataTable();
                    dtUurSamenvattingOud.Columns.Add("UurPeriode", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("UurJaar", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("UurSamenvattingNummer", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("ProductGroepNummer", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("UurProject", typeof(string));
                    dtUurSamenvattingOud.Columns.Add("ProjectsProj_Nummer", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("Sub_Nr", typeof(string));
                    dtUurSamenvattingOud.Columns.Add("Emp_Nr", typeof(string));
                    dtUurSamenvattingOud.Columns.Add("Proj_Desc", typeof(string));
                    dtUurSamenvattingOud.Columns.Add("ProjectTypeNummer" , typeof(int));
                    dtUurSamenvattingOud.Columns.Add("TeFactureren", typeof(double));
                    dtUurSamenvattingOud.Columns.Add("KMsNietFactureren", typeof(bool));
                    dtUurSamenvattingOud.Columns.Add("KMAantal", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("UurSamenvattingActief", typeof(bool));
                    dtUurSamenvattingOud.Columns.Add("NietInVerzamel", typeof(bool));
                    dtUurSamenvattingOud.Columns.Add("UurGecontroleerd", typeof(bool));
                    dtUurSamenvattingOud.Columns.Add("UurAantalVervallen", typeof(double));

                    dtUurSamenvattingOud.Columns.Add("ProductGroepKleur", typeof(int));
                    dtUurSamenvattingOud.Columns.Add("ProductGroepToon", typeof(bool));

                    // An empty result skips the fold, so the cache becomes an empty table that
                    // only has columns and the grid shows no rows.
                    if (dtUurSamenvattingStapel.Rows.Count > 0)
                    {
                        // The running line starts with the first row's fields but with 0 hours and
                        // kilometres. At R = 0 the project matches, so the else branch adds row
                        // 0's amounts.
                        string lastUurProject = dtUurSamenvattingStapel.Rows[0]["UurProject"].ToString();
                        double TeUrenFacturen = 0;
                        double TeKmFacturen = 0;
                        double UurKMsNietFactureren = 0;
                        string EMP_NR = dtUurSamenvattingStapel.Rows[0]["EMP_NR"].ToString();
                        int Periode = Convert.ToInt32(dtUurSamenvattingStapel.Rows[0]["UurPeriode"]);
                        string SubNr = dtUurSamenvattingStapel.Rows[0]["Sub_Nr"].ToString();
                        string Proj_Desc = dtUurSamenvattingStapel.Rows[0]["Proj_Desc"].ToString();
                        int ProductGroepNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[0]["ProductGroepNummer"]);
                        var drProductgroep = Program.pubDtProductGroep.Select("ProductGroepNummer = " + ProductGroepNummer);
                        int ProjectTypeNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[0]["ProjectTypeNummer"]);
                        int UurSamenvattingNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[0]["UurSamenvattingNummer"]);
                        bool NietInVerzamel = Convert.ToBoolean(dtUurSamenvattingStapel.Rows[0]["NietInVerzamel"]);
                        bool UurGecontroleerd = false;
                        bool NewRow = false;
                        int Jaar = Convert.ToInt32(dtUurSamenvattingStapel.Rows[0]["uurJaar"]);
                        // Folds sorted rows into lines. Take rows P1/period 5/3h, P1/4/2h,
                        // P2/5/1h. With Doorschuiven on, the totals go 3, then 5, then the project
                        // changes and P1 is emitted with 5h and period 5, after which P2 starts at
                        // 1h. With it off, the change from period 5 to 4 also starts a new line,
                        // giving P1/5 3h, P1/4 2h and P2/5 1h.
                        for (int R = 0; R < dtUurSamenvattingStapel.Rows.Count; R++)
                        {
                            if (dtUurSamenvattingStapel.Rows[R]["UurProject"].ToString() != lastUurProject)
                            {
                                NewRow = true;
                            }
                            // Periode keeps the first period of the current line, so with
                            // Doorschuiven off any change of period closes the line.
                            if (!cbAutomatisch.Checked)
                            {
                                if (Periode != (int)dtUurSamenvattingStapel.Rows[R]["UurPeriode"])
                                {
                                    NewRow = true;
                                }
                            }

                            if (NewRow)
                            {
                                NewRow = false;
                                // We are ready with a document line, add
                                try
                                {
                                    DataRow drUrenSamenvattignNew = dtUurSamenvattingOud.NewRow();
                                    drUrenSamenvattignNew["UurProject"] = lastUurProject;
                                    // Row R already belongs to the next line, so the project
                                    // number is taken from row R - 1, the last row of the line
                                    // being closed.
                                    drUrenSamenvattignNew["ProjectsProj_Nummer"] = dtUurSamenvattingStapel.Rows[R - 1]["Proj_Nummer"];
                                    drUrenSamenvattignNew["TeFactureren"] = TeUrenFacturen;
                                    drUrenSamenvattignNew["KMAantal"] = TeKmFacturen;
                                    drUrenSamenvattignNew["KMsNietFactureren"] = UurKMsNietFactureren;

                                    drUrenSamenvattignNew["Sub_Nr"] = SubNr;
                                    drUrenSamenvattignNew["UurPeriode"] = Periode;

                                    drUrenSamenvattignNew["EMP_NR"] = EMP_NR;
                                    drUrenSamenvattignNew["Proj_Desc"] = Proj_Desc;
                                    // The period, year, summary number and other fields of a line
                                    // come from its first row. Because of the descending sort,
                                    // that is the latest period of the project.
                                    drUrenSamenvattignNew["ProductGroepNummer"] = ProductGroepNummer;
                                    drUrenSamenvattignNew["ProjectTypeNummer"] = ProjectTypeNummer;
                                    drUrenSamenvattignNew["UurGecontroleerd"] = UurGecontroleerd;
                                    drUrenSamenvattignNew["NietInVerzamel"] = NietInVerzamel;
                                    drUrenSamenvattignNew["UurJaar"] = Jaar;
                                    // Colour and default-visibility come from the shared
                                    // product-group table that Load fills, looked up with this
                                    // line's product group.
                                    drUrenSamenvattignNew["ProductGroepKleur"] = (int)drProductgroep[0]["ProductGroepKleur"];
                                    drUrenSamenvattignNew["ProductGroepToon"] = Convert.ToBoolean(drProductgroep[0]["ProductGroepToonDefaultFacturen"]);
                                    drUrenSamenvattignNew["UurSamenvattingNummer"] = UurSamenvattingNummer;
                                    dtUurSamenvattingOud.Rows.Add(drUrenSamenvattignNew);
                                }
                                catch (Exception ex)
                                {
                                    ScriptaMessageBoxNew.Show("In regel " + R + " van " + dtUurSamenvattingStapel.Rows.Count + " is de volgende fout opgetreden:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenSelect.VulDGVAsync");
                                }

                                // Initialize new line
                                try
                                {
                                    // Starts the next line from row R, with its amounts as the
                                    // first totals, which is why row R is not added again in the
                                    // else branch.
                                    lastUurProject = dtUurSamenvattingStapel.Rows[R]["UurProject"].ToString();
                                    SubNr = dtUurSamenvattingStapel.Rows[R]["Sub_Nr"].ToString();
                                    TeUrenFacturen = Convert.ToDouble(dtUurSamenvattingStapel.Rows[R]["TeFactureren"]);
                                    TeKmFacturen = Convert.ToDouble(dtUurSamenvattingStapel.Rows[R]["KMTotaal"]);
                                    Periode = Convert.ToInt32(dtUurSamenvattingStapel.Rows[R]["UurPeriode"]);
                                    UurKMsNietFactureren = 0;
                                    EMP_NR = dtUurSamenvattingStapel.Rows[R]["EMP_NR"].ToString();
                                    Proj_Desc = dtUurSamenvattingStapel.Rows[R]["Proj_Desc"].ToString();
                                    ProductGroepNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[R]["ProductgroepNummer"]);
                                    drProductgroep = Program.pubDtProductGroep.Select("ProductGroepNummer = " + ProductGroepNummer);
                                    // Kept when the row's ProjectTypeNummer cannot be converted,
                                    // for example when it is empty, and the message below tells
                                    // the user.
                                    ProjectTypeNummer = 102; // vooraf vast Nacalculatie
                                    try
                                    {
                                        ProjectTypeNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[R]["ProjectTypeNummer"]);
                                    }
                                    catch
                                    {
                                        ScriptaMessageBoxNew.Show("Bij project " + lastUurProject + " is geen ProjectType opgegeven, standaard ingesteld op Nacalculatie", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenSelect.VulDGVAsync");
                                    }
                                    NietInVerzamel = Convert.ToBoolean(dtUurSamenvattingStapel.Rows[R]["NietInVerzamel"]);
                                    Jaar = Convert.ToInt32(dtUurSamenvattingStapel.Rows[R]["uurJaar"]);
                                    UurSamenvattingNummer = Convert.ToInt32(dtUurSamenvattingStapel.Rows[R]["UurSamenvattingNummer"]);
                                }
                                catch (Exception ex)
                                {
                                    ScriptaMessageBoxNew.Show("In regel " + R + " van " + dtUurSamenvattingStapel.Rows.Count + " is de volgende fout opgetreden:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenSelect.VulDGVAsync");
                                }
                            }
                            else
                            {
                                // No new line accumulate
                                try
                                {
                                    TeUrenFacturen = TeUrenFacturen + Convert.ToDouble(dtUurSamenvattingStapel.Rows[R]["TeFactureren"]);
                                    TeKmFacturen = TeKmFacturen + Convert.ToDouble(dtUurSamenvattingStapel.Rows[R]["KMTotaal"]);
                                }
                                catch (Exception ex)
                                {
                                    ScriptaMessageBoxNew.Show("In regel " + R + " van " + dtUurSamenvattingStapel.Rows.Count + " is de volgende fout opgetreden:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenSelect.VulDGVAsync");
                                }

                            }


                        }

                        // Save last line
                        DataRow drUrenSamenvattingNew = dtUurSamenvattingOud.NewRow();
                        drUrenSamenvattingNew["UurProject"] = lastUurProject;
                        drUrenSamenvattingNew["ProjectsProj_Nummer"] = dtUurSamenvattingStapel.Rows[dtUurSamenvattingStapel.Rows.Count - 1]["Proj_Nummer"];
                        drUrenSamenvattingNew["TeFactureren"] = TeUrenFacturen;
                        drUrenSamenvattingNew["KMAantal"] = TeKmFacturen;
                        drUrenSamenvattingNew["KMsNietFactureren"] = UurKMsNietFactureren;
                        drUrenSamenvattingNew["Sub_Nr"] = SubNr;
                        drUrenSamenvattingNew["UurPeriode"] = Periode;
                        drUrenSamenvattingNew["EMP_NR"] = EMP_NR;
                        drUrenSamenvattingNew["Proj_Desc"] = Proj_Desc;
                        drUrenSamenvattingNew["ProductGroepNummer"] = ProductGroepNummer;
                        drUrenSamenvattingNew["ProjectTypeNummer"] = ProjectTypeNummer;
                        drUrenSamenvattingNew["UurGecontroleerd"] = UurGecontroleerd;
                        drUrenSamenvattingNew["NietInVerzamel"] = NietInVerzamel;
                        drUrenSamenvattingNew["UurJaar"] = Jaar;
                        drUrenSamenvattingNew["ProductGroepKleur"] = (int)drProductgroep[0]["ProductGroepKleur"];
                        drUrenSamenvattingNew["ProductGroepToon"] = Convert.ToBoolean(drProductgroep[0]["ProductGroepToonDefaultFacturen"]);
                        drUrenSamenvattingNew["UurSamenvattingNummer"] = UurSamenvattingNummer;
                        dtUurSamenvattingOud.Rows.Add(drUrenSamenvattingNew);
                    }
                    // Stores a copy of the folded table as the shared cache that the filter below
                    // reads from.
                    dtUurSamenvattingAlles = dtUurSamenvattingOud.Copy();
                }

            }


            // Filter expression for DataTable.Select on the cache. The database is not queried
            // again.
            string SelectStringProjecten = "";

            if (tbProjectSelect.Text != "")
            { 
                // Prefix match on the project code; for example, "AB" becomes "UurProject like
                // 'AB*'". Single quotes are doubled so the expression stays valid.
                SelectStringProjecten = "UurProject like '" + tbProjectSelect.Text.Replace("'", "''") + "*'";
            }
            // Users without the FACTCONC right who are not Scripta staff only see lines whose
            // EMP_NR is their own user. For example, the filter becomes "UurProject like 'AB*' and
            // EMP_NR = 'X'".
            if (!await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker) && !Program.ScriptaMedewerker)
            {
                SelectStringProjecten = SelectStringProjecten + (tbProjectSelect.Text == "" ? "" : " and ") + " EMP_NR = '" + Program.Gebruiker.ToString().Replace("'", "''") + "'";
            }
            string sFilterToon = "";
            // Checkboxes on the panel are named "cbToon" followed by the product-group number.
            // Substring(6) drops those six letters, so "cbToon12" becomes "12". Each checked box
            // adds " or ProductGroepNummer = n".
            for (int i = 0; i < pnlToonConcepten.Controls.Count; i++)
            {
                if (pnlToonConcepten.Controls[i].GetType().ToString() == "ScriptaUtil.ScriptaCheckBox")
                {
                    if (((ScriptaUtil.ScriptaCheckBox)pnlToonConcepten.Controls[i]).Checked)
                    {
                        string cbToonName = ((ScriptaUtil.ScriptaCheckBox)pnlToonConcepten.Controls[i]).Name;
                        sFilterToon = sFilterToon + " or ProductGroepNummer = " + cbToonName.Substring(6);
                    }
                }
            }
            // Substring(4) removes the first " or ". For groups 3 and 7 the filter becomes
            // "(ProductGroepNummer = 3 or ProductGroepNummer = 7)", written as " and( ..." when a
            // project filter exists. With no box checked, no product-group filter is added.
            if (sFilterToon.Length > 0)
            { 
                sFilterToon = (SelectStringProjecten == "" ? "(" : " and( ")  + sFilterToon.Substring(4) + ")";
                SelectStringProjecten = SelectStringProjecten + sFilterToon;
            }
            DataRow[] drUurSamenvatting = dtUurSamenvattingAlles.Select(SelectStringProjecten);
            // Columns are removed on every load and only added again when rows match, so when no
            // rows match the grid is left without columns.
            dgvSelect.Columns.Clear();

            // GetUpperBound(0) is -1 for an empty array, so this branch runs when at least one
            // line matches.
            if (drUurSamenvatting.GetUpperBound(0) > -1)
            {
                DataTable NIB_UrenSamenvatting = drUurSamenvatting.CopyToDataTable();
                if (MethodeDataSource2023 != 2)
                {
                    // Keeps the query and filter text on the grid; both branches store the same
                    // text.
                    dgvSelect.pubSQLDGV = sqlUurSamenvatting + "\r\n\r\n" + SelectStringProjecten;
                }
                else
                {
                    dgvSelect.pubSQLDGV = sqlUurSamenvatting + "\r\n\r\n" + SelectStringProjecten;
                }
                // The data source is set first and the columns are added afterwards in display
                // order. The third name in each AddTekstKolom call is the source column it binds
                // to.
                dgvSelect.DataSource = NIB_UrenSamenvatting;

                Formulieren.AddTekstKolom(dgvSelect, "UurPeriode", "Periode", "UurPeriode", 5, 0, "", "L", false, true, false, false,"");
                Formulieren.AddTekstKolom(dgvSelect, "UurSamenvattingNummer", "Nummer", "UurSamenvattingNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
                // The folded table has a ProductGroepNummer column, while the grouped query names
                // it ProjectsProductGroepNummer.
                if (DataSourceMethodeJuli2023)
                { 
                    Formulieren.AddTekstKolom(dgvSelect, "ProductGroepNummer", "Groep", "ProductGroepNummer", 6, 0,"ProductGroepNummer", "L", false, true, false, false,"");
                }
                else
                { 
                    Formulieren.AddTekstKolom(dgvSelect, "ProductGroepNummer", "Groep", "ProjectsProductGroepNummer", 6, 0, "ProductGroepNummer", "L", false, true, false, false, "");
                }
                Formulieren.AddTekstKolom(dgvSelect, "UurJaar", "Jaar", "UurJaar", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "UurProject", "Project", "UurProject", 10, 0, "Geel = Project niet in verzamelfactuur", "L", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "ProjectNummer", "Nummer", "ProjectsProj_Nummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "Sub_Nr", "Deb", "Sub_Nr", 5, 0, "", "L", false, true, false, false, "");
                Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk en factureer dit project");
                Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "PL", "Emp_Nr", 5, 0, "Groen = conceptfactuur gecontroleerd", "L", false, true, false, false,"");
                Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 50, 0, Omschrijving, "L", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeNummer", "Type", "ProjectTypeNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
                Formulieren.AddTekstKolom(dgvSelect, "TeFactureren", "Uren", "TeFactureren", 10, 2, "Uren geboekt minus uren gefactureerd minus uren vervallen", "R", false, true, false, false, "");
                Formulieren.AddCheckBoxKolom(dgvSelect, "KMsNietFactureren", "KM", "KMsNietFactureren", 5, "KM's niet factureren", false);
                // The kilometre column binds KMAantal from the folded table or KMTotaal from the
                // grouped query.
                Formulieren.AddTekstKolom(dgvSelect, "KMAantal", "KM", DataSourceMethodeJuli2023 ? "KMAantal" : "KMTotaal", 5, 2, "Totaal aantal kilometers", "R", false, true, false, false, "");

                // The Actief column is only useful when non-active lines can be shown, or for
                // Scripta staff.
                if (!rbActief.Checked || Program.ScriptaMedewerker)
                {
                    Formulieren.AddCheckBoxKolom(dgvSelect, "UurSamenvattingActief", "Actief", "UurSamenvattingActief", 5, "Zet conceptfacturen op non-actief met de knop opties", false);
                }
                // The options button column is added only for users allowed to change concept
                // invoices. Without it, the knOpties branch of the cell click cannot be reached.
                if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker))
                {
                    Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", 10, "Opties inzake dit project");
                }
                Formulieren.AddButtonKolom(dgvSelect, "knNacalculatie", "Nacalculatie", 10, "Maak een nacalculatie van dit project");

                Formulieren.AddCheckBoxKolom(dgvSelect, "NietInVerzamel", "Verzamel", "NietInVerzamel", Program.ScriptaBreedte, "Indien geel niet in verzamelfactuur", false);
                Formulieren.AddCheckBoxKolom(dgvSelect, "UurGecontroleerd", "Gecontroleerd", "UurGecontroleerd", Program.ScriptaBreedte, "Wel gecontroleerd, niet gefactureerd", false);
                Formulieren.AddTekstKolom(dgvSelect, "UurAantalVervallen", "UurAantalVervallen", "UurAantalVervallen", Program.ScriptaBreedte, 2, "Aantal vervallen uren op dit project", "L", false, true, false, false,"");
                Formulieren.AddTekstKolom(dgvSelect, "UurAantalGefactureerd", "UurAantalGefactureerd", "UurAantalGefactureerd", Program.ScriptaBreedte, 2, "Aantal gefactureerde uren op dit project", "L", false, true, false, false,"");
                Formulieren.AddTekstKolom(dgvSelect, "ProductGroepKleur", "Kleur", "ProductGroepKleur", Program.ScriptaBreedte, 0, "Kleurnummer Productgroep", "L", false, true, false, false, "");
            }
            tbAantal.Text = "Aantal: " + drUurSamenvatting.GetUpperBound(0).ToString();
            // A colouring failure is reported but does not stop the load.
            try
            {
                VulDGVKleuren();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Kleuren instellen niet gelukt", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
            }
            // Clears the flag so the next VisibleChanged does not reload again.
            pubVerversScherm = false;
            // The saved row can be beyond the new row count after filtering, and setting it then
            // would fail, so it is only restored when in range.
            if (EerstGetoondeRegel > -1 && EerstGetoondeRegel < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = EerstGetoondeRegel;
            }
        }
        /// <summary>
        /// Override the base class calls when the grid needs colouring; the one-millisecond delay
        /// only gives the method an await.
        /// </summary>
        protected async override Task<bool> VulKleurtjes()
        {
            await Task.Delay(1);
            VulDGVKleuren();
            return true;
        }
        /// <summary>
        /// Colours each row: yellow project cell when the line is kept out of the collective
        /// invoice, green project-leader cell when checked, and Proj_Desc in its project type's
        /// colour. After that, the project cell gets the product-group colour, which replaces the
        /// yellow when the conversion succeeds.
        /// </summary>
        void VulDGVKleuren()
            {
            for (int i = 0; i < dgvSelect.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvSelect.Rows[i].Cells["NietInVerzamel"].Value))
                {
                    dgvSelect.Rows[i].Cells["UurProject"].Style.BackColor = Color.Yellow;
                }
                if (Convert.ToBoolean(dgvSelect.Rows[i].Cells["UurGecontroleerd"].Value))
                {

                    dgvSelect.Rows[i].Cells["Emp_Nr"].Style.BackColor = Color.LightGreen;
                }
                try
                {
                    // A value that cannot be converted lands in the empty catch, so that cell
                    // keeps its default colour and the loop goes on.
                    var drPT = dtProjectTypes.Select("ProjectTypeNummer = " + dgvSelect.Rows[i].Cells["ProjectTypeNummer"].Value?.ToString());
                    if (drPT.GetUpperBound(0) > -1)
                    {
                        var converter = new ColorConverter();
                        Color c = (Color)converter.ConvertFrom(drPT[0]["ProjectTypeKleurNummer"]);
                        dgvSelect.Rows[i].Cells["Proj_Desc"].Style.BackColor = c;
                    }
                }
                catch
                {

                }
                // Runs after the yellow step above, so a product-group colour that converts
                // successfully is what the project cell finally shows.
                try
                {
                    var converter = new ColorConverter();
                    Color c = (Color)converter.ConvertFrom(dgvSelect.Rows[i].Cells["ProductGroepKleur"].Value.ToString());
                    dgvSelect.Rows[i].Cells["UurProject"].Style.BackColor = c;
                }
                catch
                {

                }
            }

            // While hidden columns are shown, each column flagged ScriptaScriptaBreedte is given a
            // visible width of 10 pixels.
            if (ToonVerborgenKolommenInDGV)
            {
                for (int c = 0; c < dgvSelect.Columns.Count; c++)
                {
                   ScriptaUtil.ScriptaDataGridViewColumn zz = (ScriptaUtil.ScriptaDataGridViewColumn)dgvSelect.Columns[c];
                    if (zz.ScriptaScriptaBreedte)
                    {
                        dgvSelect.Columns[c].Width = 10;
                    }
                }
            }
            // Cell styles were just changed or the grid was rebuilt, so the highlight of the last
            // clicked row is applied again.
            if (RegelNummerGemarkeerd > -1)
            {
                Formulieren.DGVMarkeerRegel(dgvSelect, RegelNummerGemarkeerd, true);
            }

            base.VulKleurtjes();
        }

        /// <summary>
        /// Leaving the project box reloads, so a new prefix filter is applied right away.
        /// </summary>
        private async void tbProjectSelect_Leave(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }

        /// <summary>
        /// Loads the FactureerHandmatig table, registers it with the report under the name
        /// "Handmatig", and shows the report.
        /// </summary>
        private async void knHandmatig_Click(object sender, EventArgs e)
        {
            DataTable dtHandmatig = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "FactureerHandmatig","",false);
            rptHandmatig.RegisterData(dtHandmatig, "Handmatig");
            rptHandmatig.Show();
        }

        /// <summary>
        /// Sets up the form in a fixed order: administration, period, a check for late hours, then
        /// the product-group panel. protLoadEventCompleted stays false until all of it is done. The
        /// SelectedIndexChanged and TextChanged handlers are attached only after their controls
        /// have been set.
        /// </summary>
        private async void FrmBelvoBexConceptFacturenSelect_Load(object sender, EventArgs e)
        {
            protLoadEventCompleted = false;
            gbActief.Visible = false;
            lblAantalBasis.Visible = false;
            // Defaults to the previous month's number. In January this gives "0", which the year
            // check below turns into "12".
            tbPeriode.Text = (DateTime.Today.Month - 1).ToString();
            tbProductGroep.Visible = false;
            lblProductgroep.Visible = false;
            // Fills a missing period with the month of the hour's date before any summary is read.
            await clMisaData.RunSQL("update MA" + Program.VestigingString + "Uren set UurPeriode = Month(UurDatum) where  UurPeriode = 0");
            // The shared product-group table is needed by the fold in VulDGVAsync and is loaded
            // only when it is still empty.
            if (Program.pubDtProductGroep.Rows.Count == 0)
            {
                Program.pubDtProductGroep = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep", "", false);
            }

            // Returns the code of the administration to preselect, or an empty string when there
            // is none.
            string it = await clMisaMCB.mcbAdministratiesCreate(this, tbFormulierNaam, ttScripta, "mcbAdministraties", false, -1);
            mcbAdministraties = (MultiColumnComboBox)this.Controls["mcbAdministraties"];
            if (it == "")
            { mcbAdministraties.SelectedIndex = -1; } else { mcbAdministraties.SelectedValue = it;
                // Each administration carries its own project filter, which becomes the initial
                // prefix in the project box.
                tbProjectSelect.Text = mcbAdministraties.GetSelectedColumn("ProjectFilter").ToString();
            }

            // In January, the administration of last year is chosen, so the previous month
            // (December) can still be invoiced. It takes the first administration whose Jaar is
            // last year.
            if (DateTime.Today.Month == 1)
            {
                DataTable dtColl = (DataTable)mcbAdministraties.DataSource;
                DataRow[] drColl = dtColl.Select("Jaar = " + (DateTime.Today.Year-1).ToString());
                it = drColl[0]["AdminCode"].ToString();
                mcbAdministraties.SelectedValue = it;
                tbProjectSelect.Text = drColl[0]["ProjectFilter"].ToString();
            }

            // For an administration of a past year, all twelve periods may be invoiced.
            if (DateTime.Today.Year > Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")))
            {
                tbPeriode.Text = "12";
            }

            // Attached only now, so the selections made during Load do not set off reloads.
            mcbAdministraties.SelectedIndexChanged += mcbAdministraties_SelectedIndexChanged;

            // Month before today; AddMonths handles the year change, so January gives 12. The
            // query looks for general summaries (UrenProjectSelectie empty) of that month for the
            // administration, newest first.
            int MaandUren = DateTime.Today.AddMonths(-1).Month;
            // Eerst kijken tot wanneer het laatste UrenSamanvatting algemeen gehouden is
            string sqlGetLastSamenvatting =
      "Select * from MA" + Program.VestigingString + "UrenSamenvattingen where UrenSamenvattingAdministratie = '" + it + "' " +
      " and UrenSamenvattingPeriode = " + MaandUren + " and UrenProjectSelectie = '' order by UrenSamenvattingenNummer DESC";
            DataTable dtUrenSamenvattingen = new DataTable();

            try
            {
                dtUrenSamenvattingen = await clMisaData.dtAlgemeenAsync(sqlGetLastSamenvatting);
                if (dtUrenSamenvattingen.Rows.Count == 0)
                {
                    ScriptaMessageBoxNew.Show("Waarschuwing: Periode " + MaandUren + " is nog niet samengevat. Kies eventueel een andere administratie");
                }
                else
                {
                    // The newest summary date becomes the lower bound used to find hours entered
                    // later.
                    pubDatumLaatsteAlgemeneSamenvatting = Convert.ToDateTime(dtUrenSamenvattingen.Rows[0]["UrenSamenvattingDatum"]);

                    await UrenNaLaatsteSamenvatting(MaandUren);
                }

            }
            catch (Exception ex)
            {
                // Errors from the summary check are only shown to Scripta staff; other users
                // continue without a message.
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show(ex.Message);

                }
            }

            // Checkbox Toon_xxx per productgroep
            DataTable dtProductGroepActief = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep where ProductGroepActief = true ", "", false);
            // One checkbox per active product group, 20 pixels apart from y = 40. Each is named
            // "cbToon" plus the group number, which is the name VulDGVAsync parses, and starts
            // checked according to ProductGroepToonDefaultFacturen.
            for (int i = 0; i < dtProductGroepActief.Rows.Count; i++)
            {
                ScriptaCheckBox scbToon = new ScriptaCheckBox();
                scbToon.Text = dtProductGroepActief.Rows[i]["ProductGroepOmschrijving"].ToString();
                scbToon.Checked = Convert.ToBoolean(dtProductGroepActief.Rows[i]["ProductGroepToonDefaultFacturen"]);
                scbToon.Size = new Size(150, 20);
                scbToon.Location = new Point(20, 20 * (i + 2));
                scbToon.Name = "cbToon" + dtProductGroepActief.Rows[i]["ProductGroepNummer"].ToString();
                pnlToonConcepten.Controls.Add(scbToon);
            }
            ScriptaButton knScriptaToonConcepten = new ScriptaButton();
            knScriptaToonConcepten.Text = "Tonen";
            knScriptaToonConcepten.Size = new Size(50, 25);
            // Placed just below the last checkbox; with three groups its top is 20 * 5 - 5 = 95.
            knScriptaToonConcepten.Location = new Point(20, 20 * (dtProductGroepActief.Rows.Count + 2) - 5);
            knScriptaToonConcepten.Click += KnToonConcepten_Click;
            pnlToonConcepten.Controls.Add(knScriptaToonConcepten);
            // The panel starts collapsed to 25 pixels, which shows only its label. Tag holds the
            // expanded height 20 * (n + 4), for example 140 for three groups, which
            // PnlToonConcepten_Click restores.
            pnlToonConcepten.Height = 25;
            pnlToonConcepten.Tag = 20 * (dtProductGroepActief.Rows.Count + 4);
            pnlToonConcepten.Click += PnlToonConcepten_Click;

            protLoadEventCompleted = true;
            // Attached last, so the period values set during Load do not run the late-hours check
            // again.
            tbPeriode.TextChanged += TbPeriode_TextChanged;
        }
        /// <summary>
        /// Collapses the panel and reloads the grid with the product-group choices just made.
        /// </summary>
        private async void KnToonConcepten_Click(object sender, EventArgs e)
        {
                pnlToonConcepten.Height = 25;
                await VulDGVAsync();
        }
        private void PnlToonConcepten_Click(object sender, EventArgs e)
        {
            pnlToonConcepten.Height = Convert.ToInt32(pnlToonConcepten.Tag);
        }
        /// <summary>
        /// Each edit of the period runs the late-hours check again for that month. Text that is not
        /// a number makes Convert throw, and the empty catch ignores it.
        /// </summary>
        private async void TbPeriode_TextChanged(object sender, EventArgs e)
        {
       
            try
            {
                await UrenNaLaatsteSamenvatting(Convert.ToInt32(tbPeriode.Text));

            }
            catch
            {

            }
        }

        /// <summary>
        /// Finds declarable hour lines of month MaandUren in the administration's year that were
        /// entered after the last general summary, newest first. Lines of projects that have their
        /// own project summary after that date are dropped. If any remain, the user may open them
        /// in a separate form, which also receives the query.
        /// </summary>
        private async Task UrenNaLaatsteSamenvatting(int MaandUren)
        {
            string sqlUurregels = "Select UurMedewerker, UurAantal, UurDatum, UurProject, UurGebruiker, UurOmschrijving, UurKilometer, UurTarief, UurTariefKM, UurDatumInvoer " +
                " from MA" + Program.VestigingString + "Uren as Uren " +
                " inner Join MA" + Program.VestigingString + "Projects as Projecten on Uren.UurProject = Projecten.Proj_Code " +
                " inner join MA" + Program.VestigingString + "ProductGroep as ProductGroepen on Projecten.ProductGroepNummer = ProductGroepen.ProductGroepNummer "+
                " where Month(UurDatum) = " + MaandUren + " and year (UurDatum) = " + mcbAdministraties.GetSelectedColumn("Jaar") + 
                " and UurDatumInvoer > '" + pubDatumLaatsteAlgemeneSamenvatting.ToString("yyyy-MM-dd HH:mm") + 
                "' and ProductGroepDeclarabel = true ";

            sqlUurregels = sqlUurregels + " order by UurNummer DESC";
            DataTable dtUurregels = await clMisaData.dtAlgemeenAsync(sqlUurregels);

            if (dtUurregels.Rows.Count > 0)
            {
                // Controleren of er na laatste samenvatting voor deze periode nog geboekt is op een component project
                DataTable dtUrenSamenvattingenSelect = await clMisaData.dtAlgemeenAsync(
                    "Select * from MA" + Program.VestigingString + "UrenSamenvattingen where UrenSamenvattingAdministratie = '" + mcbAdministraties.SelectedValue + "' " +
                    " and UrenSamenvattingPeriode = " + MaandUren +
                    " and UrenProjectSelectie != '' and UrenSamenVattingDatum > '"
                    + pubDatumLaatsteAlgemeneSamenvatting.ToString("yyyy-MM-dd HH:mm") + "' order by UrenSamenvattingenNummer DESC");
                // Walks backwards, so removing a row does not shift the rows still to be checked.
                for (int i = dtUurregels.Rows.Count; i > 0; i--)
                {
                    if (dtUrenSamenvattingenSelect.Select("UrenProjectSelectie = '" + dtUurregels.Rows[i - 1]["UurProject"].ToString().Replace("'", "''") + "'").GetUpperBound(0) > -1)
                    { 
                        dtUurregels.Rows.Remove(dtUurregels.Rows[i - 1]);
                    }
                }
                if (dtUurregels.Rows.Count > 0)
                {
                    if (ScriptaMessageBoxNew.Show("Waarschuwing: er zijn " + dtUurregels.Rows.Count + " urenregels ingeboekt na de laatste samenvatting van periode " + MaandUren + "\r\nDeze uurregels weergeven?", "Uurregels", MessageBoxButtons.YesNo, MessageBoxIcon.None, false) == DialogResult.Yes)
                    {
                        var NIB_UurregelsIngeboekt = new FrmBelvoBexUurregelsIngeboekt();
                        NIB_UurregelsIngeboekt.pubdtUurregels = dtUurregels;
                        NIB_UurregelsIngeboekt.pubsqlUurregels = sqlUurregels;
                        NIB_UurregelsIngeboekt.Show();
                    }
                }
            }
        }
        /// <summary>
        /// Changing the administration also sets the program-wide Adm_Code and reloads the project
        /// filter. The period is set to 12 for a past year, otherwise to the previous month; that
        /// change fires TbPeriode_TextChanged when the text actually changes. The cache is then
        /// cleared and the grid reloaded.
        /// </summary>
        private async void mcbAdministraties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.Adm_Code = mcbAdministraties.SelectedValue.ToString();
           tbProjectSelect.Text = mcbAdministraties.GetSelectedColumn("ProjectFilter").ToString();
            if (DateTime.Today.Year > Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")))
            {
                tbPeriode.Text = "12";
            }
            else
            {
                tbPeriode.Text = (DateTime.Today.Month - 1).ToString();
            }
            dtUurSamenvattingAlles = new DataTable();
            await VulDGVAsync();
        }

        /// <summary>
        /// Clears the cache and reloads, so the new product-group condition reaches the grouped
        /// query.
        /// </summary>
        private async void mcbProductGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtUurSamenvattingAlles = new DataTable();
            await VulDGVAsync();
        }

        /// <summary>
        /// Only clears the selection; the product-group condition disappears from the grouped query
        /// at the next load.
        /// </summary>
        private void knResetProductgroep_Click(object sender, EventArgs e)
        {
            mcbProductGroep.SelectedIndex = -1;
        }

        /// <summary>
        /// Grouping per period depends on this checkbox, so the data is fetched again.
        /// </summary>
        private async void cbAutomatisch_CheckedChanged(object sender, EventArgs e)
        {
            await VerversAsync();
        }

        /// <summary>
        /// Widens the grid to the primary screen width minus 50 pixels once the form first appears.
        /// </summary>
        private void FrmBelvoBexConceptFacturenSelect_Shown(object sender, EventArgs e)
        {
            dgvSelect.Width = SystemInformation.PrimaryMonitorSize.Width - 50;
        }

        /// <summary>
        /// Reloads only when a maintenance form opened from this grid has set pubVerversScherm.
        /// </summary>
        private async void FrmBelvoBexConceptFacturenSelect_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && pubVerversScherm)
            { 
                await VulDGVAsync();
            }
        }

        /// <summary>
        /// Asks for the period, with the previous month as default, and uses it as both start and
        /// end. Along with it goes the first grid row's project code, the administration and its
        /// year, and the grid, so the grid needs at least one row. The grid is reloaded afterwards.
        /// </summary>
        private async void VerzamelFactuur(object sender, EventArgs e)
        {
            string CurrentPeriode = (DateTime.Now.Month - 1).ToString();
            CurrentPeriode = InputBox.Show("Van welke periode moet de verzamelfactuur gemaakt worden?", "Periode", CurrentPeriode, false, false).Text;

            Cursor = Cursors.WaitCursor;
            clMisaUtil.VerzamelFactuur(
                tbProjectSelect.Text, "", CurrentPeriode, CurrentPeriode, dgvSelect.Rows[0].Cells["UurProject"].Value.ToString(), mcbAdministraties.GetSelectedColumn("Jaar").ToString(),
                mcbAdministraties.SelectedValue.ToString(), Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")),dgvSelect);
           await VulDGVAsync();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Form-level options menu, shown 20 pixels right of and below the cursor.
        /// </summary>
        private void knOpties_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripMenuItem GecontroleerdUitzetten = new ToolStripMenuItem("Gecontroleerd uitzetten", null, this.GecontroleerdUitzetten);
            GecontroleerdUitzetten.ToolTipText = "Zet het kenmerk 'Gecontroleerd' (waardoor veld debiteur groen) weer uit voor alle conceptfacturen";
            cm.Items.Add(GecontroleerdUitzetten);

            ToolStripMenuItem Verzamel = new ToolStripMenuItem("Verzamelfactuur", null, this.VerzamelFactuur);
            Verzamel.ToolTipText = "Maak een verzamelfactuur van de geselecteerde projecten";
            cm.Items.Add(Verzamel);

            ToolStripMenuItem voortebelasten = new ToolStripMenuItem("Doorbelasten", null, this.DoorTeBelastenFacturen);
            voortebelasten.ToolTipText = "Nog door te belasten facturen die niet op een conceptfactuur staan";
            cm.Items.Add(voortebelasten);

            ToolStripMenuItem ToonVerborgenKolommen = new ToolStripMenuItem("Verborgen kolommen", null, this.ToggleToonVerborgenKolommen);
            ToonVerborgenKolommen.ToolTipText = "Toon/Verberg verborgen kolommen ";
            cm.Items.Add(ToonVerborgenKolommen);

            ToolStripMenuItem Oudesamenvoeging = new ToolStripMenuItem("Oude manier berekenen", null, this.OudeMethodeSamenvoegenFacturen);
            Oudesamenvoeging.ToolTipText = "In juli 2023 is een nieuwe berekeningswijze gemaakt om facturen over meerdere periodes bij elkaar te tellen, met deze optie kan de oude manier nog gebruikt worden" ;
            cm.Items.Add(Oudesamenvoeging);
            // Pak de positie van de cursor op.
            int x = Cursor.Position.X + 20;
            int y = Cursor.Position.Y  + 20;

            cm.Show(x, y);
        }

        /// <summary>
        /// Shows a message, then switches this form instance to the single grouped query and
        /// reloads. DataSourceMethodeJuli2023 becomes false so that the grid binds the grouped
        /// query's column names.
        /// </summary>
        private async void OudeMethodeSamenvoegenFacturen(object sender, EventArgs e)
        {
            ScriptaMessageBoxNew.Show("2023-12: deze methode werkt niet meer door de productgroepen uitbreiding, neem contact op met Contoso Advies als deze methode weer werkend gemaakt moet worden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
           DataSourceMethodeJuli2023 = false;
            MethodeDataSource2023 = 1;
            await VulDGVAsync();
        }

        /// <summary>
        /// Finds transactions of the administration that are not yet charged on (Doorbelast false)
        /// and have no matching open summary row; the left join leaves UurAantal null for those.
        /// Only the number of such rows is shown.
        /// </summary>
        private async void DoorTeBelastenFacturen(object sender, EventArgs e)
        {
            DataTable dtDoorTeBelasten = await clMisaData.dtAlgemeenAsync(
            "Select * from  MA" + Program.VestigingString + "Transact as Transact left outer join " +
            " ( Select UurSamenvatting.* from MA" + Program.VestigingString + "UurSamenvatting as UurSamenvatting " +
            " inner join  MA" + Program.VestigingString + "Projects as Projects " +
            " on UurSamenvatting.UurProject = Projects.Proj_Code " +
            " inner join  MA" + Program.VestigingString + "ProductGroep as ProductGroep " +
            " on Projects.ProductGroepNummer = ProductGroep.ProductGroepNummer " +
            " where UurAantal <> (UurAantalGefactureerd + UurAantalVervallen) and " +
            " ProductGroepDeclarabel = true ) as UurSamenvatting  " +
            " on Transact.Proj_Code = UurSamenvatting.UurProject "+
            " where Transact.Adm_Code = '" + mcbAdministraties.SelectedValue.ToString() + "' " +
            " and Doorbelast = false and isnull(UurAantal) ", "", false);
            if (dtDoorTeBelasten.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen door te belasten facturen die niet op conceptfacturen staan");
            }
            else
            {
                ScriptaMessageBoxNew.Show("Rapportage " + dtDoorTeBelasten.Rows.Count + " regels nog te programmeren");
            }
        }
        /// <summary>
        /// Showing hidden columns only needs a recolour to narrow them. Hiding them again needs a
        /// full refresh, because the columns must be rebuilt with their original widths.
        /// </summary>
        private async void ToggleToonVerborgenKolommen(object sender, EventArgs e)
        {
            if (!ToonVerborgenKolommenInDGV)
            {
                ToonVerborgenKolommenInDGV = true;
                await VulKleurtjes();
            }
            else
            {
                ToonVerborgenKolommenInDGV = false;
                await VerversAsync();
            }
        }

        /// <summary>
        /// The update has no condition, so the checked mark is cleared on every summary record, not
        /// only the lines shown.
        /// </summary>
        private async void GecontroleerdUitzetten(object sender, EventArgs e)
        {
            await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UurSamenvatting set UurGecontroleerd = false");
            await VerversAsync();
        }

        /// <summary>
        /// When stopwatch entries were collected, they are passed on as one error report; the list
        /// is then emptied whether or not it held entries.
        /// </summary>
        private void FrmBelvoBexConceptFacturenSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.pubStopwatches.Count > 0)
            {
                StringBuilder sbStopWatches = new StringBuilder("De volgende stopwatches zijn aangetroffen:\r\n");
                for (int i = 0; i < Program.pubStopwatches.Count; i++)
                {
                    sbStopWatches.Append("\r\n\r\n" + Program.pubStopwatches[i]);
                }
                Formulieren.ScriptaFoutmeldingAsync(sbStopWatches.ToString(), "BelvoBexConceptFacturenSeleect", "Stopwatches");
            }
            Program.pubStopwatches = new List<string>();
        }

        /// <summary>
        /// Runs the late-hours check for the current period, ignoring a period that is not a
        /// number, and then reloads the grid.
        /// </summary>
        private async void rbToon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                await UrenNaLaatsteSamenvatting(Convert.ToInt32(tbPeriode.Text));
            }
            catch
            {

            }
            await VulDGVAsync();
        }
    }
}
