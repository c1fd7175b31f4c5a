/*
 * Prepares AccountView data for import into Twinfield along three separate paths. The first
 * rewrites an XAF audit file line by line into a copy next to it whose name ends in "_Conv.XAF".
 * The second turns a CSV made from that audit file into supplier import files, one XLSX and one
 * semicolon CSV. The third logs into AccountView when the administration box is clicked, fills a
 * multi-column combo with administrations and only then enables the open-items button. That button
 * downloads the open items, logs out and writes one XLSX for the VEK journal and one for the INK
 * journal into the export location that the browse buttons set.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScriptaUtil;
using System.IO;


namespace BelvoBex.Twinfield
{
    /// <summary>
    /// Apart from its controls, the form keeps only the administration combo and the last
    /// downloaded open-items table; each handler reads its other inputs from the text boxes when it
    /// is clicked.
    /// </summary>
    public class FrmMisAVTwinfieldConversie : FrmBelvoBexBasis
    {
        public FrmMisAVTwinfieldConversie()
        {
            InitializeComponent();
        }


        /// <summary>
        /// A new dialog is created on each click, so FileName starts empty and a cancelled dialog
        /// changes nothing; a picked file also replaces the export location with that file's
        /// folder.
        /// </summary>
        private void knZoekBron_Click(object sender, EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.Filter = "Audit files (*.xaf)|*.xaf";
            odlg.Multiselect = false;
            odlg.ShowDialog();
            if (odlg.FileName != "")
            {
                tbBronBestand.Text = odlg.FileName;
                tbLocatieExport.Text = Formulieren.ExtractDirnaam(odlg.FileName);
            }
        }

        private void knConverteer_Click(object sender, EventArgs e)
        {
            // Drops the last four characters of the path, which assumes an extension such as
            // ".xaf", so "audit.xaf" becomes "audit_Conv.XAF" in the same folder.
            string Andere_bestandsnaam = tbBronBestand.Text.Substring(0, tbBronBestand.Text.Length - 4) + "_Conv.XAF";
            List<string> csvTest = new List<string>();
            // The whole file is held in the list before writing starts, so the reader is closed
            // before the output is created; each test runs on trimmed text, so a tag only counts
            // when it starts its own line.
            using (StreamReader sr = new StreamReader(tbBronBestand.Text))
            {
                while (sr.ReadLine() is string line)
                {
                    // Replaces every "3.2" in that root element line, not only in the namespace.
                    if (line.Trim().StartsWith("<auditfile xmlns"))
                        line = line.Replace("3.2", "3.1");
                    // In these ID lines "&" and "+" become underscores, whereas the supplier CSV
                    // path removes them.
                    if (line.Trim().StartsWith("<custSupID>"))
                        line = line.Replace("&", "_").Replace("+", "_");
                    // Lines that start with <bankIdCd> are dropped entirely rather than rewritten.
                    if (!line.Trim().StartsWith("<bankIdCd>"))
                        csvTest.Add(line);
                }
            }
            using (StreamWriter sw = new StreamWriter(Andere_bestandsnaam))
            {
                for (int i = 0; i < csvTest.Count; i++)
                {
                    sw.WriteLine(csvTest[i]);
                }
                sw.Close();
            }
            ScriptaMessageBoxNew.Show("Conversie XAF file klaar, weggeschreven als " + Andere_bestandsnaam, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
        }

        /// <summary>
        /// Clicking the administration box is the login step; if AVApplicatie returns false, the
        /// open-items button stays disabled, as the designer left it.
        /// </summary>
        private async void tbAdministratie_Click(object sender, EventArgs e)
        {
            if (!await ScriptaAV2018.clAVApplication.AVApplicatie())
            {
                ScriptaMessageBoxNew.Show("Aanmelden AccountView niet gelukt");
            }
            else
            {
                var AdmDt = await ScriptaAV2018.clAVApplication.AdministratieLijst();
                string[,] kolommenInMcb = {
                                            {"ADM_CODE", "CODE", "50"},
                                            {"ADM_DESC", "Omschrijving", "150" }};
                // MaakMcb adds a combo named "mcbAdmin" that shows and returns ADM_CODE; the field
                // is then pointed at that control by name, so the field is only usable after this
                // step.
                Formulieren.MaakMcb(this, tbAdministratie, AdmDt, "mcbAdmin", kolommenInMcb, "ADM_CODE", "ADM_CODE", ttScripta);
                mcbAdministraties = (Edneeis.Controls.MultiColumnComboBox)Controls["mcbAdmin"];
                knOpenstaandePosten.Enabled = true;
            }
        }

        private void McbAdministraties_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Placeholder that stays off the form until a successful login replaces it with the combo
        /// that MaakMcb adds.
        /// </summary>
        Edneeis.Controls.MultiColumnComboBox mcbAdministraties = new Edneeis.Controls.MultiColumnComboBox();

        /// <summary>
        /// Holds the open items from the latest download; each click overwrites it.
        /// </summary>
        DataTable dtOpenPosten = new DataTable();
        private async void knOpenstaandePosten_Click(object sender, EventArgs e)
        {
            if (mcbAdministraties.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies een administratie om de open posten van in te lezen");
            }
            else
            {
                // SelectedValue is the ADM_CODE column set as the value column when the combo was
                // built.
                string Adm_Code = mcbAdministraties.SelectedValue.ToString().Trim();

                ScriptaMessageBoxNew.Show("Gekozen administratie " + Adm_Code);

                dtOpenPosten = await ScriptaAV2018.clAVAdmin.AVKopieerOpenItems(Adm_Code, "");

                // Logout follows straight after the copy; the filtering and export below work only
                // on the local table.
                ScriptaAV2018.clAVApplication.AvLogout();

                // Only rows with a nonzero balance are kept; VEK rows go to the debtor file with
                // the debtor account and INK rows to the creditor file with the creditor account.
                var dtOpenDebiteurenPosten = dtOpenPosten.Select("ITEM_BAL <> 0 and DJ_CODE = 'VEK'");
                var dtOpenCrediteurenPosten = dtOpenPosten.Select("ITEM_BAL <> 0 and DJ_CODE = 'INK'");
                ExportOpenPosten(dtOpenDebiteurenPosten, tbDebiteurenVerzamelrekening.Text, Adm_Code + "_DEB.XLSX");
                ExportOpenPosten(dtOpenCrediteurenPosten, tbCrediteurenVerzamel.Text, Adm_Code + "_CRED.XLSX");
             }
        }

        /// <summary>
        /// Writes one row per open item plus a closing row; HoofdRekening fills the "Hoofdrekening
        /// debiteuren" column in both the debtor and creditor files. An empty array has upper bound
        /// -1, so only a message is shown and no file is written.
        /// </summary>
        private void ExportOpenPosten(DataRow[] OpenPosten, string HoofdRekening,string Bestandsnaam)
        {
            if (OpenPosten.GetUpperBound(0) == -1)
            {
                ScriptaMessageBoxNew.Show("Er zijn geen openstaande posten in deze categorie\r\n" + Bestandsnaam, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
            }
            else
            {
                DataTable dtOut = new DataTable();
                dtOut.Columns.Add("DagboekCode", typeof(string));
                dtOut.Columns.Add("Valuta", typeof(string));
                dtOut.Columns.Add("Factuurdatum", typeof(string));
                dtOut.Columns.Add("Periode", typeof(string));
                dtOut.Columns.Add("Hoofdrekening debiteuren", typeof(string));
                dtOut.Columns.Add("Debiteurencode", typeof(string));
                dtOut.Columns.Add("Openst.bedrag", typeof(string));
                dtOut.Columns.Add("Debit/Credit", typeof(string));
                dtOut.Columns.Add("Omschrijving", typeof(string));
                dtOut.Columns.Add("FactuurNummer", typeof(string));
                dtOut.Columns.Add("Vrije tekst 1", typeof(string));
                dtOut.Columns.Add("Vrije tekst 2", typeof(string));
                dtOut.Columns.Add("Vrije tekst 3", typeof(string));
                double WaardeNietConverteerd = 0;
                for (int i = 0; i <= OpenPosten.GetUpperBound(0); i++)
                {
                    DataRow drNieuw = dtOut.NewRow();
                    drNieuw["DagboekCode"] = "CONV";
                    drNieuw["Valuta"] = "EUR";
                    DateTime datum = Convert.ToDateTime(OpenPosten[i]["TRN_DATE"]);
                    // The DataRow indexer matches "FactuurDatum" to the "Factuurdatum" column
                    // because column lookup falls back to a case-insensitive match.
                    drNieuw["FactuurDatum"] = datum.ToString("dd-MM-yyyy");
                    // Month is not padded, so month 3 gives "year/3".
                    drNieuw["Periode"] = datum.Year.ToString() + "/" + datum.Month.ToString();
                    drNieuw["Hoofdrekening debiteuren"] = HoofdRekening;
                    drNieuw["Debiteurencode"] = OpenPosten[i]["SUB_NR"].ToString();
                    double bedrag = Convert.ToDouble(OpenPosten[i]["ITEM_BAL"]);
                    WaardeNietConverteerd += bedrag;
                    // The sign becomes the Debit/Credit word and only the magnitude is written,
                    // formatted N2 in the current culture; -1234.5 gives "1,234.50" and "credit"
                    // under en-US.
                    drNieuw["Openst.bedrag"] = Math.Abs(bedrag).ToString("N2");
                    drNieuw["Debit/Credit"] = bedrag > 0 ? "debit" : "credit";
                    drNieuw["Omschrijving"] = OpenPosten[i]["TRN_DESC"].ToString();
                    drNieuw["FactuurNummer"] = OpenPosten[i]["INV_NR"].ToString();

                    dtOut.Rows.Add(drNieuw);
                }
                // Voeg extra rij toe om verschil tussen openstaande posten en totaal van alle items door Twinfield te laten rekenen
                DataRow drNieuwTeller = dtOut.NewRow();
                drNieuwTeller["DagboekCode"] = "CONV";
                drNieuwTeller["Valuta"] = "EUR";
                DateTime datumToday = DateTime.Today;
                drNieuwTeller["FactuurDatum"] = datumToday.ToString("dd-MM-yyyy");
                drNieuwTeller["Periode"] = datumToday.Year.ToString() + "/" + datumToday.Month.ToString();
                drNieuwTeller["Hoofdrekening debiteuren"] = HoofdRekening;
                // The word is chosen opposite to the item rows so this row offsets their total:
                // items +100 and -30 sum to 70 and give "70.00 credit"; a sum of -20 gives "20.00
                // debit"; a sum of exactly zero gives "0.00 credit".
                drNieuwTeller["Openst.bedrag"] = Math.Abs(WaardeNietConverteerd).ToString("N2");
                drNieuwTeller["Debit/Credit"] = WaardeNietConverteerd < 0 ? "debit" : "credit";
                drNieuwTeller["Omschrijving"] = "Conversie AccountView";

                dtOut.Rows.Add(drNieuwTeller);
                ExcelXLSXDataWriter clX = new ExcelXLSXDataWriter();
                // No separator is inserted between the location text and the file name, so the
                // location must already end with one.
                clX.ExcelWrite(dtOut, tbLocatieExport.Text.Trim() + Bestandsnaam, true, true);

                ScriptaMessageBoxNew.Show("Bestand " + Bestandsnaam + " weggeschreven");
            }
        }

        private void knCrediteurCSV_Click(object sender, EventArgs e)
        {
            // Both output names are built by replacing "XAF" (case-sensitive) with "CONV"; without
            // "XAF" in the path, the CSV output name would equal the source path.
            if (tbCrediteurenCSVSource.Text.IndexOf("XAF") == -1)
            {
                ScriptaMessageBoxNew.Show("Het crediteuren bestand gemaakt van de auditfile XAF moet XAF in de bestandsnaam hebben, bewerking afgebroken. ");
            }
            else
            {
                // XLSX Kolomnamen volgens import uitleg bestand
                var Kolommen = new List<string>(){"code","naam","standaardadres","adrestype","tav","addressline1",
                        "addressline2","postcode","plaats","land","telefoon","fax","btwnummer","KvKnummer",
                        "emailadres","standaardbank","bankID","begunstigde","rekeningnummer","IBAN","Banknaam",
                        "BICcode","NationalebankID","postcodebank","bankplaats","Bankadresstaat","bankland","bankadresn",
                        "bankadresnummer","vervaldagen","betalen","betaalcode","leveranciersnummer","betaalmiddelen","Verstuurmethode",
                        "Emailadres2","Betaalkorting","BetaalkortingPercentage","BlockedPercentage","BlockedIncludeVAT","blockedbank","ICPlandcode"};
                // Every column is a string column, in list order; fields a row does not set stay
                // empty.
                DataTable dt = new DataTable();
                for (int i = 0; i < Kolommen.Count; i++)
                {
                    dt.Columns.Add(Kolommen[i], typeof(string));
                }
                DataTable dtCRED = new DataTable();
                // The column names read below, with their ns0: prefix, come from the header row of
                // that CSV.
                ScriptaUtil.Excel.ImportCSVtoDt(tbCrediteurenCSVSource.Text, ref dtCRED);
                for (int i = 0; i < dtCRED.Rows.Count; i++)
                {
                    // Only rows whose custSupTp is "S" become suppliers; all other rows are
                    // skipped.
                    if (dtCRED.Rows[i]["ns0:custSupTp"].ToString() == "S")
                    {
                        DataRow drCred = dt.NewRow();
                        drCred["code"] = dtCRED.Rows[i]["ns0:custSupID"].ToString().Replace("&", "").Replace("+","");
                        drCred["naam"] = dtCRED.Rows[i]["ns0:custSupName"].ToString();
                        drCred["standaardadres"] = "true";
                        drCred["adrestype"] = "invoice";
                        // These copy raw cell objects, so DBNull cells stay empty in the output.
                        drCred["tav"] = dtCRED.Rows[i]["ns0:contact"];
                        drCred["addressline1"] = dtCRED.Rows[i]["ns0:streetname"];
                        drCred["postcode"] = dtCRED.Rows[i]["ns0:postalCode"];
                        drCred["plaats"] = dtCRED.Rows[i]["ns0:city"];
                        drCred["land"] = "NL";
                        drCred["telefoon"] = dtCRED.Rows[i]["ns0:telephone"];
                        drCred["emailadres"] = dtCRED.Rows[i]["ns0:eMail"];

                        string IBAN = dtCRED.Rows[i]["ns0:bankAccNr"].ToString();
                        // Bank columns are filled only for values longer than nine characters: an
                        // 18-character value gives its last nine characters as rekeningnummer and
                        // its first two as bankland. Shorter values leave every bank column empty.
                        if (IBAN.Length > 9)
                        {
                            drCred["rekeningnummer"] = IBAN.Substring(IBAN.Length - 9);
                            drCred["IBAN"] = IBAN;
                            drCred["begunstigde"] = dtCRED.Rows[i]["ns0:custSupName"].ToString();
                            drCred["standaardbank"] = "true";
                            drCred["bankland"] = IBAN.Substring(0, 2);
                            drCred["blockedbank"] = "false";
                            // "BankID" here and "ICPLandcode" below resolve case-insensitively to
                            // the "bankID" and "ICPlandcode" columns.
                            drCred["BankID"] = "1";
                        }

                        drCred["vervaldagen"] = "30";
                        drCred["betalen"] = "false";
                        drCred["Verstuurmethode"] = "ToFileManager";
                        drCred["ICPLandcode"] = "NL";
                        dt.Rows.Add(drCred);

                    }
                }
                // Every "XAF" in the full path is replaced, folders included; the XLSX gets its
                // extension changed, while the CSV keeps the source's, so "cred_XAF.csv" gives
                // "cred_CONV.XLSX" and "cred_CONV.csv".
                string ExportCred = Path.ChangeExtension(tbCrediteurenCSVSource.Text.Replace("XAF", "CONV"), ".XLSX");
                Excel.exportToExcel(dt, ExportCred, true);
                ScriptaMessageBoxNew.Show("Open " + ExportCred + " en wijzig kolomnaam emailadres2 in emailadres alvorens in te lezen in Twinfield");
                string ExportCRED_CSV = tbCrediteurenCSVSource.Text.Replace("XAF", "CONV");
                Excel.ExportdtNaarCSV(ExportCRED_CSV, dt, true, ';');
                // Rereads the CSV just written and rewrites it in place, so the XLSX keeps the
                // Emailadres2 header that the message asks the user to rename.
                List<string> csvTest = new List<string>();
                using (StreamReader sr = new StreamReader(ExportCRED_CSV))
                {
                    while (sr.ReadLine() is string line)
                    {
                        // Only the first line read, the header, is edited; the lowercase
                        // "emailadres" column is left alone because Replace is case-sensitive.
                        if (csvTest.Count == 0)
                        {
                            line = line.Replace("Emailadres2", "Emailadres");
                        }
                        csvTest.Add(line);
                    }
                }
                using (StreamWriter sw = new StreamWriter(ExportCRED_CSV))
                {
                    for (int i = 0; i < csvTest.Count; i++)
                    {
                        sw.WriteLine(csvTest[i]);
                    }
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Same flow as the audit-file browse button, and it likewise replaces the export location
        /// with the chosen file's folder.
        /// </summary>
        private void knBladerCSV_Click(object sender, EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.Filter = "CSV bestanden (*.csv)|*.csv";
            odlg.Multiselect = false;
            odlg.ShowDialog();
            if (odlg.FileName != "")
            {
                tbCrediteurenCSVSource.Text = odlg.FileName;
                tbLocatieExport.Text = Formulieren.ExtractDirnaam(odlg.FileName);
            }

        }

        #region component design bepalingen

        /// <summary>
        /// Container that Dispose releases; the fields below are the designer's controls that the
        /// handlers read.
        /// </summary>
        private System.ComponentModel.IContainer components;
        ScriptaUtil.ScriptaTextBox tbBronBestand;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaButton knZoekBron;
        private ScriptaUtil.ScriptaButton knConverteer;
        private ScriptaUtil.ScriptaButton knOpenstaandePosten;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        ScriptaUtil.ScriptaTextBox tbDebiteurenVerzamelrekening;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        ScriptaUtil.ScriptaTextBox tbAdministratie;
        ScriptaUtil.ScriptaTextBox tbCrediteurenVerzamel;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        ScriptaUtil.ScriptaTextBox tbLocatieExport;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaButton knCrediteurCSV;
        ScriptaUtil.ScriptaTextBox tbCrediteurenCSVSource;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaButton knBladerCSV;



        /// <summary>
        /// Releases the container only on an explicit dispose, then always calls the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the controls, sets the default accounts 1301 and 1540, starts the open-items
        /// button disabled and wires the Click events of the five buttons and the administration
        /// box to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbCrediteurenVerzamel = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbAdministratie = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbDebiteurenVerzamelrekening = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.knOpenstaandePosten = new ScriptaUtil.ScriptaButton();
            this.knConverteer = new ScriptaUtil.ScriptaButton();
            this.knZoekBron = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbBronBestand = new ScriptaUtil.ScriptaTextBox();
            this.tbLocatieExport = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.knCrediteurCSV = new ScriptaUtil.ScriptaButton();
            this.tbCrediteurenCSVSource = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.knBladerCSV = new ScriptaUtil.ScriptaButton();
            this.SuspendLayout();
            // 
            // tbCrediteurenVerzamel
            // 
            this.tbCrediteurenVerzamel.ContextHelpID = "tbDebiteurenVerzamelrekening";
            this.tbCrediteurenVerzamel.Location = new System.Drawing.Point(226, 207);
            this.tbCrediteurenVerzamel.Margin = new System.Windows.Forms.Padding(2);
            this.tbCrediteurenVerzamel.Name = "tbCrediteurenVerzamel";
            this.tbCrediteurenVerzamel.ScriptaAnalyeseerVeld = true;
            this.tbCrediteurenVerzamel.ScriptaAutoTextVeld = true;
            this.tbCrediteurenVerzamel.ScriptaDatumTijdVeld = false;
            this.tbCrediteurenVerzamel.ScriptaDatumVeld = false;
            this.tbCrediteurenVerzamel.ScriptaDbType = null;
            this.tbCrediteurenVerzamel.ScriptaDoubleVeld = false;
            this.tbCrediteurenVerzamel.ScriptaHelpNummer = 0;
            this.tbCrediteurenVerzamel.ScriptaTextDUT = null;
            this.tbCrediteurenVerzamel.ScriptaTextENG = null;
            this.tbCrediteurenVerzamel.ScriptaTextGER = null;
            this.tbCrediteurenVerzamel.ScriptaTijdVeld = false;
            this.tbCrediteurenVerzamel.ScriptaToolTipENG = null;
            this.tbCrediteurenVerzamel.ScriptaVeld = false;
            this.tbCrediteurenVerzamel.Size = new System.Drawing.Size(76, 20);
            this.tbCrediteurenVerzamel.TabIndex = 10;
            this.tbCrediteurenVerzamel.Text = "1540";
            this.tbCrediteurenVerzamel.TextOld = null;
            this.ttScripta.SetToolTip(this.tbCrediteurenVerzamel, "Crediteuren verzamelrekening");
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel4.Location = new System.Drawing.Point(225, 184);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(61, 13);
            this.scriptaLabel4.TabIndex = 9;
            this.scriptaLabel4.Text = "Crediteuren";
            // 
            // tbAdministratie
            // 
            this.tbAdministratie.ContextHelpID = "tbAdministratie";
            this.tbAdministratie.Location = new System.Drawing.Point(39, 207);
            this.tbAdministratie.Margin = new System.Windows.Forms.Padding(2);
            this.tbAdministratie.Name = "tbAdministratie";
            this.tbAdministratie.ScriptaAnalyeseerVeld = true;
            this.tbAdministratie.ScriptaAutoTextVeld = true;
            this.tbAdministratie.ScriptaDatumTijdVeld = false;
            this.tbAdministratie.ScriptaDatumVeld = false;
            this.tbAdministratie.ScriptaDbType = null;
            this.tbAdministratie.ScriptaDoubleVeld = false;
            this.tbAdministratie.ScriptaHelpNummer = 0;
            this.tbAdministratie.ScriptaTextDUT = null;
            this.tbAdministratie.ScriptaTextENG = null;
            this.tbAdministratie.ScriptaTextGER = null;
            this.tbAdministratie.ScriptaTijdVeld = false;
            this.tbAdministratie.ScriptaToolTipENG = null;
            this.tbAdministratie.ScriptaVeld = false;
            this.tbAdministratie.Size = new System.Drawing.Size(76, 20);
            this.tbAdministratie.TabIndex = 8;
            this.tbAdministratie.TextOld = null;
            this.ttScripta.SetToolTip(this.tbAdministratie, "Klik om verbinding met AccountView te leggen, kies daarna een administratie");
            this.tbAdministratie.Click += new System.EventHandler(this.tbAdministratie_Click);
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(37, 184);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(66, 13);
            this.scriptaLabel3.TabIndex = 7;
            this.scriptaLabel3.Text = "Administratie";
            // 
            // tbDebiteurenVerzamelrekening
            // 
            this.tbDebiteurenVerzamelrekening.ContextHelpID = "tbDebiteurenVerzamelrekening";
            this.tbDebiteurenVerzamelrekening.Location = new System.Drawing.Point(135, 207);
            this.tbDebiteurenVerzamelrekening.Margin = new System.Windows.Forms.Padding(2);
            this.tbDebiteurenVerzamelrekening.Name = "tbDebiteurenVerzamelrekening";
            this.tbDebiteurenVerzamelrekening.ScriptaAnalyeseerVeld = true;
            this.tbDebiteurenVerzamelrekening.ScriptaAutoTextVeld = true;
            this.tbDebiteurenVerzamelrekening.ScriptaDatumTijdVeld = false;
            this.tbDebiteurenVerzamelrekening.ScriptaDatumVeld = false;
            this.tbDebiteurenVerzamelrekening.ScriptaDbType = null;
            this.tbDebiteurenVerzamelrekening.ScriptaDoubleVeld = false;
            this.tbDebiteurenVerzamelrekening.ScriptaHelpNummer = 0;
            this.tbDebiteurenVerzamelrekening.ScriptaTextDUT = null;
            this.tbDebiteurenVerzamelrekening.ScriptaTextENG = null;
            this.tbDebiteurenVerzamelrekening.ScriptaTextGER = null;
            this.tbDebiteurenVerzamelrekening.ScriptaTijdVeld = false;
            this.tbDebiteurenVerzamelrekening.ScriptaToolTipENG = null;
            this.tbDebiteurenVerzamelrekening.ScriptaVeld = false;
            this.tbDebiteurenVerzamelrekening.Size = new System.Drawing.Size(76, 20);
            this.tbDebiteurenVerzamelrekening.TabIndex = 6;
            this.tbDebiteurenVerzamelrekening.Text = "1301";
            this.tbDebiteurenVerzamelrekening.TextOld = null;
            this.ttScripta.SetToolTip(this.tbDebiteurenVerzamelrekening, "Debiteuren verzamelrekening");
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(134, 184);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(59, 13);
            this.scriptaLabel2.TabIndex = 5;
            this.scriptaLabel2.Text = "Debiteuren";
            // 
            // knOpenstaandePosten
            // 
            this.knOpenstaandePosten.ContextHelpID = "FrmBelvoBexBasis.knOpenstaandePosten";
            this.knOpenstaandePosten.Enabled = false;
            this.knOpenstaandePosten.Location = new System.Drawing.Point(34, 263);
            this.knOpenstaandePosten.Margin = new System.Windows.Forms.Padding(2);
            this.knOpenstaandePosten.Name = "knOpenstaandePosten";
            this.knOpenstaandePosten.pubBijbehorendeTextBox = null;
            this.knOpenstaandePosten.ScriptaTextDUT = null;
            this.knOpenstaandePosten.ScriptaTextENG = null;
            this.knOpenstaandePosten.ScriptaTextGER = null;
            this.knOpenstaandePosten.ScriptaToolTipENG = null;
            this.knOpenstaandePosten.ScriptaVeld = false;
            this.knOpenstaandePosten.Size = new System.Drawing.Size(176, 19);
            this.knOpenstaandePosten.TabIndex = 4;
            this.knOpenstaandePosten.Text = "Openstaande posten";
            this.ttScripta.SetToolTip(this.knOpenstaandePosten, "Maak XLSX bestanden voor import in Twinfield");
            this.knOpenstaandePosten.UseVisualStyleBackColor = true;
            this.knOpenstaandePosten.Click += new System.EventHandler(this.knOpenstaandePosten_Click);
            // 
            // knConverteer
            // 
            this.knConverteer.ContextHelpID = "FrmBelvoBexBasis.knConverteer";
            this.knConverteer.Location = new System.Drawing.Point(390, 73);
            this.knConverteer.Margin = new System.Windows.Forms.Padding(2);
            this.knConverteer.Name = "knConverteer";
            this.knConverteer.pubBijbehorendeTextBox = null;
            this.knConverteer.ScriptaTextDUT = null;
            this.knConverteer.ScriptaTextENG = null;
            this.knConverteer.ScriptaTextGER = null;
            this.knConverteer.ScriptaToolTipENG = null;
            this.knConverteer.ScriptaVeld = false;
            this.knConverteer.Size = new System.Drawing.Size(175, 24);
            this.knConverteer.TabIndex = 3;
            this.knConverteer.Text = "Converteer XAF";
            this.ttScripta.SetToolTip(this.knConverteer, "Maak conversiebestand Auditfile");
            this.knConverteer.UseVisualStyleBackColor = true;
            this.knConverteer.Click += new System.EventHandler(this.knConverteer_Click);
            // 
            // knZoekBron
            // 
            this.knZoekBron.ContextHelpID = "FrmBelvoBexBasis.knZoekBron";
            this.knZoekBron.Location = new System.Drawing.Point(509, 40);
            this.knZoekBron.Margin = new System.Windows.Forms.Padding(2);
            this.knZoekBron.Name = "knZoekBron";
            this.knZoekBron.pubBijbehorendeTextBox = null;
            this.knZoekBron.ScriptaTextDUT = null;
            this.knZoekBron.ScriptaTextENG = null;
            this.knZoekBron.ScriptaTextGER = null;
            this.knZoekBron.ScriptaToolTipENG = null;
            this.knZoekBron.ScriptaVeld = false;
            this.knZoekBron.Size = new System.Drawing.Size(56, 19);
            this.knZoekBron.TabIndex = 2;
            this.knZoekBron.Text = "Blader";
            this.knZoekBron.UseVisualStyleBackColor = true;
            this.knZoekBron.Click += new System.EventHandler(this.knZoekBron_Click);
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(30, 24);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(107, 13);
            this.scriptaLabel1.TabIndex = 1;
            this.scriptaLabel1.Text = "Auditfile Bronbestand";
            // 
            // tbBronBestand
            // 
            this.tbBronBestand.ContextHelpID = "tbBronBestand";
            this.tbBronBestand.Location = new System.Drawing.Point(32, 41);
            this.tbBronBestand.Margin = new System.Windows.Forms.Padding(2);
            this.tbBronBestand.Name = "tbBronBestand";
            this.tbBronBestand.ScriptaAnalyeseerVeld = true;
            this.tbBronBestand.ScriptaAutoTextVeld = true;
            this.tbBronBestand.ScriptaDatumTijdVeld = false;
            this.tbBronBestand.ScriptaDatumVeld = false;
            this.tbBronBestand.ScriptaDbType = null;
            this.tbBronBestand.ScriptaDoubleVeld = false;
            this.tbBronBestand.ScriptaHelpNummer = 0;
            this.tbBronBestand.ScriptaTextDUT = null;
            this.tbBronBestand.ScriptaTextENG = null;
            this.tbBronBestand.ScriptaTextGER = null;
            this.tbBronBestand.ScriptaTijdVeld = false;
            this.tbBronBestand.ScriptaToolTipENG = null;
            this.tbBronBestand.ScriptaVeld = false;
            this.tbBronBestand.Size = new System.Drawing.Size(465, 20);
            this.tbBronBestand.TabIndex = 0;
            this.tbBronBestand.TextOld = null;
            // 
            // tbLocatieExport
            // 
            this.tbLocatieExport.ContextHelpID = "tbDebiteurenVerzamelrekening";
            this.tbLocatieExport.Location = new System.Drawing.Point(312, 207);
            this.tbLocatieExport.Margin = new System.Windows.Forms.Padding(2);
            this.tbLocatieExport.Name = "tbLocatieExport";
            this.tbLocatieExport.ScriptaAnalyeseerVeld = true;
            this.tbLocatieExport.ScriptaAutoTextVeld = true;
            this.tbLocatieExport.ScriptaDatumTijdVeld = false;
            this.tbLocatieExport.ScriptaDatumVeld = false;
            this.tbLocatieExport.ScriptaDbType = null;
            this.tbLocatieExport.ScriptaDoubleVeld = false;
            this.tbLocatieExport.ScriptaHelpNummer = 0;
            this.tbLocatieExport.ScriptaTextDUT = null;
            this.tbLocatieExport.ScriptaTextENG = null;
            this.tbLocatieExport.ScriptaTextGER = null;
            this.tbLocatieExport.ScriptaTijdVeld = false;
            this.tbLocatieExport.ScriptaToolTipENG = null;
            this.tbLocatieExport.ScriptaVeld = false;
            this.tbLocatieExport.Size = new System.Drawing.Size(253, 20);
            this.tbLocatieExport.TabIndex = 12;
            this.tbLocatieExport.TextOld = null;
            this.ttScripta.SetToolTip(this.tbLocatieExport, "Crediteuren verzamelrekening");
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel5.Location = new System.Drawing.Point(311, 184);
            this.scriptaLabel5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(42, 13);
            this.scriptaLabel5.TabIndex = 11;
            this.scriptaLabel5.Text = "Locatie";
            // 
            // knCrediteurCSV
            // 
            this.knCrediteurCSV.ContextHelpID = "FrmBelvoBexBasis.knCrediteurCSV";
            this.knCrediteurCSV.Location = new System.Drawing.Point(391, 102);
            this.knCrediteurCSV.Name = "knCrediteurCSV";
            this.knCrediteurCSV.pubBijbehorendeTextBox = null;
            this.knCrediteurCSV.ScriptaTextDUT = null;
            this.knCrediteurCSV.ScriptaTextENG = null;
            this.knCrediteurCSV.ScriptaTextGER = null;
            this.knCrediteurCSV.ScriptaToolTipENG = null;
            this.knCrediteurCSV.ScriptaVeld = false;
            this.knCrediteurCSV.Size = new System.Drawing.Size(174, 23);
            this.knCrediteurCSV.TabIndex = 13;
            this.knCrediteurCSV.Text = "Crediteur CSV";
            this.ttScripta.SetToolTip(this.knCrediteurCSV, "Maak CSV bestand met Crediteuren");
            this.knCrediteurCSV.UseVisualStyleBackColor = true;
            this.knCrediteurCSV.Click += new System.EventHandler(this.knCrediteurCSV_Click);
            // 
            // tbCrediteurenCSVSource
            // 
            this.tbCrediteurenCSVSource.ContextHelpID = "tbCrediteurenCSVSource";
            this.tbCrediteurenCSVSource.Location = new System.Drawing.Point(32, 105);
            this.tbCrediteurenCSVSource.Name = "tbCrediteurenCSVSource";
            this.tbCrediteurenCSVSource.ScriptaAnalyeseerVeld = true;
            this.tbCrediteurenCSVSource.ScriptaAutoTextVeld = true;
            this.tbCrediteurenCSVSource.ScriptaDatumTijdVeld = false;
            this.tbCrediteurenCSVSource.ScriptaDatumVeld = false;
            this.tbCrediteurenCSVSource.ScriptaDbType = null;
            this.tbCrediteurenCSVSource.ScriptaDoubleVeld = false;
            this.tbCrediteurenCSVSource.ScriptaHelpNummer = 0;
            this.tbCrediteurenCSVSource.ScriptaTextDUT = null;
            this.tbCrediteurenCSVSource.ScriptaTextENG = null;
            this.tbCrediteurenCSVSource.ScriptaTextGER = null;
            this.tbCrediteurenCSVSource.ScriptaTijdVeld = false;
            this.tbCrediteurenCSVSource.ScriptaToolTipENG = null;
            this.tbCrediteurenCSVSource.ScriptaVeld = false;
            this.tbCrediteurenCSVSource.Size = new System.Drawing.Size(298, 20);
            this.tbCrediteurenCSVSource.TabIndex = 14;
            this.tbCrediteurenCSVSource.TextOld = null;
            this.ttScripta.SetToolTip(this.tbCrediteurenCSVSource, "CSV bestand door Calc gemaakt van XAF bestand");
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel6";
            this.scriptaLabel6.Location = new System.Drawing.Point(36, 89);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(147, 13);
            this.scriptaLabel6.TabIndex = 15;
            this.scriptaLabel6.Text = "CSV Crediteuren bronbestand";
            // 
            // knBladerCSV
            // 
            this.knBladerCSV.ContextHelpID = "FrmBelvoBexBasis.knBladerCSV";
            this.knBladerCSV.Location = new System.Drawing.Point(336, 102);
            this.knBladerCSV.Name = "knBladerCSV";
            this.knBladerCSV.pubBijbehorendeTextBox = null;
            this.knBladerCSV.ScriptaTextDUT = null;
            this.knBladerCSV.ScriptaTextENG = null;
            this.knBladerCSV.ScriptaTextGER = null;
            this.knBladerCSV.ScriptaToolTipENG = null;
            this.knBladerCSV.ScriptaVeld = false;
            this.knBladerCSV.Size = new System.Drawing.Size(49, 23);
            this.knBladerCSV.TabIndex = 16;
            this.knBladerCSV.Text = "Blader";
            this.knBladerCSV.UseVisualStyleBackColor = true;
            this.knBladerCSV.Click += new System.EventHandler(this.knBladerCSV_Click);
            // 
            // FrmMisAVTwinfieldConversie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 366);
            this.Controls.Add(this.knBladerCSV);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbCrediteurenCSVSource);
            this.Controls.Add(this.knCrediteurCSV);
            this.Controls.Add(this.tbLocatieExport);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbCrediteurenVerzamel);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbAdministratie);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbDebiteurenVerzamelrekening);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.knOpenstaandePosten);
            this.Controls.Add(this.knConverteer);
            this.Controls.Add(this.knZoekBron);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.tbBronBestand);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmMisAVTwinfieldConversie";
            this.Text = "FrmMisAVTwinfieldConversie";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
    #endregion
