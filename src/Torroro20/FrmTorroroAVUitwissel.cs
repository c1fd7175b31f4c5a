/*
 * Moves data in both directions between the local MySQL tables of the registration system and an
 * external accounting package, from button handlers on one form. Outbound, knAVConcepten_Click
 * first sends pending debtors. It then builds renewal (step 7) and new-registration (step 0)
 * invoices, collective ones before per-registrant ones, and each step hands a header and a detail
 * DataTable to SchrijfNaarAV. SchrijfNaarAV marks accepted registrants through UpdateRegistrant,
 * which clears MaakConcept so later steps and later runs skip them. Collective steps also render a
 * PDF attachment per invoice and keep their state in two static DataTables. Inbound, handlers copy
 * debtors and open items into local tables, and AVVerwerkOpenItemsImport matches imported open
 * items to stored invoices.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using System.Globalization;
using ScriptaAV2018;
using Edneeis.Controls;


namespace BelvoBex.Torroro20
{
    public partial class FrmTorroroAVUitwissel : FrmTorroroBasis
    {
        /// <summary>
        /// Folder where the collective steps write PDF attachments, always ending in a backslash.
        /// ZoekDocumentDirectory fills it through its ref parameter at the start of each collective
        /// step and in knTestBijlage_Click.
        /// </summary>
        string DocumentenDirectory;
        /// <summary>
        /// SchrijfNaarAV loops over every collective header, but dtVerzamelFacturenRegistranten
        /// already holds the registrants of all collective invoices in the run. Each accepted
        /// collective header updates only the registrants of its own order. This flag records that
        /// at least one collective header succeeded in the current click on knAVConcepten.
        /// </summary>
        bool VerzamelFactuurRegistrantenUpdated;// voorkomt dat Factuurregistraties twee keer worden toegevoegd
        /// <summary>
        /// This instance is only a placeholder until the Load handler replaces it with the control
        /// the helper adds to the form. Every handler reads the administration code from its
        /// SelectedValue and the collective account from its AVAdmVerzamel column, so they all
        /// depend on Load having finished first.
        /// </summary>
        MultiColumnComboBox mcbTorroroAVAdministraties = new MultiColumnComboBox();


        public FrmTorroroAVUitwissel()
        {
            // Builds only the designer controls. The administration combo box is added later in
            // the Load handler, because an awaited helper creates it.
            InitializeComponent();

        }

        /// <summary>
        /// Creates the administration combo box and picks its first entry in three tiers: the
        /// non-empty value the helper returns, else the number already in tbHuidigeAdministratie,
        /// else the first entry in the list.
        /// </summary>
        private async void FrmTorroroAVUitwissel_Load(object sender, EventArgs e)
        {

            //Haal het Acronym op van de AccountView administratie die op deze locatie gekoppeld is
            // voeg de combobox toe voor de ondersteunde vestigingen
            string huidigeadministratie = await clMisaMCB.mcbTorroroAVAdministratiesCreate(this, tbHuidigeAdministratie, ttScripta, true, "mcbTorroroAVAdministraties");
            // Looks up the new control by the same name that was passed to the helper.
            mcbTorroroAVAdministraties = (MultiColumnComboBox)Controls["mcbTorroroAVAdministraties"];

            // The reset happens before the handler is attached, so it does not change
            // tbHuidigeAdministratie. Only the selection made below reaches the handler.
            mcbTorroroAVAdministraties.SelectedIndex = -1; // dit geeft met selectedIndexChanged een event
            // From here on, every selection change copies the selected value into
            // tbHuidigeAdministratie, so the text box always shows the active administration.
            mcbTorroroAVAdministraties.SelectedIndexChanged += mcbTorroroAVAdministraties_SelectedIndexChanged;
            // Zet mcbTorroroAVAdministraties op de door de gebruiker gekozen administratie
            if (huidigeadministratie != "")
            {
                // Assigning SelectedValue fires the handler attached above, which writes the value
                // into the text box.
                mcbTorroroAVAdministraties.SelectedValue = huidigeadministratie;
            }
            else
            {
                // The text is parsed with Convert.ToInt32, so text that is not a number throws a
                // FormatException here. When the box is empty, the first list entry is chosen
                // instead.
                if (tbHuidigeAdministratie.Text != "") { mcbTorroroAVAdministraties.SelectedValue = Convert.ToInt32(tbHuidigeAdministratie.Text); }
                else { mcbTorroroAVAdministraties.SelectedIndex = 0; }
            }
        }

        private void mcbTorroroAVAdministraties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no entry is selected. In that case "0" is written instead of
            // clearing the box, so this handler never leaves tbHuidigeAdministratie empty.
            if (mcbTorroroAVAdministraties.SelectedIndex > -1)
            {
                tbHuidigeAdministratie.Text = mcbTorroroAVAdministraties.SelectedValue.ToString();
            }
            else
            {
                tbHuidigeAdministratie.Text = "0";
            }
        }

        /// <summary>
        /// Reads the debtors of the selected administration from the accounting package and appends
        /// each one to TorroroAVDebiteuren. No existing row is looked up or updated, so every run
        /// adds another full set of rows.
        /// </summary>
        private async void knAVDebiteuren_Click(object sender, EventArgs e)
        {
            // The administration must be opened before the copy call. The session is logged out
            // again as soon as the DataTable is in memory, because the inserts below only touch
            // MySQL.
            await clAVAdmin.OpenAdmin(mcbTorroroAVAdministraties.SelectedValue.ToString());
            DataTable dtAVDebiteuren = await clAVAdmin.AVKopieerDebiteuren(mcbTorroroAVAdministraties.SelectedValue.ToString(), "AR1");

            clAVApplication.AvLogout();


            // Each row is stored as active, with the current time as its last-change date. All
            // text fields are trimmed and then escaped by SqlTekst.
            for (int i = 0; i < dtAVDebiteuren.Rows.Count; i++)
            {
                // In COMMENT1, double quotes are replaced with single quotes before escaping.
                // BLK_SP is converted to bool and written as True or False, which MySQL accepts as
                // boolean literals.
                await ScriptaMySql.RunSQLAsync("Insert into MA" + Program.VestigingString + "TorroroAVDebiteuren (AVDebACCT_NAME, AVDebActief, AVDebADDRESS1, AVDebBOX_CITY, AVDebCITY, AVDebLastChangeDate, AVDebMAIL_BUS, AVDebPOST_CODE, AVDebPO_BOX, AVDebPO_CITY, AVDebPO_CODE, AVDebST_STREET, AVDebSUB_NR, AVDebCOMMENT1, AVDebBLK_SP ) Values ( \"" +
                    SqlTekst(dtAVDebiteuren.Rows[i]["ACCT_NAME"].ToString().Trim()) + "\", true, \"" + SqlTekst(dtAVDebiteuren.Rows[i]["ADDRESS1"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["BOX_CITY"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["CITY"].ToString().Trim()) + "\", " +
                    ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + ", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["MAIL_BUS"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["POST_CODE"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["PO_BOX"].ToString().Trim()) + "\", \"" +
                    SqlTekst(dtAVDebiteuren.Rows[i]["PO_CITY"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["PO_CODE"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["ST_STREET"].ToString().Trim()) + "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["SUB_NR"].ToString().Trim()) +
                    "\", \"" + SqlTekst(dtAVDebiteuren.Rows[i]["COMMENT1"].ToString().Replace("\"", "'").Trim()) + "\", " + Convert.ToBoolean(dtAVDebiteuren.Rows[i]["BLK_SP"]).ToString() + ")", "", true, true, "Aanroepende functie niet ingesteld");
            }

        }

        private async void KnDebiteuren2AV_Click(object sender, EventArgs e)
        {
            // Called with messages on. The closing notice below appears whether DebiteurenNaarAV
            // returned true or false.
            await DebiteurenNaarAV(true);
            ScriptaMessageBoxNew.Show("Debiteuren naar AccountView klaar", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

        }

        /// <summary>
        /// Sends every debtor row with AVDebStatus 200 and sets each accepted one to status 100, so
        /// a rerun only resends rows still at 200. Returns true when nothing is pending or every
        /// row was accepted, and false when at least one was refused. ToonMededelingen only
        /// silences the "nothing to send" notice; the list of refusals is always shown.
        /// </summary>
        private async Task<bool> DebiteurenNaarAV(bool ToonMededelingen)
        {

            DataTable dtTorroroAVDebiteuren = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroAVDebiteuren where AVDebStatus = 200", "", "Terug", false);
            if (dtTorroroAVDebiteuren.Rows.Count == 0)
            {
                if (ToonMededelingen) { ScriptaMessageBoxNew.Show("Geen debiteuren naar AccountView te sturen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); }
                // An empty queue counts as success, so knAVConcepten_Click goes on to the invoice
                // steps.
                return true;
            }

            // These columns are the input that AVAddDebiteuren works with. The table it returns
            // also carries InAV and AVMessage, which give the result for each row.
            DataTable dtAVDebiteuren = new DataTable();
            dtAVDebiteuren.Columns.Add("ACCT_NR", typeof(string));
            dtAVDebiteuren.Columns.Add("ACCT_NAME", typeof(string));
            dtAVDebiteuren.Columns.Add("SUB_NR", typeof(string));
            dtAVDebiteuren.Columns.Add("CITY", typeof(string));
            dtAVDebiteuren.Columns.Add("ADDRESS1", typeof(string));
            dtAVDebiteuren.Columns.Add("MAIL_BUS", typeof(string));
            dtAVDebiteuren.Columns.Add("POST_CODE", typeof(string));
            dtAVDebiteuren.Columns.Add("EL_SI", typeof(bool));
            dtAVDebiteuren.Columns.Add("EL_RE", typeof(bool));
            dtAVDebiteuren.Columns.Add("INV_ANNEX", typeof(bool));
            dtAVDebiteuren.Columns.Add("InAV", typeof(bool));
            dtAVDebiteuren.Columns.Add("PO_BOX", typeof(string));
            dtAVDebiteuren.Columns.Add("PO_CITY", typeof(string));
            dtAVDebiteuren.Columns.Add("PO_CODE", typeof(string));
            dtAVDebiteuren.Columns.Add("COMMENT1", typeof(string));
            dtAVDebiteuren.Columns.Add("BLK_SP", typeof(string));
            dtAVDebiteuren.Columns.Add("LNG_CODE", typeof(string));

            for (int i = 0; i < dtTorroroAVDebiteuren.Rows.Count; i++)
            {
                DataRow drDebiteur = dtAVDebiteuren.NewRow();
                // Every debtor is placed under the collective account taken from the AVAdmVerzamel
                // column of the selected administration.
                drDebiteur["ACCT_NR"] = mcbTorroroAVAdministraties.GetSelectedColumn("AVAdmVerzamel");
                drDebiteur["ACCT_NAME"] = dtTorroroAVDebiteuren.Rows[i]["AVDebACCT_NAME"].ToString();
                drDebiteur["SUB_NR"] = dtTorroroAVDebiteuren.Rows[i]["AVDebSUB_NR"].ToString();
                drDebiteur["CITY"] = dtTorroroAVDebiteuren.Rows[i]["AVDebCITY"].ToString();
                drDebiteur["ADDRESS1"] = dtTorroroAVDebiteuren.Rows[i]["AVDebADDRESS1"].ToString();
                drDebiteur["MAIL_BUS"] = dtTorroroAVDebiteuren.Rows[i]["AVDebMAIL_BUS"].ToString();
                drDebiteur["POST_CODE"] = dtTorroroAVDebiteuren.Rows[i]["AVDebPOST_CODE"].ToString();
                // The three flags are always true for debtors sent from here. InAV starts as false
                // and the send call fills it in.
                drDebiteur["EL_SI"] = true;
                drDebiteur["EL_RE"] = true;
                drDebiteur["INV_ANNEX"] = true;
                drDebiteur["InAV"] = false;
                // The PO_BOX, PO_CITY and PO_CODE fields receive the same address, city and
                // postcode as ADDRESS1, CITY and POST_CODE.
                drDebiteur["PO_BOX"] = dtTorroroAVDebiteuren.Rows[i]["AVDebADDRESS1"].ToString();
                drDebiteur["PO_CITY"] = dtTorroroAVDebiteuren.Rows[i]["AVDebCITY"].ToString();
                drDebiteur["PO_CODE"] = dtTorroroAVDebiteuren.Rows[i]["AVDebPOST_CODE"].ToString();
                drDebiteur["COMMENT1"] = dtTorroroAVDebiteuren.Rows[i]["AVDebCOMMENT1"].ToString();
                drDebiteur["BLK_SP"] = dtTorroroAVDebiteuren.Rows[i]["AVDebBLK_SP"].ToString();
                drDebiteur["LNG_CODE"] = dtTorroroAVDebiteuren.Rows[i]["AvDebLNG_CODE"].ToString();
                dtAVDebiteuren.Rows.Add(drDebiteur);

            }

            // Verzend
            await clAVAdmin.OpenAdmin(mcbTorroroAVAdministraties.SelectedValue.ToString());
            // The returned table replaces the local one. The loop below therefore reads InAV and
            // AVMessage from the returned rows, not from the rows built above.
            dtAVDebiteuren = await clAVAdmin.AVAddDebiteuren(dtAVDebiteuren, mcbTorroroAVAdministraties.SelectedValue.ToString(), "AR1");

            // terugkoppeling verwerken
            int NietNaarAVAantal = 0;
            string NietNaarAVReden = "De volgende debiteuren konden niet naar AccountView worden gezet:\r\n";
            for (int i = 0; i < dtAVDebiteuren.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dtAVDebiteuren.Rows[i]["InAV"])) // true
                {
                    // Accepted rows are matched back by SUB_NR, so every local row with that
                    // SUB_NR is set to 100, whatever its status was.
                    await ScriptaMySql.RunSQLAsync("update MA" + Program.VestigingString + "TorroroAVDebiteuren set AVDebStatus = 100 where AVDebSUB_NR = '" + SqlTekst(dtAVDebiteuren.Rows[i]["SUB_NR"].ToString()) + "'", "", true, true, "Aanroepende functie niet ingesteld");
                }
                else
                {
                    NietNaarAVAantal++;
                    // Each refused row adds one line of the form "SUB_NR, message". For example,
                    // two refusals produce two lines followed by "Aantal regels 2".
                    NietNaarAVReden = NietNaarAVReden + dtAVDebiteuren.Rows[i]["SUB_NR"].ToString() + ", " + dtAVDebiteuren.Rows[i]["AVMessage"].ToString() + "\r\n";
                }
            }
            if (NietNaarAVAantal > 0)
            {
                NietNaarAVReden = NietNaarAVReden + "Aantal regels " + NietNaarAVAantal.ToString();
                ScriptaMessageBoxNew.Show(NietNaarAVReden, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                // Rows accepted earlier in this call keep status 100 even though false is
                // returned.
                return false;
            }

            return true;

        }

        //Maakt de concepten voor de verlenging in de Torroro database aan
        private async void knAVConcepten_Click(object sender, EventArgs e)
        {
            // Bijhouden wie al zijn registraties heeft verlengd

            VerzamelFactuurRegistrantenUpdated = false;

            // Shows the busy notice and disables the button, which stops Click from firing again
            // while the awaited steps run.
            TbUitwisselmelding.Visible = true;
            TbUitwisselmelding.Select();
            knAVConcepten.Enabled = false;


            // eerst debiteuren naar AV, die in concept facturen staan
            if (Program.ScriptaMedewerker && Computer.VersieNummer() == "Ontwikkel")
            {
                // In a development build used by a staff user, debtors are not sent, but all four
                // invoice steps still run.
                ScriptaMessageBoxNew.Show("Debiteuren uitwisseling wordt in debug niet uitgevoerd", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
            else
            {
                // Debtors are sent before any invoice is built, and any refusal ends the run
                // before the first invoice step.
                if (!await DebiteurenNaarAV(false))
                {
                    ScriptaMessageBoxNew.Show("Niet gelukt debiteuren naar AccountView te zetten, bewerking afgebroken (geen concepten naar AccountView gezet)", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    return;
                }
            }

            // The order is fixed: within each kind, the collective step runs before the individual
            // step. UpdateRegistrant sets MaakConcept to false for every accepted registrant, so
            // the individual query of the same kind no longer selects registrants already invoiced
            // collectively. Debtors with exactly one registrant are skipped by the collective
            // steps and invoiced individually instead.
            if (!await MaakConceptenStap7Verzamel()) { ScriptaMessageBoxNew.Show("Uitwisselen afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return; }
            // A step that returns false shows the abort notice and skips every step after it.
            if (!await MaakConceptenStap7Individueel()) { ScriptaMessageBoxNew.Show("Uitwisselen afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return; }
            if (!await MaakConceptenStap0Verzamel()) { ScriptaMessageBoxNew.Show("Uitwisselen afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return; }
            if (!await MaakConceptenStap0Individueel()) { ScriptaMessageBoxNew.Show("Uitwisselen afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return; }

            // The button is re-enabled and the notice hidden only after all four steps have
            // returned true.
            knAVConcepten.Enabled = true;
            TbUitwisselmelding.Visible = false;
            ScriptaMessageBoxNew.Show("Conceptfacturen (en debiteuren) naar AccountView klaar", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        /// <summary>
        /// The column order must match the positional values passed to Rows.Add in the invoice
        /// steps, so adding or moving a column shifts every header row. RPL_DEL holds the debtor
        /// number, and RegistrantID is -1 on collective headers. SchrijfNaarAV adds InAV and
        /// AVMessage to this table later.
        /// </summary>
        private DataTable MaakdtFactuurHeader()
        {
            return new DataTable()
            {
                Columns = { { "ORD_NR", typeof(string) }, 
                            { "DOC_NR", typeof(string) }, 
                            { "RPL_DEL", typeof(string) }, 
                            { "COMMENT1", typeof(string) }, 
                            { "ORD_DATE", typeof(DateTime) }, 
                            { "DEL_DATE", typeof(DateTime) }, 
                            { "INV_DATE", typeof(DateTime) }, 
                            { "RegistrantID", typeof(int) }, 
                            { "COMMENT2", typeof(string) }, 
                            { "COMMENT3", typeof(string) }
                          }
            };
        }

        /// <summary>
        /// The same positional rule applies here. ORD_NR ties each row to its header, and rows
        /// added with only four values leave RegistrantID null.
        /// </summary>
        private DataTable MaakdtFactuurDetail()
        {
            return new DataTable()
            {
                Columns = { { "ORD_NR", typeof(string) }, 
                            { "ART_CODE", typeof(string) }, 
                            { "TINV_QTY", typeof(double) }, 
                            { "ART_DESC1", typeof(string) },
                            { "RegistrantID", typeof(int) }
                          }
            };
        }

        /// <summary>
        /// Joins first name, lowercased tussenvoegsel and surname. With Max40 true it shortens the
        /// result in stages until it fits in 40 characters.
        /// </summary>
        private string MaakNaamRegistrant(DataTable dtRegistrantenConcepten, int i, bool Max40 = true)
        {
            string w = " "; string Voornaam = dtRegistrantenConcepten.Rows[i]["Voornaam"].ToString();

            // The Trim after first name plus tussenvoegsel removes the extra space when the
            // tussenvoegsel is empty. For example, "Aa", "Van", "Bb" gives "Aa van Bb", and "Aa",
            // "", "Bb" gives "Aa Bb", with no double space.
            string NaamRegistrant = (Voornaam + w + dtRegistrantenConcepten.Rows[i]["Tussenvoegsel"].ToString().ToLower()).Trim() + w + dtRegistrantenConcepten.Rows[i]["Achternaam"].ToString();
            // The collective steps call this with false, because their attachment lines are not
            // limited to 40 characters.
            if (Max40 == false) { return NaamRegistrant; }

            // Max 40 karakters lekkerder factuur
            if (NaamRegistrant.Length > 40)
            {
                // First shortening stage: only the given name up to its first space is kept, so
                // "Aa Cc" becomes "Aa".
                string Voornaam2 = dtRegistrantenConcepten.Rows[i]["Voornaam"].ToString();
                if (Voornaam2.IndexOf(" ") > -1) { Voornaam2 = Voornaam2.Substring(0, Voornaam2.IndexOf(" ")); }
                NaamRegistrant = (Voornaam2 + w + dtRegistrantenConcepten.Rows[i]["Tussenvoegsel"].ToString().ToLower()).Trim() + w + dtRegistrantenConcepten.Rows[i]["Achternaam"].ToString();
                if (NaamRegistrant.Length > 40)
                {
                    // Second stage: only the first letter of the given name is kept.
                    NaamRegistrant = (dtRegistrantenConcepten.Rows[i]["Voornaam"].ToString().Substring(0, 1) + w + dtRegistrantenConcepten.Rows[i]["Tussenvoegsel"].ToString().ToLower()).Trim() + w + dtRegistrantenConcepten.Rows[i]["Achternaam"].ToString();
                }
                if (NaamRegistrant.Length > 40)
                {
                    // Last resort: the name is cut to its first 40 characters, which can split the
                    // surname. For example, a 52-character result becomes its first 40 characters.
                    NaamRegistrant = NaamRegistrant.Substring(0, 40);
                }
            }

            return NaamRegistrant;
        }

        /// <summary>
        /// Prepares the static registrant-to-order table for one collective step. The three columns
        /// are added on first use, and later calls only remove the rows. Always returns true.
        /// </summary>
        private static bool MaakdtVerzamelFacturenRegistranten()
        {
            if (dtVerzamelFacturenRegistranten.Columns.Count == 0)
            {
                dtVerzamelFacturenRegistranten.Columns.Add("RegistrantID", typeof(int));
                dtVerzamelFacturenRegistranten.Columns.Add("OrderNummer", typeof(string));
                dtVerzamelFacturenRegistranten.Columns.Add("Debiteur", typeof(string));
            }
            else { dtVerzamelFacturenRegistranten.Clear(); }

            return true;
        }


        /// <summary>
        /// Chooses the PDF folder. Only staff users are asked; everyone else always uses the yearly
        /// folder on the H drive. Any answer other than Yes selects the fixed C folder. Returns
        /// false when the chosen folder is missing and cannot be created, which makes the calling
        /// step return false and stops the run.
        /// </summary>
        private bool ZoekDocumentDirectory(ref string DocumentenDirectory)
        {
            // Bijlage
            DocumentenDirectory = @"c:\myfiles\belvobex\vomesfacturen\";
            bool SchrijfNaarHschijf = true;
            // Vraag om aparte directory
            if (ScriptaUtil.Program.ScriptaMedewerker && ScriptaMessageBoxNew.Show("Gebruik H schijf (H:\\Factuurbijlagen\\Torroro\\yyyy) voor bijlagen?", "Bijlagen", MessageBoxButtons.YesNo, MessageBoxIcon.None, false, "", "n/a") != DialogResult.Yes)
            { SchrijfNaarHschijf = false; }

            if (SchrijfNaarHschijf == false)
            {
                ScriptaMessageBoxNew.Show("PDF documenten worden op C-Schijf opgeslagen!", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                // Bestaat C-schijf directory
                if (Computer.BestaatMyFiles(DocumentenDirectory, "Directory " + DocumentenDirectory + " is nodig voor het bewaren van de PDF bijlagen, maar kon niet aangemaakt worden, bewerking afgebroken ") == false)
                { return false; }
            }
            else
            {
                // The subfolder is named after the current year. The backslash is added only after
                // the existence check, while the C path already ends with one, so in both cases
                // callers can append a file name directly.
                DocumentenDirectory = @"h:\Factuurbijlagen\Torroro\" + DateTime.Today.ToString("yyyy");
                if (Computer.BestaatMyFiles(DocumentenDirectory, " is noodzakelijk voor het opslaan van de factuurbijlagen, maar kon niet aangemaakt worden, bewerking afgebroken") == false)
                { return false; }
                DocumentenDirectory = DocumentenDirectory + @"\";
            }

            return true;

        }

        /// <summary>
        /// Builds collective renewal invoices: one for each pair of debtor and registration date,
        /// for collective debtors whose registrants have MaakConcept set and registered more than
        /// 90 days ago. For each pair it adds one header and four detail rows, logs and maps each
        /// registrant, and renders a PDF listing them all. Everything is then sent in a single
        /// SchrijfNaarAV call.
        /// </summary>
        private async Task<bool> MaakConceptenStap7Verzamel()
        {

            // The folder is checked first, so a refusal or a missing folder stops the step before
            // any query runs.
            if (!ZoekDocumentDirectory(ref DocumentenDirectory)) { return false; }

            // Zet invording na laatste verlengingdatum bij de verzamelfacturen
            string sqlRegistratieDebiteurenVerzamel = "Select distinct DebiteurAV, DatumRegistratie from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
                " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true and AVDebVerzamel = true and DatumRegistratie < " + ScriptaMySql.MaakMySqlDatum(DateTime.Today.AddDays(-90));

            // The query is distinct on debtor and date together, so a debtor with registrants on
            // three different dates gets three invoices.
            DataTable dtDebiteurenVerzamel = await ScriptaMySql.dtAlgemeenAsync(sqlRegistratieDebiteurenVerzamel, "", "Terug", false);

            // Having nothing to invoice counts as success.
            if (dtDebiteurenVerzamel.Rows.Count == 0) { return true; }

            DataTable dtFactuurHeader = MaakdtFactuurHeader();
            DataTable dtFactuurDetails = MaakdtFactuurDetail();

            string Comment2 = "Betreft: jaarlijkse registratiekosten TORRORO voor de op de bijlage genoemde personen. Als de factuur niet op de verlengingsdatum van de registratie is betaald, wordt de procedure voor beëindiging van de registratie gestart."
                + " Voor eventuele herregistratie worden kosten in rekening gebracht (Zie website www.torroro.example voor de actuele tarieven).";

            // Both static tables are reset before the loop. The mapping loses its rows, and the
            // link table keeps only rows whose InAV is false.
            MaakdtDocumentKoppelingen();
            MaakdtVerzamelFacturenRegistranten();
            VerzamelFactuurRegistrantenUpdated = false;
            int i;
            for (i = 0; i < dtDebiteurenVerzamel.Rows.Count; i++)
            {
                string sqlRegistratieConcepten = "Select * from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
               " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true and DatumRegistratie = " + ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(dtDebiteurenVerzamel.Rows[i]["DatumRegistratie"]), true) +
               " and DebiteurAV  = '" + SqlTekst(dtDebiteurenVerzamel.Rows[i]["DebiteurAV"].ToString().Trim()) + "'";

                DataTable dtRegistrantenConcepten = await ScriptaMySql.dtAlgemeenAsync(sqlRegistratieConcepten, "", "Terug", false);
                // A group with exactly one registrant is skipped here. MaakConcept stays true for
                // it, so MaakConceptenStap7Individueel picks it up.
                if (dtRegistrantenConcepten.Rows.Count == 1) { continue; }


                // Bereken VerlengDatum en VervalDatumFactuur

                DateTime VerlengDatum = Convert.ToDateTime(dtRegistrantenConcepten.Rows[0]["DatumRegistratie"]);
                // The renewal date moves one year forward only when the registration is more than
                // 365 days old. For example, 400 days ago becomes 35 days ago, while 200 days ago
                // stays as it is.
                if (DateTime.Today.Subtract(VerlengDatum).TotalDays > 365) { VerlengDatum = VerlengDatum.AddYears(1); }
                // By default, a due date of today plus 14 days is appended to the comment.
                string Comment2Factuur = Comment2 + "\r\nVervaldatum factuur " + DateTime.Today.AddDays(14).ToString("dd-MM-yyyy");
                // Only when the renewal date is more than 14 days in the future is the due date
                // worked into the sentence instead. In the 400-day example the difference is -35,
                // so the appended line is kept.
                if ((int)VerlengDatum.Subtract(DateTime.Today).TotalDays > 14) { Comment2Factuur = Comment2.Replace("verlengingsdatum van de registratie", "vervaldatum " + DateTime.Today.AddDays(14).ToString("dd-MM-yyyy")); }

                // The integer from SysteemTabel.HaalSysteemTabelInt becomes ORD_NR and DOC_NR of
                // the header. It is also the key for the detail rows, the mapping rows, the PDF
                // name and the document link.
                int Ordernummer = await SysteemTabel.HaalSysteemTabelInt(Program.Vestiging, 500, "MA", 1);
                string OrderNummer = Ordernummer.ToString();
                string Comment3 = "Ordernummer = " + OrderNummer; // voor OrderCorrectie in AccountView

                //Factuurkop
                dtFactuurHeader.Rows.Add(OrderNummer, OrderNummer, dtRegistrantenConcepten.Rows[0]["DebiteurAV"].ToString(), "Verlenging Torroro Registratie", DateTime.Today, DateTime.Today, DateTime.Today, -1, Comment2Factuur, Comment3);

                // Factuurregels, per factuur 1 artikel en detailregels van alle competenties
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, "Verlenging registratie Torroro", -1);
                // The "Per" line shows the renewal date plus one year.
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, "Per: " + VerlengDatum.AddYears(1).ToString("dd-MM-yyyy"), -1);
                // This is the only row with a quantity: the number of registrants. For example,
                // six registrants give quantity 6 on article VER; the other rows carry text only.
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", dtRegistrantenConcepten.Rows.Count, "Totaal " + dtRegistrantenConcepten.Rows.Count.ToString() + " personen volgens bijlage", -1);
                // MeerInformatieDetailRegel returns an empty string, so this adds a row with empty
                // text, quantity 0 and a null RegistrantID.
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, MeerInformatieDetailRegel());

                // One string column. Each row becomes one multi-line entry in the attachment.
                DataTable dtFastReport = new DataTable();
                dtFastReport.Columns.Add("Registrant", typeof(string));

                for (int i2 = 0; i2 < dtRegistrantenConcepten.Rows.Count; i2++)
                {
                    // Logboek
                    await new Torroro20BewaarRegistrantenLogboek() { pubOrder = OrderNummer, pubEvent = "Concept stap 7 verzamel", pubRegistrant = Convert.ToInt32(dtRegistrantenConcepten.Rows[i2]["ID"]), pubGebeurtenis = "Concept 7, nog geen factuur" }.BewaarLogEntry();

                    // Naam
                    string NaamRegistrant = MaakNaamRegistrant(dtRegistrantenConcepten, i2, false);

                    // Bijlage
                    if (dtRegistrantenConcepten.Rows[i2]["BedrijfsKenmerk"].ToString() == "")
                    {
                        // The entry holds the name, the competences and the registration number.
                        // The branch below adds a "Kenmerk" line only when BedrijfsKenmerk is not
                        // empty.
                        dtFastReport.Rows.Add(NaamRegistrant + "\r\nCompetenties: " + dtRegistrantenConcepten.Rows[i2]["CompetentieNiveau"].ToString() + "\r\nRegistratienummer: " + dtRegistrantenConcepten.Rows[i2]["Certificaat"].ToString());
                    }
                    else
                    {
                        dtFastReport.Rows.Add(NaamRegistrant + "\r\nCompetenties: " + dtRegistrantenConcepten.Rows[i2]["CompetentieNiveau"].ToString() + "\r\nRegistratienummer: " + dtRegistrantenConcepten.Rows[i2]["Certificaat"].ToString() + "\r\nKenmerk: " + dtRegistrantenConcepten.Rows[i2]["BedrijfsKenmerk"].ToString());
                    }
                    // Records which order each registrant is on. SchrijfNaarAV uses this to update
                    // every registrant of an accepted collective order.
                    dtVerzamelFacturenRegistranten.Rows.Add(Convert.ToInt32(dtRegistrantenConcepten.Rows[i2]["ID"]), OrderNummer, dtRegistrantenConcepten.Rows[i2]["DebiteurAV"].ToString());
                }

                // PDF Maken
                rptVerzamelFactuur.RegisterData(dtFastReport, "dtFastReport");
                ((FastReport.DataBand)rptVerzamelFactuur.FindObject("Data1")).DataSource = rptVerzamelFactuur.GetDataSource("dtFastReport");
                // The order number is padded to five digits and followed by the debtor. For
                // example, order 123 with debtor "D1" gives "00123D1.pdf". PadLeft never shortens,
                // so order 123456 keeps all six digits.
                string PDFFile = DocumentenDirectory + OrderNummer.PadLeft(5, '0') + dtDebiteurenVerzamel.Rows[i]["DebiteurAV"].ToString().Trim() + ".pdf";
                // Data is registered again for every group, so each PDF lists only the registrants
                // of its own group.
                rptVerzamelFactuur.Prepare();
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                rptVerzamelFactuur.Export(pdfExport, PDFFile);
                // The link row ties the PDF to the order under table SOI_HDR. InAV is left unset
                // here.
                DataRow drPDFKoppelingen = dtDocumentKoppelingen.NewRow();
                drPDFKoppelingen["LINK_FILE"] = PDFFile;
                drPDFKoppelingen["PKEY_VAL"] = OrderNummer;
                drPDFKoppelingen["TBL_NAME"] = "SOI_HDR";
                drPDFKoppelingen["IS_EXTERN"] = true;
                dtDocumentKoppelingen.Rows.Add(drPDFKoppelingen);
            }
            // Mail detail stap 7
            await EMail.MailDataTableToScripta("BelvoBex, dtFactuurDetails stap 7", "MaakConceptenStap7Verzamel", dtFactuurDetails);

            // Collective mode makes SchrijfNaarAV update registrants through the mapping table and
            // send the document links.
            return await SchrijfNaarAV(dtFactuurHeader, dtFactuurDetails, true);
        }

        /// <summary>
        /// Builds collective new-registration invoices: one per collective debtor, covering all its
        /// registrants with MaakConcept set who registered within the last 90 days. Unlike the
        /// renewal step, it writes a concept invoice line for each registrant before sending, and
        /// it names the PDF and COMMENT1 as debtor, underscore, padded order.
        /// </summary>
        private async Task<bool> MaakConceptenStap0Verzamel()
        {

            if (!ZoekDocumentDirectory(ref DocumentenDirectory)) { return false; }

            // Zet invording na laatste verlengingdatum bij de verzamelfacturen
            string sqlRegistratieDebiteurenVerzamel = "Select distinct  DebiteurAV from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
                " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true and AVDebVerzamel = true ";
            // The cutoff is a strict comparison against today minus 90 days.
            sqlRegistratieDebiteurenVerzamel = sqlRegistratieDebiteurenVerzamel + " and DatumRegistratie > " + ScriptaMySql.MaakMySqlDatum(DateTime.Today.AddDays(-90));

            DataTable dtDebiteurenVerzamel = ScriptaMySql.dtAlgemeen(sqlRegistratieDebiteurenVerzamel, "", "", true);
            // Having nothing to invoice counts as success.
            if (dtDebiteurenVerzamel.Rows.Count == 0) { return true; }

            DataTable dtFactuurHeader = MaakdtFactuurHeader();
            DataTable dtFactuurDetails = MaakdtFactuurDetail();

            string Comment2 = "BETAAL DEZE FACTUUR DIRECT!\r\nEen verzoek tot registratie wordt door stichting TORRORO in behandeling genomen nadat deze registratiekosten zijn voldaan";

            MaakdtDocumentKoppelingen();
            MaakdtVerzamelFacturenRegistranten();
            VerzamelFactuurRegistrantenUpdated = false;

            int i;
            for (i = 0; i < dtDebiteurenVerzamel.Rows.Count; i++)
            {

                string sqlRegistratieConcepten = "Select * from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
                " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true and DatumRegistratie > " + ScriptaMySql.MaakMySqlDatum(DateTime.Today.AddDays(-90)) +
                " and DebiteurAV  = '" + SqlTekst(dtDebiteurenVerzamel.Rows[i]["DebiteurAV"].ToString().Trim()) + "'";

                DataTable dtRegistrantenConcepten = await ScriptaMySql.dtAlgemeenAsync(sqlRegistratieConcepten, "", "Terug", false);
                // Debtors with a single recent registrant are skipped here and left for
                // MaakConceptenStap0Individueel.
                if (dtRegistrantenConcepten.Rows.Count == 1) { continue; }

                int Ordernummer = await SysteemTabel.HaalSysteemTabelInt(Program.Vestiging, 500, "MA", 1);
                string OrderNummer = Ordernummer.ToString();

                //Factuurkop
                string Comment3 = "Ordernummer = " + OrderNummer;
                // COMMENT1 combines the debtor with the padded order number; for example, debtor
                // "D1" and order 123 give "D1_00123".
                dtFactuurHeader.Rows.Add(OrderNummer, OrderNummer, dtRegistrantenConcepten.Rows[0]["DebiteurAV"].ToString(), dtDebiteurenVerzamel.Rows[i]["DebiteurAV"].ToString().Trim() + "_" + OrderNummer.ToString().PadLeft(5, '0'),
                     DateTime.Today, DateTime.Today, DateTime.Today, -1, Comment2, Comment3);

                // Factuurregels, per factuur 1 artikel en detailregels van alle competenties
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, "Torroro Initiele (Her)registratie", -1);
                // The quantity equals the number of registrants in the group.
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", dtRegistrantenConcepten.Rows.Count, "Totaal " + dtRegistrantenConcepten.Rows.Count.ToString() + " personen volgens bijlage", -1);
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, MeerInformatieDetailRegel());

                DataTable dtFastReport = new DataTable();
                dtFastReport.Columns.Add("Registrant", typeof(string));

                for (int i2 = 0; i2 < dtRegistrantenConcepten.Rows.Count; i2++)
                {

                    // Logboek
                    await new Torroro20BewaarRegistrantenLogboek() { pubOrder = OrderNummer, pubEvent = "Concept stap 0 verzamel", pubRegistrant = Convert.ToInt32(dtRegistrantenConcepten.Rows[i2]["ID"]), pubGebeurtenis = "Concept 0, nog geen factuur" }.BewaarLogEntry();

                    // Naam
                    string NaamRegistrant = MaakNaamRegistrant(dtRegistrantenConcepten, i2, false);

                    // Bijlage
                    string NaamRegistrantBijlage = dtRegistrantenConcepten.Rows[i2]["ID"].ToString() + " " + NaamRegistrant + "\r\nCompetenties: " + dtRegistrantenConcepten.Rows[i2]["CompetentieNiveau"].ToString();
                    // A non-empty BedrijfsKenmerk adds a reference line to this registrant's
                    // attachment entry.
                    string n = dtRegistrantenConcepten.Rows[i2]["BedrijfsKenmerk"].ToString();
                    if (n.Length > 0) { NaamRegistrantBijlage = NaamRegistrantBijlage + "\r\nKenmerk: " + n; }
                    dtFastReport.Rows.Add(NaamRegistrantBijlage);

                    // Fills the mapping that SchrijfNaarAV reads for this order.
                    dtVerzamelFacturenRegistranten.Rows.Add(Convert.ToInt32(dtRegistrantenConcepten.Rows[i2]["ID"]), OrderNummer, dtRegistrantenConcepten.Rows[i2]["DebiteurAV"].ToString());

                    // The concept line is written before SchrijfNaarAV runs, so it exists even if
                    // the accounting package later refuses this invoice. Both dates are set to
                    // today.
                    await SchrijfConceptFactuurRegel(Convert.ToInt32(dtRegistrantenConcepten.Rows[i2]["ID"]), dtRegistrantenConcepten.Rows[i2]["DebiteurAV"].ToString(), Convert.ToInt32(OrderNummer), "Verzamelfactuur", "REG", DateTime.Today, DateTime.Today);
                }

                // PDF Maken
                rptVerzamelFactuur.RegisterData(dtFastReport, "dtFastReport");
                ((FastReport.DataBand)rptVerzamelFactuur.FindObject("Data1")).DataSource = rptVerzamelFactuur.GetDataSource("dtFastReport");
                // For example, debtor "D1" with order 123 gives "D1_00123.pdf".
                string PDFFile = DocumentenDirectory + dtDebiteurenVerzamel.Rows[i]["DebiteurAV"].ToString().Trim() + "_" + OrderNummer.ToString().PadLeft(5, '0') + ".pdf";
                rptVerzamelFactuur.Prepare();
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                rptVerzamelFactuur.Export(pdfExport, PDFFile);

                DataRow drPDFKoppelingen = dtDocumentKoppelingen.NewRow();
                drPDFKoppelingen["LINK_FILE"] = PDFFile;
                drPDFKoppelingen["PKEY_VAL"] = OrderNummer;
                drPDFKoppelingen["TBL_NAME"] = "SOI_HDR";
                drPDFKoppelingen["IS_EXTERN"] = true;
                dtDocumentKoppelingen.Rows.Add(drPDFKoppelingen);
            }
            // Sent in collective mode, like the renewal step.
            return await SchrijfNaarAV(dtFactuurHeader, dtFactuurDetails, true);
        }

        /// <summary>
        /// Prepares the static link table. The first call creates five columns; later calls keep
        /// only rows whose InAV is false. A DataTable filter does not match null, so rows with InAV
        /// unset, as the collective steps add them, are dropped too. Always returns true.
        /// </summary>
        private static bool MaakdtDocumentKoppelingen()
        {
            if (dtDocumentKoppelingen.Columns.Count == 0)
            {
                dtDocumentKoppelingen.Columns.Add(new DataColumn("LINK_FILE", typeof(string)));
                dtDocumentKoppelingen.Columns.Add(new DataColumn("PKEY_VAL", typeof(string)));
                dtDocumentKoppelingen.Columns.Add(new DataColumn("TBL_NAME", typeof(string)));
                dtDocumentKoppelingen.Columns.Add(new DataColumn("InAV", typeof(bool)));
                dtDocumentKoppelingen.Columns.Add(new DataColumn("IS_EXTERN", typeof(bool)));
            }
            else
            {
                // verwijder oude documentkoppelingen, niet InAV
                DataRow[] dr = dtDocumentKoppelingen.Select("InAV = false");
                // CopyToDataTable throws on an empty sequence, so it is only called when at least
                // one row matched; GetUpperBound(0) is -1 for an empty array.
                if (dr.GetUpperBound(0) > -1)
                {
                    // The static field now points to a new table holding copies of the matched
                    // rows, with the same columns.
                    dtDocumentKoppelingen = dr.CopyToDataTable();
                }
                else { dtDocumentKoppelingen.Rows.Clear(); }
            }
            return true;
        }

        /// <summary>
        /// Builds individual new-registration invoices: one order for each registrant who still has
        /// MaakConcept set and registered within the last 90 days. After the collective step, that
        /// leaves registrants of non-collective debtors and single registrants of collective ones.
        /// Every detail row of each order is also stored as a concept invoice line.
        /// </summary>
        private async Task<bool> MaakConceptenStap0Individueel()
        {

            // -------------------
            // Per registrant verzamel en ondercontrole verwerking
            string sqlRegistratieConcepten = "Select * from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
                " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true";

            sqlRegistratieConcepten = sqlRegistratieConcepten + " and DatumRegistratie > " + ScriptaMySql.MaakMySqlDatum(DateTime.Today.AddDays(-90));

            DataTable dtRegistrantenConcepten = ScriptaMySql.dtAlgemeen(sqlRegistratieConcepten, "", "", true);

            // Having nothing to invoice counts as success.
            if (dtRegistrantenConcepten.Rows.Count == 0) { return true; }

            DataTable dtFactuurHeader = MaakdtFactuurHeader();
            DataTable dtFactuurDetails = MaakdtFactuurDetail();

            int i;
            for (i = 0; i < dtRegistrantenConcepten.Rows.Count; i++)
            {
                // Per registratie naam opbouwen
                string NaamRegistrant = MaakNaamRegistrant(dtRegistrantenConcepten, i, true);

                string Comment2 = "BETAAL DEZE FACTUUR DIRECT!\r\nEen verzoek tot registratie wordt door stichting TORRORO in behandeling genomen nadat deze registratiekosten zijn voldaan";

                int Ordernummer = await SysteemTabel.HaalSysteemTabelInt(Program.Vestiging, 500, "MA", 1);
                string OrderNummer = Ordernummer.ToString();

                // Logboek
                await new Torroro20BewaarRegistrantenLogboek() { pubOrder = OrderNummer, pubEvent = "Concept stap 0 individueel", pubRegistrant = Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), pubGebeurtenis = "Concept 0, nog geen factuur" }.BewaarLogEntry();

                string Comment3 = "Ordernummer = " + OrderNummer;
                // COMMENT1 has the form "ID, Ordernr: N", for example "42, Ordernr: 123". This is
                // the marker that AVVerwerkOpenItemsImport searches for in TRN_DESC. The header
                // carries the registrant ID so that SchrijfNaarAV can update the registrant
                // directly.
                dtFactuurHeader.Rows.Add(OrderNummer, OrderNummer, dtRegistrantenConcepten.Rows[i]["DebiteurAV"].ToString(), dtRegistrantenConcepten.Rows[i]["ID"].ToString() + ", Ordernr: " + OrderNummer.ToString(),
                    DateTime.Today, DateTime.Today, DateTime.Today, Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), Comment2, Comment3);

                // Factuurregels, per factuur 1 artikel en detailregels van alle competenties
                int EersteDetailRegel = dtFactuurDetails.Rows.Count;
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, "Registratie TORRORO", -1);
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, "Competenties: " + dtRegistrantenConcepten.Rows[i]["CompetentieNiveau"].ToString(), -1);
                // The only row with quantity 1. It holds the ID and the name, shortened to at most
                // 40 characters.
                dtFactuurDetails.Rows.Add(OrderNummer, "REG", 1, dtRegistrantenConcepten.Rows[i]["ID"].ToString() + ", " + NaamRegistrant, -1);

                string n = dtRegistrantenConcepten.Rows[i]["BedrijfsKenmerk"].ToString();
                // A reference row is added only when BedrijfsKenmerk has non-blank text, and it is
                // added without a RegistrantID.
                if (n.Trim().Length > 0) { dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, "Uw referentie " + n); }

                // The loop starts at the row count taken before this registrant's rows were added,
                // so only this order's three or four rows are written. For example, with 8 rows
                // already present and 4 added, rows 8 to 11 are written.
                for (int iDetails = EersteDetailRegel; iDetails < dtFactuurDetails.Rows.Count; iDetails++)
                {
                    await SchrijfConceptFactuurRegel(Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), dtRegistrantenConcepten.Rows[i]["DebiteurAV"].ToString(), Convert.ToInt32(OrderNummer), dtFactuurDetails.Rows[iDetails]["ART_DESC1"].ToString(), "REG", DateTime.Today, DateTime.Today);

                }
            }

            // factuur info naar Acocuntview
            return await SchrijfNaarAV(dtFactuurHeader, dtFactuurDetails, false);
        }

        /// <summary>
        /// Always returns an empty string. Callers still add a detail row with it.
        /// </summary>
        private string MeerInformatieDetailRegel()
        {
            return "";
        }

        /// <summary>
        /// Builds individual renewal invoices for registrants with MaakConcept set who registered
        /// more than 90 days ago. After the collective renewal step, that leaves those of
        /// non-collective debtors and single registrants. Each one gets its own order with a
        /// computed renewal date and due date, one concept line, and five or six detail rows.
        /// </summary>
        private async Task<bool> MaakConceptenStap7Individueel()
        {
            // -------------------
            // Per registrant verzamel en ondercontrole verwerking
            string sqlRegistratieConcepten = "Select * from MA" + Program.VestigingString + "TorroroRegistranten as Registranten inner join MA" + Program.VestigingString + "TorroroAVDebiteuren as Debiteuren " +
                " on Registranten.DebiteurAV = Debiteuren.AVDebSUB_NR where MaakConcept = true";
            sqlRegistratieConcepten = sqlRegistratieConcepten + " and DatumRegistratie < " + ScriptaMySql.MaakMySqlDatum(DateTime.Today.AddDays(-90));

            DataTable dtRegistrantenConcepten = ScriptaMySql.dtAlgemeen(sqlRegistratieConcepten, "", "", true);

            if (dtRegistrantenConcepten.Rows.Count == 0) { return true; }

            DataTable dtFactuurHeader = MaakdtFactuurHeader();
            DataTable dtFactuurDetails = MaakdtFactuurDetail();

            int i;
            for (i = 0; i < dtRegistrantenConcepten.Rows.Count; i++)
            {
                // Berekenen Verlengdatum (normale datums vandaag + 40 = niet verlengen, - 320 verlengen, - 320 meer dan 1 jaar geen verlengen maar ook niet schrikken, - 685 is dubbel verlengd)
                DateTime VerlengDatum = Convert.ToDateTime(dtRegistrantenConcepten.Rows[i]["DatumRegistratie"]);
                // Checked in descending order, so the two-year shift takes priority. For example,
                // 700 days ago becomes 30 days ahead, 330 days ago becomes 35 days ahead, and 200
                // days ago stays unchanged.
                if (DateTime.Today.Subtract(VerlengDatum).TotalDays > 685) { VerlengDatum = VerlengDatum.AddYears(2); }
                else if (DateTime.Today.Subtract(VerlengDatum).TotalDays > 320) { VerlengDatum = VerlengDatum.AddYears(1); }

                DateTime VervalDatumFactuur = VerlengDatum;
                // The due date is the renewal date, but never sooner than 14 days from today. For
                // example, 30 days ahead stays as it is, while 200 days ago becomes today plus 14
                // days.
                if (VervalDatumFactuur.Subtract(DateTime.Today).TotalDays < 14) { VervalDatumFactuur = DateTime.Today.AddDays(14); }
                // Per registratie naam opbouwen
                string NaamRegistrant = MaakNaamRegistrant(dtRegistrantenConcepten, i, true);

                string IDRegistratie = dtRegistrantenConcepten.Rows[i]["ID"].ToString();
                // Comment2 contains the competences, the name, the ID and the due date, so the
                // header text is complete without the detail rows.
                string Comment2 = "Betreft: jaarlijkse registratiekosten TORRORO inzake competentie(s): " + dtRegistrantenConcepten.Rows[i]["CompetentieNiveau"].ToString() + ", van " + NaamRegistrant + " (ID " + IDRegistratie +
                    "), vervaldatum factuur " + VervalDatumFactuur.ToString("dd-MM-yyyy") + ". Als de factuur niet op de verlengingsdatum is betaald, wordt de registratie beëindigd en moet het verstrekte pasje retour worden gezonden." +
                    "Voor eventuele herregistratie worden kosten in rekening gebracht (zie www.torroro.example voor de actuele tarieven).";

                int Ordernummer = await SysteemTabel.HaalSysteemTabelInt(Program.Vestiging, 500, "MA", 1);
                string OrderNummer = Ordernummer.ToString();

                // Logboek
                await new Torroro20BewaarRegistrantenLogboek() { pubOrder = OrderNummer, pubEvent = "Concept stap 7 individueel", pubRegistrant = Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), pubGebeurtenis = "Concept 7, nog geen factuur" }.BewaarLogEntry();

                // Factuurkop
                string Comment3 = "Ordernummer: " + OrderNummer;
                dtFactuurHeader.Rows.Add(OrderNummer, OrderNummer, dtRegistrantenConcepten.Rows[i]["DebiteurAV"].ToString(), "Verlenging Torroro Registratie", DateTime.Today, DateTime.Today, DateTime.Today,
                    Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), Comment2, Comment3);

                // Writes one concept line that holds Comment2 as its text and the string
                // "Comment2" in the article field, with the computed dates. Unlike step 0, the
                // detail rows are not stored as concept lines.
                await SchrijfConceptFactuurRegel(Convert.ToInt32(dtRegistrantenConcepten.Rows[i]["ID"]), dtRegistrantenConcepten.Rows[i]["DebiteurAV"].ToString(), Convert.ToInt32(OrderNummer), Comment2, "Comment2", VerlengDatum, VervalDatumFactuur);

                // Factuurregels, per factuur 1 artikel en detailregels van alle competenties
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, "Verlenging registratie Torroro", -1);
                // Here the "Per" line is the renewal date plus one day. The row is added with four
                // values, so RegistrantID stays null.
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, "Per: " + VerlengDatum.AddDays(1).ToString("dd-MM-yyyy"));
                // The only row with quantity 1: the registrant's name, shortened to at most 40
                // characters.
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 1, NaamRegistrant, -1);
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, "RegistratieNummer: " + dtRegistrantenConcepten.Rows[i]["Certificaat"].ToString());
                dtFactuurDetails.Rows.Add(OrderNummer, "VER", 0, MeerInformatieDetailRegel());

                string n = dtRegistrantenConcepten.Rows[i]["BedrijfsKenmerk"].ToString();
                // The optional reference row is added as in the new-registration step.
                if (n.Trim().Length > 0) { dtFactuurDetails.Rows.Add(OrderNummer, "REG", 0, "Uw referentie " + n); }
            }

            // Mail detail stap 7
            await EMail.MailDataTableToScripta("BelvoBex, dtFactuurDetails stap 7", "MaakConceptenStap7Individueel", dtFactuurDetails);

            return await SchrijfNaarAV(dtFactuurHeader, dtFactuurDetails, false);
        }


        /// <summary>
        /// Inserts one row into TorroroConceptFactuurRegels. It records the registrant, debtor,
        /// order, text, article and both dates, plus the current time, user, machine name and
        /// program version. Double quotes in the text become single quotes before escaping.
        /// </summary>
        private async Task SchrijfConceptFactuurRegel(int Registrant, string Debiteur, int OrderNummer, string Tekst, string Artikel, DateTime VerlengDatum, DateTime VervalDatum)
        {
            string sqlInsertFactuurRegel = "Insert into MA" + Program.VestigingString + "TorroroConceptFactuurRegels (ConceptFactuurRegelRegistrant, ConceptFactuurRegelDebiteur, ConceptFactuurRegelOrderNummer, " +
                "ConceptFactuurRegelTekst, ConceptFactuurRegelArtikel, ConceptFactuurRegelVerlengDatum, ConceptFactuurRegelVervalDatum, ConceptFactuurRegelLogDatum, ConceptFactuurRegelLogGebruiker, " +
                "ConceptFactuurRegelLogComputer, ConceptFactuurRegelLogProgramVersion) values (" + Registrant.ToString() + ", '" + SqlTekst(Debiteur) + "', " + OrderNummer.ToString() + ", \"" + SqlTekst(Tekst.Replace("\"", "'")) + "\", " +
                "'" + SqlTekst(Artikel) + "', " + ScriptaMySql.MaakMySqlDatum(VerlengDatum, true) + ", " + ScriptaMySql.MaakMySqlDatum(VervalDatum, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + ", '" + SqlTekst(Program.Gebruiker) +
                "', '" + SqlTekst(Environment.MachineName) + "', '" + SqlTekst(Computer.VersieNummer()) + "')";


            try
            {
                await ScriptaMySql.RunSQLAsync(sqlInsertFactuurRegel, "", true, true, "Aanroepende functie niet ingesteld");
            }
            catch (Exception rd)
            {
                // A failed insert is reported together with the full statement and then swallowed.
                // The caller's loop continues, and the invoice is still sent.
                await Formulieren.ScriptaFoutmeldingAsync(rd.Message, "FrmTorroroAVUitwisselAV", "sql niet uitgevoerd: " + sqlInsertFactuurRegel);
            }
        }

        /// <summary>
        /// Sends all headers and details in one call and then processes the result header by
        /// header. Returns false only when the call returns null. Refused headers are listed in a
        /// message but still lead to true, so knAVConcepten_Click moves on to the next step.
        /// </summary>
        private async Task<bool> SchrijfNaarAV(DataTable dtFactuurHeader, DataTable dtFactuurDetails, bool VerzamelFactuur)
        {
            // Adds columns to the caller's table, which is why every step builds a fresh header
            // table. Adding the same column name twice would throw a DuplicateNameException.
            dtFactuurHeader.Columns.Add("InAV", typeof(bool));
            dtFactuurHeader.Columns.Add("AVMessage", typeof(string));

            //3. Insert de SO-kop (eventueel kan een commando EndOfCommitCycle worden gebruikt i.v.m. in- en uitschakelen genereren nummers en controle ontbrekende stamgegevens).
            //4. Insert de SO-detailregels.
            dtFactuurHeader = await clAVAdmin.AvAddAlgemeenDetails(dtFactuurHeader, dtFactuurDetails, mcbTorroroAVAdministraties.SelectedValue.ToString(), true, "SI1", "SO_HDR", "ORD_NR", true, "SOI_LINE");

            if (dtFactuurHeader == null)
            {
                // A null result makes the calling step return false, which stops the whole run.
                return false;
            }
            int NietNaarAVAantal = 0;
            string NietNaarAVReden = "De volgende conceptfacturen konden niet naar AccountView gezet worden:\r\n";

            for (int i = 0; i < dtFactuurHeader.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dtFactuurHeader.Rows[i]["InAV"]))
                {
                    // "-1" is the default for collective headers; UpdateRegistrant ignores that
                    // value.
                    string RegistrantID = "-1";
                    if (!VerzamelFactuur)
                    {
                        RegistrantID = dtFactuurHeader.Rows[i]["RegistrantID"].ToString();
                        // Individual header: the registrant ID and debtor come straight from the
                        // header row.
                        UpdateRegistrant(RegistrantID, dtFactuurHeader.Rows[i]["ORD_NR"].ToString(), dtFactuurHeader.Rows[i]["RPL_DEL"].ToString(), VerzamelFactuur);
                    }
                    // Verzamelfactuur is gelukt aan de TorroroRegistranten in de TorroroFacturen
                    else
                    {
                        // Collective header: scans the whole mapping table and updates every row
                        // whose OrderNummer matches this header. The mapping holds only this
                        // step's orders, because the step emptied it first.
                        for (int i2 = 0; i2 < dtVerzamelFacturenRegistranten.Rows.Count; i2++)
                        {
                            if (dtVerzamelFacturenRegistranten.Rows[i2]["OrderNummer"].ToString() != dtFactuurHeader.Rows[i]["ORD_NR"].ToString()) { continue; }
                            UpdateRegistrant(dtVerzamelFacturenRegistranten.Rows[i2]["RegistrantID"].ToString(), dtVerzamelFacturenRegistranten.Rows[i2]["OrderNummer"].ToString(), dtVerzamelFacturenRegistranten.Rows[i2]["Debiteur"].ToString(), VerzamelFactuur);
                        }
                        // Set after a successful collective header. Each header updates only
                        // the registrants of its own order. knAVConcepten_Click resets the flag.
                        VerzamelFactuurRegistrantenUpdated = true;
                    }

                }
                else
                {
                    NietNaarAVAantal++;
                    // Each refused header adds a line "debtor, message" to the report.
                    NietNaarAVReden = NietNaarAVReden + dtFactuurHeader.Rows[i]["RPL_DEL"].ToString() + ", " + dtFactuurHeader.Rows[i]["AVMessage"].ToString() + "\r\n";
                }

            }

            //DocumentKoppelingenZetOver
            if (VerzamelFactuur)
            {
                // All document links in the static table are sent after the header loop, including
                // links for orders that were refused.
                await clAVAdmin.AVAddDocumentKoppeling(dtDocumentKoppelingen, mcbTorroroAVAdministraties.SelectedValue.ToString());
            }
            if (NietNaarAVAantal > 0)
            {
                ScriptaMessageBoxNew.Show(NietNaarAVReden, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }

            // Reached even when some headers were refused.
            return true;
        }

        /// <summary>
        /// For a real registrant ID, this moves DatumConcept forward one year, clears MaakConcept
        /// so no later query selects the registrant, and records the order in TorroroFacturen. An
        /// ID of "-1" does nothing.
        /// </summary>
        private void UpdateRegistrant(string RegistrantID, string OrderNummer, string Sub_NR, bool VerzamelFactuur)
        {
            if (RegistrantID != "-1")
            {
                DateTime DatumConcept = MaakDatumConcept(RegistrantID);
                // Both statements run synchronously, inside the async loop of SchrijfNaarAV.
                ScriptaMySql.RunSQL("Update MA" + Program.VestigingString + "TorroroRegistranten set DatumConcept = " + ScriptaMySql.MaakMySqlDatum(DatumConcept) + ", MaakConcept = false where ID = " + RegistrantID, "", true);
                // VerzamelFactuur is written as True or False, and Ord_Date is set to the current
                // time.
                ScriptaMySql.RunSQL("Insert into MA" + Program.VestigingString + "TorroroFacturen (ORD_NR, RegistratieID, SUB_NR, VerzamelFactuur, Ord_Date) values (" + OrderNummer + ", " + Convert.ToInt32(RegistrantID).ToString() +
                    ", '" + SqlTekst(Sub_NR) + "', " + VerzamelFactuur.ToString() + "," + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + " )", "", true);
            }
        }

        /// <summary>
        /// Takes DatumConcept as the base date when it can be converted, otherwise
        /// DatumRegistratie, and adds one year. For example, a registrant never invoiced gets the
        /// registration date plus one year; a registrant invoiced before gets the last concept date
        /// plus one year, so each accepted invoice moves it forward by a year.
        /// </summary>
        private DateTime MaakDatumConcept(string RegistrantID)
        {

            // Assumes the ID matches a row, since Rows[0] is read without a check.
            DataTable dtTemp = ScriptaMySql.dtAlgemeen("Select * from MA" + Program.VestigingString + "TorroroRegistranten where ID = " + RegistrantID, "", "", true);
            DateTime Datum = Convert.ToDateTime(dtTemp.Rows[0]["DatumRegistratie"]);
            try
            {
                // A null DatumConcept arrives as DBNull and makes the conversion throw. The empty
                // catch then keeps the registration date.
                Datum = Convert.ToDateTime(dtTemp.Rows[0]["DatumConcept"]);
            }
            catch { }
            Datum = Datum.AddYears(1);

            return Datum;

        }

        /// <summary>
        /// Reads the document links of the selected administration and only shows how many there
        /// are. Nothing is stored.
        /// </summary>
        private async void knDocumentKoppelingen_Click(object sender, EventArgs e)
        {
            await clAVAdmin.OpenAdmin(mcbTorroroAVAdministraties.SelectedValue.ToString());
            DataTable dtAVDocumentKoppelingen = await clAVAdmin.AVKopieerDocumentKoppelingen(mcbTorroroAVAdministraties.SelectedValue.ToString());

            ScriptaMessageBoxNew.Show("Er zijn " + dtAVDocumentKoppelingen.Rows.Count.ToString() + " documentkoppelingen in " + mcbTorroroAVAdministraties.SelectedValue.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        private void knTestBijlage_Click(object sender, EventArgs e)
        {

            // Bijlage

            bool ScriptaMedewerker = false;
            // Clears the staff flag temporarily, so ZoekDocumentDirectory skips its question and
            // tests the H-drive folder. The flag is restored afterwards.
            if (Program.ScriptaMedewerker) { ScriptaMedewerker = true; Program.ScriptaMedewerker = false; }

            if (ZoekDocumentDirectory(ref DocumentenDirectory))
            {
                ScriptaMessageBoxNew.Show("Documentendirectory " + DocumentenDirectory + " gevonden of aangemaakt", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }

            // Restores the flag only if it was set before this handler started.
            if (ScriptaMedewerker) { Program.ScriptaMedewerker = true; }

        }

        private async void knOpenPosten_Click(object sender, EventArgs e)
        {
            string Administratie = mcbTorroroAVAdministraties.SelectedValue.ToString();

            await clAVAdmin.OpenAdmin(Administratie);

            // An empty second argument is passed to the open-items copy.
            DataTable dtAVOPENITEM = await clAVAdmin.AVKopieerOpenItems(Administratie, "");
            // The import table is emptied first, so it holds only the latest read from the
            // accounting package. Processing into TorroroOpenItems is a separate button.
            await ScriptaMySql.RunSQLAsync("Truncate MA" + Program.VestigingString + "TorroroOpenItemsImport", "", true, true, "Aanroepende functie niet ingesteld");

            for (int i = 0; i < dtAVOPENITEM.Rows.Count; i++)
            {
                // A date that cannot be converted, including DBNull, is written as SQL null.
                string DATE_PAID = "null"; try { DATE_PAID = ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(dtAVOPENITEM.Rows[i]["DATE_PAID"]), true); } catch { }
                string REM_DATE = "null"; try { REM_DATE = ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(dtAVOPENITEM.Rows[i]["REM_DATE"]), true); } catch { }
                // ITEM_BAL is formatted with two decimals and a decimal point, so 12.5 becomes
                // "12.50". REM_CNT is inserted as it is.
                await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "TorroroOpenItemsImport (DATE_PAID, SUB_NR, INV_NR, DJ_CODE, ITEM_BAL, REM_CNT, REM_DATE, TRN_DATE, TRN_DESC ) values (" + DATE_PAID + ", '" +
                    SqlTekst(dtAVOPENITEM.Rows[i]["SUB_NR"]?.ToString()) + "', '" + SqlTekst(dtAVOPENITEM.Rows[i]["INV_NR"]?.ToString()) + "', '" + SqlTekst(dtAVOPENITEM.Rows[i]["DJ_CODE"]?.ToString()) + "', " + Convert.ToDouble(dtAVOPENITEM.Rows[i]["ITEM_BAL"]).ToString("0.00", CultureInfo.InvariantCulture) + ", " +
                    dtAVOPENITEM.Rows[i]["REM_CNT"]?.ToString() + ", " + REM_DATE + ", " + ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(dtAVOPENITEM.Rows[i]["TRN_DATE"]), true) + ", '" + SqlTekst(dtAVOPENITEM.Rows[i]["TRN_DESC"]?.ToString()) + "')");

            }
            ScriptaMessageBoxNew.Show("Open_Item ingelezen uit AccountView, gedurende ontwikkelperiode verwerken van import nog apart opstarten", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");

        }

        /// <summary>
        /// Compares TorroroOpenItemsImport with the TorroroOpenItems rows of the current
        /// administration, matching on INV_NR. Unknown invoice numbers are inserted into
        /// TorroroOpenItems. When their description carries an order marker, their number, date and
        /// amount are also copied to TorroroFacturen and logged for each registrant. Known numbers
        /// have their balance and reminder count compared with the stored row.
        /// </summary>
        private async Task AVVerwerkOpenItemsImport()
        {

            DataTable dtOpenItems = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroOpenItems where ADM_CODE = '" + SqlTekst(mcbTorroroAVAdministraties.SelectedValue.ToString()) + "'", "", false);
            DataTable dtOpenItemsImport = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroOpenItemsImport", "", false);
            int i;
            for (i = 0; i < dtOpenItemsImport.Rows.Count; i++)
            {

                // The balance is written in invariant format, so the decimal separator is always a
                // point.
                string ItemBalNew = Convert.ToDouble(dtOpenItemsImport.Rows[i]["ITEM_BAL"]).ToString(CultureInfo.InvariantCulture);
                string Rem_Date = "null";
                string Paid_Date = "null";
                // If a date cannot be converted, the text "null" is kept and inserted as SQL null.
                try { Rem_Date = ScriptaMySql.MaakMySqlDatum(dtOpenItemsImport.Rows[i]["REM_DATE"].ToString()); } catch { }
                try { Paid_Date = ScriptaMySql.MaakMySqlDatum(dtOpenItemsImport.Rows[i]["DATE_PAID"].ToString()); } catch { }


                // Single quotes are doubled, as DataTable filter expressions require inside quoted
                // literals.
                string OpenItemVergelijk = "INV_NR = '" + dtOpenItemsImport.Rows[i]["INV_NR"].ToString().Replace("'", "''") + "'";
                DataRow[] drTorroroOpenItems = dtOpenItems.Select(OpenItemVergelijk);

                // GetUpperBound(0) is -1 when no stored open item has this invoice number.
                if (drTorroroOpenItems.GetUpperBound(0) == -1)
                {
                    // eerste keer, nieuwe openitems
                    int iOrderNr = dtOpenItemsImport.Rows[i]["TRN_DESC"].ToString().IndexOf("Ordernr: ");
                    // Requires the marker to come after position 0; a result of -1 means the
                    // marker is absent.
                    if (iOrderNr > 0)
                    {
                        // Substring starts at the space after "Ordernr:", and Trim removes it. For
                        // example, "42, Ordernr: 123" finds the marker at 4, takes from index 12,
                        // and yields "123".
                        string OrderNr = dtOpenItemsImport.Rows[i]["TRN_DESC"].ToString().Substring(iOrderNr + 8).Trim();
                        DateTime FactuurDatum = Convert.ToDateTime(dtOpenItemsImport.Rows[i]["TRN_DATE"]);
                        // Writes the invoice number, date and amount from the accounting package
                        // onto the TorroroFacturen rows of that order. The amount uses invariant
                        // culture so the decimal separator is a point.
                        await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroFacturen set  INV_NR = '" + SqlTekst(dtOpenItemsImport.Rows[i]["INV_NR"].ToString().Trim()) + "' , INV_DATE = " + ScriptaMySql.MaakMySqlDatum(FactuurDatum, true)
                            + ", INV_AMT = " + Convert.ToDouble(dtOpenItemsImport.Rows[i]["ITEM_BAL"]).ToString(CultureInfo.InvariantCulture) + " where ORD_NR = '" + SqlTekst(OrderNr) + "'");
                        // Every TorroroFacturen row of that order gets its own log entry, so a
                        // collective order logs all of its registrants.
                        DataTable dtRegistranten = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroFacturen where ORD_NR = '" + SqlTekst(OrderNr) + "'", "", false);
                        for (int i2 = 0; i2 < dtRegistranten.Rows.Count; i2++)
                        {
                            // Logboek
                            await new Torroro20BewaarRegistrantenLogboek() { pubFactuurNummer = dtOpenItemsImport.Rows[i]["INV_NR"].ToString().Trim(), pubGebeurtenis = "Verwerking Open_Items", pubRegistrant = Convert.ToInt32(dtRegistranten.Rows[i2]["RegistratieID"].ToString()), pubDatum = FactuurDatum, pubEvent = "Verkoopfactuur" }.BewaarLogEntry();

                        }
                    }

                    // The row is inserted whether or not an order number was found, so the next
                    // run treats this invoice number as known.
                    await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "TorroroOpenItems (SUB_NR, INV_NR, DJ_CODE, ITEM_BAL, REM_CNT, REM_DATE, TRN_DATE, TRN_DESC, DATE_PAID, ADM_CODE )  values ('" +
                        SqlTekst(dtOpenItemsImport.Rows[i]["SUB_NR"].ToString()) + "', '" + SqlTekst(dtOpenItemsImport.Rows[i]["INV_NR"].ToString()) + "', '" + SqlTekst(dtOpenItemsImport.Rows[i]["DJ_CODE"].ToString()) + "', " +
                        ItemBalNew + ", " + dtOpenItemsImport.Rows[i]["REM_CNT"].ToString() + ", " + Rem_Date + ", " + ScriptaMySql.MaakMySqlDatum(Convert.ToDateTime(dtOpenItemsImport.Rows[i]["TRN_DATE"]), true) + ", \"" +
                        SqlTekst(dtOpenItemsImport.Rows[i]["TRN_DESC"].ToString().Replace("\"", "'")) + "\", " + Paid_Date + ", '" + SqlTekst(mcbTorroroAVAdministraties.SelectedValue.ToString()) + "') ");
                }
                else
                {
                    // OpenItem bestaat al, kijk voor afwijkingen
                    if (dtOpenItemsImport.Rows[i]["ITEM_BAL"].ToString().Trim() != drTorroroOpenItems[0]["ITEM_BAL"].ToString().Trim())
                    {
                        double ITEM_BAL_OLD = 0;
                        // If the stored balance cannot be converted, the value stays 0.
                        try { ITEM_BAL_OLD = Convert.ToDouble(drTorroroOpenItems[0]["ITEM_BAL"]); } catch { }

                        DataTable dtRegistranten = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroFacturen where INV_NR = '" + SqlTekst(dtOpenItemsImport.Rows[i]["INV_NR"].ToString()) + "'", "", false);
                        if (dtRegistranten.Rows.Count != 0)
                        {
                            // Looks up all TorroroFacturen rows of the order that contains this
                            // invoice, using a parameter for ORD_NR.
                            DataTable dtRegistrantenNieuw = await ScriptaMySql.dtParameterAsync("Select * from MA" + Program.VestigingString + "TorroroFacturen where ORD_NR = @ORD_NR", false, new MySql.Data.MySqlClient.MySqlParameter("@ORD_NR", dtRegistranten.Rows[0]["ORD_NR"]));
                            for (int i2 = 0; i2 < dtRegistrantenNieuw.Rows.Count; i2++)
                            {
                                // maak alvast de logregel
                                // Logboek
                                Torroro20BewaarRegistrantenLogboek Logboek = new Torroro20BewaarRegistrantenLogboek();
                                Logboek.pubFactuurNummer = dtOpenItemsImport.Rows[i]["INV_NR"].ToString().Trim();
                                Logboek.pubGebeurtenis = "Verwerking Open_Items";
                                Logboek.pubRegistrant = Convert.ToInt32(dtRegistrantenNieuw.Rows[i2]["RegistratieID"].ToString());
                                if (Paid_Date != "null") { Logboek.pubDatum = Convert.ToDateTime(Paid_Date.Trim('\'')); }
                                Logboek.pubEvent = "Betaling";
                            }
                        }
                    }
                    //Tel Remainder op
                    if (dtOpenItemsImport.Rows[i]["REM_CNT"].ToString().Trim() != drTorroroOpenItems[0]["REM_CNT"].ToString().Trim())
                    {
                        // A changed reminder count is only handled when the imported reminder date
                        // could be converted.
                        if (Rem_Date != "null")
                        {
                            Torroro20BewaarRegistrantenLogboek Logboek = new Torroro20BewaarRegistrantenLogboek();
                            Logboek.pubFactuurNummer = dtOpenItemsImport.Rows[i]["INV_NR"].ToString().Trim();
                            Logboek.pubGebeurtenis = "Verwerking Open_Items";
                            Logboek.pubDatum = Convert.ToDateTime(Rem_Date.Trim('\''));
                            Logboek.pubEvent = "Herinnering";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the application link and shows the licence name. The message of any exception is
        /// shown instead.
        /// </summary>
        private async void knAVLicentieNaam_Click(object sender, EventArgs e)
        {
            string LicentieNaam = "Koppeling niet kunnen leggen";
            try
            {
                await clAVApplication.AVApplicatie();
                LicentieNaam = await clAVApplication.AVLicenceName();
                ScriptaMessageBoxNew.Show("Licentienaam = " + LicentieNaam, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, false, "", "formulier");
            }
            catch (Exception UserException)
            {
                ScriptaMessageBoxNew.Show("Norvik Software foutmelding: " + UserException.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "FrmTorroroAVUitwissel, knAVLicentieNaam");
            }
        }

        private void scriptaLabel6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works like the licence-name handler, but reads the last message synchronously after the
        /// awaited start.
        /// </summary>
        private async void knLaatsteAVFoutmelding_Click(object sender, EventArgs e)
        {
            string Foutmelding = "Koppeling niet kunnen leggen";
            try
            {
                await clAVApplication.AVApplicatie();
                Foutmelding = clAVApplication.AVLastMessage();
                ScriptaMessageBoxNew.Show("Laatste foutmelding = " + Foutmelding, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, false, "", "formulier");
            }
            catch (Exception UserException)
            {
                ScriptaMessageBoxNew.Show("Norvik Software foutmelding: " + UserException.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "FrmTorroroAVUitwissel, knAVLaatsteAVFoutmelding");
            }
        }

        private async void knOpenItemImportVerwerken_Click(object sender, EventArgs e)
        {
            // Runs the import processing separately from the import itself, on the current
            // administration.
            await AVVerwerkOpenItemsImport();
        }

        private async void knJournaalAV_Click(object sender, EventArgs e)
        {
            // Opens the selected administration, then requests transactions for its collective
            // account, taken from the AVAdmVerzamel column.
            await clAVAdmin.OpenAdmin(mcbTorroroAVAdministraties.SelectedValue.ToString());
            // Vanuit AccountView administratie (verzamel) de posten opvragen
            await clAVAdmin.AvKopieerTransact(mcbTorroroAVAdministraties.SelectedValue.ToString(), mcbTorroroAVAdministraties.GetSelectedColumn("AVAdmVerzamel").ToString(), "");

        }

        /// <summary>
        /// Static, so it is shared by every instance of the form and kept between runs.
        /// MaakdtVerzamelFacturenRegistranten empties it at the start of each collective step.
        /// </summary>
        private static DataTable dtVerzamelFacturenRegistranten = new DataTable();
        /// <summary>
        /// Static and kept between runs. MaakdtDocumentKoppelingen may replace it with a filtered
        /// copy.
        /// </summary>
        private static DataTable dtDocumentKoppelingen = new DataTable();

        // Tekst als MySQL string literal (tussen ' of ")
        private static string SqlTekst(string waarde)
        {
            // Backslashes are escaped first, so the backslashes added for quotes are not doubled
            // again. For example, it's becomes it\'s, a\b becomes a\\b, and null becomes an empty
            // string.
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\0", "\\0");
        }

    }

}
