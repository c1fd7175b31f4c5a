/*
 * This form gathers what is needed to draft an invoice for one project and period: purchase
 * invoices booked to the project, the hours, the sales invoices already made, and the project's
 * notes. The caller must set the public pub fields before the form loads, because Load and the
 * query builders read them. Load checks the user's rights, loads stored settings, builds the
 * administration combo box and reads the project texts. It then fills each grid in turn.
 * MaakFactuurTekst turns the hours grid into draft invoice lines, one per employee plus one
 * kilometre line, and writes the period's introduction text.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;
using System.Diagnostics;

using ScriptaUtil;
using Edneeis.Controls;

namespace BelvoBex.Factureren
{
    public partial class FrmBelvoBexConceptFacturenMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// The caller fills these before showing the form. A value of -1 or an empty string means
        /// not set. Load shows a message when the project number is -1 or the project code is
        /// empty, but it keeps loading either way.
        /// </summary>
        public string pubProjectCode = string.Empty;
        public int pubPeriode = -1;
        public int pubJaar = -1;
        public string pubProjectNaam = string.Empty;
        public string pubProjectLeider = string.Empty;
        public int pubUursamenvattingNummer = -1;
        public string pubProductGroepNummer = "";
        public int pubProjectNummer = -1;
        public string pubSubNr = "";
        /// <summary>
        /// Defaults to the program-wide administration code when the form is built. Load preselects
        /// it in the combo box, and VulDGVAVFactuur filters on this field rather than on the
        /// current combo selection.
        /// </summary>
        public string pubAdm_Code = Program.Adm_Code;
        /// <summary>
        /// When true, MaakFactuurTekst still adds up the kilometre totals but adds no kilometre
        /// line to the draft invoice.
        /// </summary>
        public bool pubProjectKMsNietBerekenen = false;
        public FrmBelvoBexConceptFacturenSelect pubSelectScherm = null;

        /// <summary>
        /// Gets its columns on the first MaakFactuurTekst call and is only cleared on later calls.
        /// The RowIndex column holds each row's 1-based position, which is how rows are found
        /// again.
        /// </summary>
        DataTable dtConceptFactuur = new DataTable();
        /// <summary>
        /// Load replaces this instance with the control that mcbAdministratiesCreate adds to the
        /// form under the name "mcbAdministraties".
        /// </summary>
        MultiColumnComboBox mcbAdministratie = new MultiColumnComboBox();
        DataTable dtUurSamenvattingen = new DataTable();
        public int RegelNummerGemarkeerd = -1;
        public int RegelNummerGemarkeerdAantekeningHistorie = -1;
        int RegelNummerInkoopFacturen = -1;
        int RegelNummerDetail = -1;
        /// <summary>
        /// When false, the purchase invoice query keeps only rows with Doorbelast = false.
        /// </summary>
        bool ToonAlleInkoopFacturen = true;
        bool prvToonVerborgenUren = false;
        bool prvRecordsActief = true;

        /// <summary>
        /// Totals for the hours and kilometres of the draft invoice. MaakFactuurTekst resets them
        /// to zero and adds them up again on each run.
        /// </summary>
        double AantalKM = 0;
        double AantalUren = 0;
        double BedragKM = 0;
        double BedragUren = 0;
        DataTable dtUurSoorten = new DataTable();
        int EersteRegelDetails = -1;

        int RegelNummer = -1;
        int RegelNummerAantekeningHistorie = -1;

        int RegelNummerInkoopFacturenGemarkeerd = -1;

        int RegelNummerConceptFacturen = -1;
        int RegelNummerGemarkeerdConceptFacturen = -1;

        private ScriptaDataGridView dgvUren;
        private ScriptaLabel scriptaLabel2;
        private ScriptaTextBox tbProjectCode;
        private ScriptaTextBox tbProj_Desc;
        private ScriptaLabel scriptaLabel3;
        private ScriptaTextBox tbAdministratie;
        private ScriptaButton knFactuurOpties;
        private ScriptaLabel scriptaLabel5;
        private TabControl tcFactuur;
        private TabPage tpFactuur;
        private TabPage tpConcept;
        private TabPage tpInkoop;
        private TabControl tcUren;
        private TabPage tpDetail;
        private TabPage tpUursoort;
        private ScriptaDataGridView dgvDetails;
        private ScriptaDataGridView dgvMaand;
        private TabPage tpMaand;
        private ScriptaDataGridView dgvProject;
        private TabControl tcTeksten;
        private TabPage tpAfsluiting;
        private TabPage tpInleiding;
        private ScriptaTextBox tbFactuurTekst;
        private ScriptaTextBox tbComment2;
        private ScriptaTextBox tbProjectAantekening;
        private TabPage tpAVFactuur;
        private ScriptaDataGridView dgvAVFactuur;
        private ScriptaTextBox tbProjectNummer;
        private ScriptaLabel scriptaLabel4;
        private ScriptaTextBox tbLaatsteControleDatum;
        private ScriptaButton knControleDatumKalender;
        private TabPage tpTotaal;
        private ScriptaDataGridView dgvTotaal;
        private ScriptaButton knNieuw;
        private ScriptaButton knGecontroleerd;
        private ScriptaButton knTermijn;
        private ScriptaDataGridView dgvConceptFactuur;
        private ScriptaButton knZetKlaar;
        private ScriptaLabel scriptaLabel1;
        private ScriptaDataGridView dgvFacturen;
        private ScriptaDataGridView dgvInkoopFacturen;
        private ScriptaButton knAlleInkoopFacturen;
        private TabPage tbMedewerker;
        private ScriptaDataGridView dgvMedewerker;
        private ScriptaButton knUrenDetail;
        private ScriptaButton knOptiesFactuur;
        private ScriptaTabControl tcProjectAantekening;
        private TabPage tbAantekening;
        private TabPage tpHistorie;
        private ScriptaDataGridView dgvProjectAantekeningHistorie;
        private TabPage tabPage1;
        private ScriptaDataGridView dgvFactuurAantekeningen;
        private ScriptaButton knNieuwFactuurAantekening;
        private ScriptaCheckBox cbFactuurAantekeningActief;
        private ScriptaButton knMeerdereRegels;
        private ScriptaButton knEditAfsluiting;
        private ScriptaButton knSaveAfsluiting;
        private ScriptaButton knVerversUurDetails;
       
        public FrmBelvoBexConceptFacturenMaint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the form's stored settings, the counterpart of the LaadStamgegevens call in Load.
        /// </summary>
        protected override async Task Bewaar()
        {
            await clBelvoBexUtil.SaveStamgegevens(this);
        }

        /// <summary>
        /// Walks the control tree depth first, handling the children before the control itself.
        /// Each control whose type is not on the list gets disabled.
        /// </summary>
        private void DisableControls(Control con)
        {
            foreach (Control con1 in con.Controls)
            {
                DisableControls(con1);
            }
            // GetType().ToString() gives the full type name including the namespace, so the list
            // has to spell namespaces out.
            string test = con.GetType().ToString();
            // The test compares exact runtime type names. A subclass of one of these types has a
            // different name and is therefore disabled, which is why ZendatixDataGridView is listed
            // on its own. Grids, tab pages, buttons and scrollbars stay enabled so a user without
            // rights can still browse and close the screen.
            if (test != "System.Windows.Forms.TabPage" && test != "System.Windows.Forms.TabControl" && test != "System.Windows.Forms.ControlBox" && test != "ScriptaUtil.ScriptaDataGridView" && test != "System.Windows.Forms.Button"
                && test != "System.Windows.Forms.HScrollBar" && test != "System.Windows.Forms.VScrollBar")
            {
                con.Enabled = false;
            }
        }

        /// <summary>
        /// Order matters here. The combo box has to exist before VulDGVInkoopFacturen runs, because
        /// that query reads mcbAdministratie.SelectedValue.
        /// </summary>
        private async void FrmBelvoBexConceptFacturenMaint_Load(object sender, EventArgs e)
        {
            // beveiliging
            Boolean heeftBevoegdheid = Program.ScriptaMedewerker;
            // Zendatix staff always pass. Everyone else needs FACTCONC for full access.
            if (!heeftBevoegdheid)
            {
                // Staff pass without a check. Everyone else needs FACTCONC for the full screen.
                heeftBevoegdheid = await clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker);
            }
            if (heeftBevoegdheid)
            {
                Enabled = true;
            }
            else if (await clBevoegdheden.BevoegdheidGebruiker("FACTPL", Program.Gebruiker))
            {
                // FACTPL gives the full screen except that the knZetKlaar button is hidden.
                Enabled = true;
                knZetKlaar.Visible = false;
            }
            else
            {
                // With neither right, every control not excluded by DisableControls is disabled.
                // The form and its close button are then enabled again so the user can still
                // leave.
                DisableControls(this);
                Enabled = true;
                knScriptaSluit.Enabled = true;
                this.BringToFront();
                knScriptaSluit.BackColor = System.Drawing.Color.LightGray;
            }
            // einde beveiliging

            tbLaatsteControleDatum.Text = System.DateTime.Today.ToShortDateString();

            // Without a project number the stored settings are not loaded, but the rest of Load
            // still runs.
            if (pubProjectNummer == -1)
            {
                ScriptaMessageBoxNew.Show("pubProjectNummer = -1, waarschuw Zendatix Consultancy", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint");
            }
            else
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubProjectNummer);
            }
            if (pubProjectCode == "")
            {
                ScriptaMessageBoxNew.Show("pubProjectCode is leeg, waarschuw Zendatix Consultancy", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint");
            }

            await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratie, ttScripta, "mcbAdministraties", false, -1);
            mcbAdministratie = (MultiColumnComboBox)Controls["mcbAdministraties"];
            // The initial value is set before the handler is attached, so this first selection
            // does not trigger a second vulDGVDetails call.
            mcbAdministratie.SelectedValue = pubAdm_Code;
            mcbAdministratie.SelectedIndexChanged += McbAdministratie_SelectedIndexChanged;
            tbProjectCode.Text = pubProjectCode;
            tbProj_Desc.Text = pubProjectNaam;
            tbProjectNummer.Text = pubProjectNummer.ToString();

            // Sorting by Adm_Code descending and reading only Rows[0] means that, when the project
            // code exists in several administrations, the row with the highest Adm_Code supplies
            // the texts. Rows[0] needs the project to exist.
            DataTable dtTeksten = await clMisaData.dtAlgemeenAsync("Select FactuurTekst, ProjectAantekening from MA" + Program.VestigingString + "Projects where Proj_Code = '" + SqlTekst(tbProjectCode.Text) + "' order by Adm_Code desc", "", false);
            tbFactuurTekst.Text = dtTeksten.Rows[0]["FactuurTekst"].ToString();
            tbProjectAantekening.Text = dtTeksten.Rows[0]["ProjectAantekening"].ToString();

            // Existing closing text locks the box and shows its length in the tab title. For
            // example, 120 characters give "Afsluiting (120)". Without text, only staff see
            // "Afsluiting (0)".
            if (tbFactuurTekst.Text.Length > 0)
            {
                tbFactuurTekst.Enabled = false;
                tpAfsluiting.Text = "Afsluiting (" + tbFactuurTekst.Text.Length.ToString() + ")";
            }
            else
            {
                if (Program.ScriptaMedewerker)
                {
                    tpAfsluiting.Text = "Afsluiting (0)";
                }
            }
           
            // VulDGVInkoopFacturen and VulDGVAVFactuur are async void and cannot be awaited. Each
            // runs until its first await, and the next fill call starts before its grid is filled.
            VulDGVInkoopFacturen();
            VulDGVUren();
            vulDGVDetails(false, "", -1);
            await VulDGVFacturen();
            vulDGVMaand();
            vulDGVProject();
            vulDGVTotaal();
            VulDGVAVFactuur();
            await VulDGVProjectAantekeningHistorie();
            await VulDgvFactuurAantekeningen();

            // Selects the second tab page of tcTeksten once all grids have been started.
            tcTeksten.SelectedTab = tcTeksten.TabPages[1];
        }

        /// <summary>
        /// Takes the Jaar column of the newly chosen administration as pubJaar. It then refills the
        /// details with the same arguments Load uses.
        /// </summary>
        private void McbAdministratie_SelectedIndexChanged(object sender, EventArgs e)
        {
            pubJaar = Convert.ToInt32(mcbAdministratie.GetSelectedColumn("Jaar"));
            vulDGVDetails(false, "", -1);
        }

        /// <summary>
        /// Queries the purchase transactions of the project in the selected administration that
        /// have InAV = true, newest first.
        /// </summary>
        private async void VulDGVInkoopFacturen()
        {
            string sqlTransact = "Select * from MA" + Program.VestigingString + "Transact where Proj_Code = '" + SqlTekst(pubProjectCode) + "' and InAV = true and Adm_Code = '" + SqlTekst(mcbAdministratie.SelectedValue.ToString()) + "'";
            if (!ToonAlleInkoopFacturen)
            {
                sqlTransact += " and Doorbelast = false ";
            }
            sqlTransact += " Order by Trn_Date DESC";
            DataTable dtTransact = await clMisaData.dtAlgemeenAsync(sqlTransact, "", false);
            // Columns are cleared and AutoGenerateColumns is turned off, so a refill rebuilds
            // exactly the columns listed below and never adds duplicates.
            dgvInkoopFacturen.Columns.Clear();
            dgvInkoopFacturen.AutoGenerateColumns = false;
            dgvInkoopFacturen.DataSource = dtTransact;
            // Keeps the query text on the grid together with its data.
            dgvInkoopFacturen.pubSQLDGV = sqlTransact;
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Acct_Nr", "Rekening", "Acct_Nr", 10, 0, "Rekeningnummer in AccountView", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Sub_Nr", "Cred", "Sub_Nr", 10, 0, "Leverancier", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Trn_Date", "Datum", "Trn_Date", 10, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Inv_Nr", "Factuur", "Inv_Nr", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Trn_Desc", "Omschrijving", "Trn_Desc", 40, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "Amount", "Bedrag", "Amount", 10, 2, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "DJ_CODE", "Dag", "DJ_CODE", Program.ScriptaBreedte, 0, "Dagboek", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "PAGE_Nr", "Blz", "PAGE_NR", Program.ScriptaBreedte, 0, "Dagboekbladzijde", "L", false, true, false, false, "");
            // beveiliging
            Boolean heeftBevoegdheid = Program.ScriptaMedewerker;
            if (!heeftBevoegdheid)
            {
                heeftBevoegdheid = await clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker);
            }
            if (heeftBevoegdheid)
            {
                Formulieren.AddButtonKolom(dgvInkoopFacturen, "knNietDoorbelasten", "Niet", 5, "Deze inkoopfactuur niet doorbelasten");
                Formulieren.AddButtonKolom(dgvInkoopFacturen, "knConceptFactuur", "Fact", 5, "Deze inkoopfactuur op concept factuur zetten");
            }
            // einde beveiliging
            Formulieren.AddButtonKolom(dgvInkoopFacturen, "knToon", "Toon", 5, "Toon deze factuur");
            Formulieren.AddCheckBoxKolom(dgvInkoopFacturen, "Doorbelast", "Door", "Doorbelast", Program.ScriptaBreedte, "Is deze factuur al doorbelast?", false);
            Formulieren.AddTekstKolom(dgvInkoopFacturen, "TransactNummer", "Nr", "TransactNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            dgvInkoopFacturen.Width = tpInkoop.Width - 20;
            // The tab title counts the rows that have not yet been passed on. For example, 5 rows
            // of which 2 have Doorbelast set give "Inkoop(3)", since GetUpperBound(0) + 1 is the
            // array length. knZetKlaar turns salmon whenever any row exists, even when all have
            // been passed on.
            if (dtTransact.Rows.Count > 0)
            {
                DataRow[] drRows = dtTransact.Select("Doorbelast = false");
                tpInkoop.Text = "Inkoop(" + (drRows.GetUpperBound(0) + 1).ToString() + ")";
                knZetKlaar.BackColor = System.Drawing.Color.Salmon;
            }

            // The general colours are applied first and the Trn_Desc colours after them, so the
            // Trn_Desc colour wins for that cell.
            await Formulieren.VulKleurtjesAlgemeen(dgvInkoopFacturen);
            VulKleurtjesInkoopFacturen();
        }

        /// <summary>
        /// Colours each row's Trn_Desc cell light green when Doorbelast is set and salmon when it
        /// is not, so open purchase invoices stand out.
        /// </summary>
        private void VulKleurtjesInkoopFacturen()
        {
            for (int iCounter=0;iCounter< dgvInkoopFacturen.Rows.Count; iCounter++) { 
                if (Convert.ToBoolean(dgvInkoopFacturen.Rows[iCounter].Cells["Doorbelast"].Value))
                {
                    dgvInkoopFacturen.Rows[iCounter].Cells["Trn_Desc"].Style.BackColor = Color.LightGreen;
                }
                else
                {
                    dgvInkoopFacturen.Rows[iCounter].Cells["Trn_Desc"].Style.BackColor = Color.Salmon;
                }
            }
        }


        /// <summary>
        /// Builds a fixed sentence around the project code. For example, "P1" gives "Inzake project
        /// P1 brengen wij u in rekening:".
        /// </summary>
        private string ZoekFactuurLayout(string ProjCode)
        {
            string factuurLayOut = "Inzake project " + ProjCode + " brengen wij u in rekening:";
            return factuurLayOut;
        }

        /// <summary>
        /// Rebuilds the draft invoice table from the rows of dgvUren and writes the introduction
        /// into tbComment2, then shows the result through VulDGVConceptFactuur.
        /// </summary>
        private async void MaakFactuurTekst()
        {
            if (dtConceptFactuur.Columns.Count == 0)
            {
                dtConceptFactuur.Columns.Add(new DataColumn("Omschrijving", typeof(string)));
                dtConceptFactuur.Columns.Add(new DataColumn("Aantal", typeof(double)));
                dtConceptFactuur.Columns.Add(new DataColumn("Prijs", typeof(double)));
                dtConceptFactuur.Columns.Add(new DataColumn("Bedrag", typeof(double)));
                dtConceptFactuur.Columns.Add(new DataColumn("Medewerker", typeof(string)));
                dtConceptFactuur.Columns.Add(new DataColumn("Uursoort", typeof(int)));
                dtConceptFactuur.Columns.Add(new DataColumn("RowIndex", typeof(int)));
            }
            else
            {
                dtConceptFactuur.Clear();
            }

            // Counts the draft lines added so far. Each new line gets the next value, starting at
            // 1.
            int RowIndex = 0;
            // layout factuurplan
            string periodeDatum = mcbAdministratie.GetSelectedColumn("Jaar").ToString();
            // pubPeriode 1 to 12 picks a Dutch month name to put before the year from the combo
            // box. Any other value leaves only the year. For example, period 3 gives "Maart " plus
            // the year, which appears lowercased in the text.
            switch (pubPeriode)
            {
                case 1:
                    periodeDatum = "Januari " + periodeDatum;
                    break;
                case 2:
                    periodeDatum = "Februari " + periodeDatum;
                    break;
                case 3:
                    periodeDatum = "Maart " + periodeDatum;
                    break;
                case 4:
                    periodeDatum = "April " + periodeDatum;
                    break;
                case 5:
                    periodeDatum = "Mei " + periodeDatum;
                    break;
                case 6:
                    periodeDatum = "Juni " + periodeDatum;
                    break;
                case 7:
                    periodeDatum = "Juli " + periodeDatum;
                    break;
                case 8:
                    periodeDatum = "Augustus " + periodeDatum;
                    break;
                case 9:
                    periodeDatum = "September " + periodeDatum;
                    break;
                case 10:
                    periodeDatum = "Oktober " + periodeDatum;
                    break;
                case 11:
                    periodeDatum = "November " + periodeDatum;
                    break;
                case 12:
                    periodeDatum = "December " + periodeDatum;
                    break;
            }
            tbComment2.Text = "Inzake project " + pubProjectCode + " brengen wij over de periode " + periodeDatum.ToLower() + " de volgende werkzaamheden in rekening: ";
            // Takes the distinct UurSoortOmschrijving values from the grid's current view, so the
            // view's filter and sort apply. Each value becomes a "- " bullet line under the
            // introduction.
            DataTable dtLayout = ((DataTable)dgvUren.DataSource).DefaultView.ToTable(true, "UurSoortOmschrijving");
            for (int iCounter = 0; iCounter < dtLayout.Rows.Count; iCounter++)
            {
                tbComment2.Text += "\r\n- " + dtLayout.Rows[iCounter]["UurSoortOmschrijving"].ToString();
            }
            //einde factuurplan

            int dgvCounter = 0;
            double Kilometers = 0;
            double KilometerBedrag = 0;
            double KMTarief = 0;
            AantalKM = 0;
            AantalUren = 0;
            BedragUren = 0;
            BedragKM = 0;

            // Adds each hours row to the form's totals and to the draft line of its employee.
            for (dgvCounter = 0; dgvCounter < dgvUren.Rows.Count; dgvCounter++)
            {
                // Uren

                double UrenFacturen = Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["UurFactureren"].Value);
                double UurTarief = Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["UurTarief"].Value);
                // KMTarief is overwritten on every row. The kilometre amounts below use each row's
                // own rate.
                KMTarief = Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMTarief"].Value);
                AantalUren += UrenFacturen;
                BedragUren += UrenFacturen * UurTarief;
                int iUurSoort = Convert.ToInt32(dgvUren.Rows[dgvCounter].Cells["UurSoort"].Value);
                string Medewerker = dgvUren.Rows[dgvCounter].Cells["UurMedewerker"].Value.ToString();
                // Kilometers
                Kilometers += Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMAantal"].Value);
                AantalKM += Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMAantal"].Value);
                KilometerBedrag += Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMAantal"].Value) * KMTarief;
                BedragKM += Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMAantal"].Value) * Convert.ToDouble(dgvUren.Rows[dgvCounter].Cells["KMTarief"].Value);
                // Groups by employee code. A found row's RowIndex minus one is its position in the
                // table, which holds because rows are added in RowIndex order after a clear. For
                // example, RowIndex 1 is Rows[0]. Prijs keeps the first row's rate while Bedrag
                // adds each row's own rate times its hours, so Prijs need not equal Bedrag /
                // Aantal.
                DataRow[] foundrowsConceptFactuur = dtConceptFactuur.Select("Medewerker = '" + SqlTekst(Medewerker) + "'");
                if (foundrowsConceptFactuur.GetUpperBound(0) > -1)
                {
                    int RowIndexOpgegeven = Convert.ToInt32(foundrowsConceptFactuur[0]["RowIndex"]);
                    dtConceptFactuur.Rows[RowIndexOpgegeven - 1]["Aantal"] = (double)dtConceptFactuur.Rows[RowIndexOpgegeven - 1]["Aantal"] + UrenFacturen;
                    dtConceptFactuur.Rows[RowIndexOpgegeven - 1]["Bedrag"] = (double)dtConceptFactuur.Rows[RowIndexOpgegeven - 1]["Bedrag"] + UrenFacturen * UurTarief;
                }
                else
                {
                    //haal de naam van de medewerker op
                    DataTable dtMedewerker = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Employee where Emp_Nr = '" + SqlTekst(Medewerker) + "';", "", false);
                    // Falls back to the employee code when no Employee row matches.
                    string MedewerkerNaam = Medewerker;
                    if (dtMedewerker.Rows.Count > 0)
                    {
                        MedewerkerNaam = dtMedewerker.Rows[0]["Ad_Name"].ToString();
                    }
                    // A first row with zero hours creates no line. A later row for the same
                    // employee with hours then creates it.
                    if (UrenFacturen > 0)
                    {
                        RowIndex++;
                        // The fields are, in order: description, hours, rate, amount, employee
                        // code, Uursoort 0 and position.
                        dtConceptFactuur.Rows.Add(new object[] { MedewerkerNaam, UrenFacturen, UurTarief, UurTarief * UrenFacturen, Medewerker, 0, RowIndex });
                    }
                }

            }
            // The price is the average kilometre rate, KilometerBedrag / AantalKM. For example,
            // 100 km at 0.20 plus 50 km at 0.30 gives 35 / 150 ≈ 0.2333. The Kilometers > 0 test
            // keeps the divisor above zero, since AantalKM holds the same sum.
            if (Kilometers > 0 && !pubProjectKMsNietBerekenen)
            {
                // Kilometers
                RowIndex++;
                dtConceptFactuur.Rows.Add(new object[] { "Kilometers", Kilometers, KilometerBedrag / AantalKM, KilometerBedrag, "", 0, RowIndex });
            }

            VulDGVConceptFactuur();
        }

        
        /// <summary>
        /// Shows the sales invoices recorded for this project in pubAdm_Code, newest first, with a
        /// Bekijk button that opens the stored copy.
        /// </summary>
        private async void VulDGVAVFactuur()
        {
            dgvAVFactuur.Columns.Clear();
            dgvAVFactuur.AutoGenerateColumns = false;
            string sqlAVFacturen = "Select * from MA" + Program.VestigingString + "AVVerkoopFacturen where AVVerkoopAdmCode = '" + SqlTekst(pubAdm_Code) + "' " +
                "and AVVerkoopProjCode = '" + SqlTekst(pubProjectCode) + "' order by AVVerkoopDatum DESC ;";
            DataTable dtAVFactuur = await clMisaData.dtAlgemeenAsync(sqlAVFacturen, "", false);
            dgvAVFactuur.DataSource = dtAVFactuur;
            dgvAVFactuur.pubSQLDGV = sqlAVFacturen;
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopSubNr", "Debiteur", "AVVerkoopSubNr", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopProjCode", "Project", "AVVerkoopProjCode", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopComment1", "Omschrijving", "AVVerkoopComment1", 20, 0, "Omschrijving verkoopfactuur", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopFactuurNummer", "Nummer", "AVVerkoopFactuurNummer", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopDatum", "Datum", "AVVerkoopDatum", 10, -1, "Factuurdatum", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopTotaalExBTW", "Totaal", "AVVerkoopTotaalExBTW", 10, 2, "Totaalbedrag exclusief BTW", "R", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvAVFactuur, "AVVerkoopKopieFactuur", "Kopie", "AVVerkoopKopieFactuur", 10, 0, "Naam kopiefactuurbestand", "L", false, true, false, false, "");
            Formulieren.AddButtonKolom(dgvAVFactuur, "knKopie", "Bekijk", 5, "Bekijk kopie factuur");
            // DgvAVFactuur_CellContentClick is wired once, in InitializeComponent.
        }
        /// <summary>
        /// A click on a header cell gives row or column -1, so such clicks are ignored. Only the
        /// knKopie button column does anything.
        /// </summary>
        private async void DgvAVFactuur_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            string colName = dgvAVFactuur.Columns[e.ColumnIndex].Name;

            int Regelnummer = -1;
            Regelnummer = e.RowIndex;

            if (colName == "knKopie")
            {
                string KopieFactuurBestandsnaam = dgvAVFactuur.Rows[Regelnummer].Cells["AVVerkoopKopieFactuur"].Value.ToString();
                if (KopieFactuurBestandsnaam == "")
                {
                    ScriptaMessageBoxNew.Show("Er is geen verkoopfactuur vastgelegd, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint");
                    return;
                }
                // Reads the settings of the administration selected in the combo box, which can
                // differ from pubAdm_Code used to fill this grid. When no settings row is found,
                // nothing happens.
                DataTable dtAdministratie = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Administraties where AdminCode = '" + SqlTekst(mcbAdministratie.SelectedValue.ToString()) + "';", "", false);
                if (dtAdministratie.Rows.Count == 0)
                {
                    return;
                }
                string LocDocumenten = dtAdministratie.Rows[0]["LocatieKopieDocumenten"].ToString();
                if (LocDocumenten == "")
                {
                    ScriptaMessageBoxNew.Show("Leg de locatie van de kopie documenten nog vast bij de instellingen administratie", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint");
                    return;
                }
                // The stored document location is encrypted and is decrypted with
                // Program.EncryptionString. The file name is then joined to it with a backslash.
                LocDocumenten = Encryptie.Decrypt(LocDocumenten, true, Program.EncryptionString);
                string path = LocDocumenten + "\\" + KopieFactuurBestandsnaam;
                FileInfo file = new FileInfo(path);
                // When the file is missing, nothing happens and no message is shown. When it
                // exists, the path is handed to Process.Start.
                if (file.Exists)
                {
                    Process.Start(path);
                }
                return;

            }
        }

        /// <summary>
        /// Loads the invoice note history for the project, matching pubProjectCode against
        /// FactuurAantekeningProjectNummer, newest ID first. When cbFactuurAantekeningActief is
        /// checked, only active notes are shown.
        /// </summary>
        private async Task VulDgvFactuurAantekeningen()
        {
            dgvFactuurAantekeningen.Columns.Clear();
            string sqlTabel = "Select * from MA" + Program.VestigingString + "FactuurAantekeningHistorie where FactuurAantekeningProjectNummer = '" + SqlTekst(pubProjectCode) + "'";
            if (cbFactuurAantekeningActief.Checked)
            {
                sqlTabel += " and FactuurAantekeningActief = true ";
            }
            sqlTabel += " order by FactuurAantekeningID desc";
            DataTable dtFacturen = await clMisaData.dtAlgemeenAsync(sqlTabel, "", false);
            dgvFactuurAantekeningen.pubSQLDGV = sqlTabel;

            dgvFactuurAantekeningen.Columns.Clear();
            dgvFactuurAantekeningen.DataSource = dtFacturen;
            // Turning off AllowUserToAddRows stops the grid from showing an empty new-row line
            // under the notes.
            dgvFactuurAantekeningen.AllowUserToAddRows = false;

            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningPeriode", "Periode", "FactuurAantekeningPeriode", 5, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningProjectLeider", "ProjectLeider", "FactuurAantekeningProjectLeider", 5, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningAantekening", "Aantekening", "FactuurAantekeningAantekening", 30, 0, "", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvFactuurAantekeningen, "FactuurAantekeningGezien", "Gezien", "FactuurAantekeningGezien", 5, "FactuurAantekeningGezien", false);

            Formulieren.AddButtonKolom(dgvFactuurAantekeningen, "knOpties", "Opties", ScriptaUtil.Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningID", "ID", "FactuurAantekeningID", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLogDatum", "LogDatum", "FactuurAantekeningLogDatum", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLogComputer", "LogComputer", "FactuurAantekeningLogComputer", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLogGebruiker", "LogGebruiker", "FactuurAantekeningLogGebruiker", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLogAantekening", "LogAantekening", "FactuurAantekeningLogAantekening", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLogProgramVersion", "LogProgramVersion", "FactuurAantekeningLogProgramVersion", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvFactuurAantekeningen, "FactuurAantekeningLastChangeDate", "LastChangeDate", "FactuurAantekeningLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");

            await Formulieren.VulKleurtjesAlgemeen(dgvFactuurAantekeningen);
        }
    }
}
