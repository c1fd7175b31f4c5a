/*
 * Lists the registrants of one invoicing step, each with a computed status and its latest concept
 * order, and lets the user import website registrations and mark registrants for concept invoices.
 * Step 0 takes registrations newer than 90 days. Step 7 takes older registrations whose
 * DatumConcept is empty or has been reached. LeesRegistranten feeds both the grid and the marking
 * loop, so both work on the same selection, and each button fills the grid again when it finishes.
 * pubFacturatieStapNummer must be set before the form loads, since Load sets the title from it.
 */
using ScriptaUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BelvoBex.Torroro20
{
    /// <summary>
    /// Conceptfacturen Torroro voor één facturatiestap: stap 0 zijn de nieuwe registraties (geregistreerd in
    /// de laatste 90 dagen), stap 7 de verlengingen (eerder geregistreerd en de datum voor de volgende
    /// conceptfactuur bereikt). Maak concepten zet de registranten met een debiteur klaar (MaakConcept), de
    /// uitwisseling met AccountView maakt er de orders van. Inlezen neemt de ingelezen websiteregels
    /// (V_CSVWebsite) over in de registranten.
    /// </summary>
    public class FrmTorroro20ConceptFacturen : FrmTorroroBasisSelect
    {
        private IContainer components = null;
        private ScriptaButton knInlezen;
        private ScriptaButton knMaakConcepten;

        /// <summary>
        /// 0 = nieuwe registraties, 7 = verlenging registratie.
        /// </summary>
        public int pubFacturatieStapNummer = 0;

        public FrmTorroro20ConceptFacturen()
        {
            InitializeComponent();
            pubGebruikDGVAsync = true;
            Name = "FrmTorroro20ConceptFacturen";
        }

        private void FrmTorroro20ConceptFacturen_Load(object sender, EventArgs e)
        {
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            // The title and the registrant query test only for 7, while the marking loop applies
            // its status check only for 0.
            tbFormulierNaam.Text = pubFacturatieStapNummer == 7 ? "Conceptfacturen stap 7 (verlenging registratie)" : "Conceptfacturen stap 0 (nieuwe registraties)";
        }

        /// <summary>
        /// De registranten van deze stap met per registrant de factuurstatus en de laatste conceptorder.
        /// </summary>
        private async Task<DataTable> LeesRegistranten()
        {
            string v = Program.VestigingString;
            // Only active registrants are read. The boundary is today minus 90 days: step 7 takes
            // DatumRegistratie on or before it, and step 0 takes dates after it. Example: a
            // registration 100 days old fits step 7 when DatumConcept is empty or today or
            // earlier; a registration 10 days old fits step 0.
            string sql = "Select * from MA" + v + "TorroroRegistranten where RegActief = true and " +
                (pubFacturatieStapNummer == 7 ? "DatumRegistratie <= @grens and (DatumConcept is null or DatumConcept <= @vandaag)" : "DatumRegistratie > @grens") + " order by ID";
            // Both parameters are always passed, although step 0's query uses only @grens.
            DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@grens", DateTime.Today.AddDays(-90)), new MySqlParameter("@vandaag", DateTime.Today));
            // Invoices, open items and concept lines are each read in full once, then matched in
            // memory per registrant.
            DataTable dtFacturen = await ScriptaMySql.dtAlgemeenAsync("Select RegistratieID, ORD_NR, INV_NR from MA" + v + "TorroroFacturen");
            DataTable dtOpenItems = await ScriptaMySql.dtAlgemeenAsync("Select INV_NR, ITEM_BAL, DATE_PAID from MA" + v + "TorroroOpenItems");
            // For each registrant, only the highest order number of its concept lines is kept.
            DataTable dtConcepten = await ScriptaMySql.dtAlgemeenAsync("Select ConceptFactuurRegelRegistrant, max(ConceptFactuurRegelOrderNummer) as OrderNummer from MA" + v + "TorroroConceptFactuurRegels group by ConceptFactuurRegelRegistrant");

            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("ConceptOrder", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                dr["Status"] = RegistrantStatus(dr, dtFacturen, dtOpenItems);
                // The row filter is on the registrant ID; a registrant without concept lines gets
                // an empty ConceptOrder.
                DataRow[] concept = dtConcepten.Select("ConceptFactuurRegelRegistrant = " + dr["ID"].ToString());
                dr["ConceptOrder"] = concept.Length > 0 ? concept[0]["OrderNummer"].ToString() : "";
            }
            return dt;
        }

        /// <summary>
        /// Non actief; zonder factuur (geen order in TorroroFacturen, nog geen conceptdatum); factuur gezonden;
        /// betaald als het open item van de factuur op nul staat of een betaaldatum heeft; anders onbekend.
        /// </summary>
        internal static string RegistrantStatus(DataRow drRegistrant, DataTable dtFacturen, DataTable dtOpenItems)
        {
            // Inactive registrants get the non-active status before any invoice lookup.
            if (!Convert.ToBoolean(drRegistrant["RegActief"]))
            {
                return TorroroRegistrantStatus.StatusNonActief;
            }
            // The first invoice row after sorting ORD_NR descending decides the status.
            DataRow[] facturen = dtFacturen.Select("RegistratieID = " + drRegistrant["ID"].ToString(), "ORD_NR DESC");
            if (facturen.Length == 0)
            {
                // Without an invoice row the status is Status0 while DatumConcept is empty, and
                // Onbekend once a concept date is set.
                return drRegistrant["DatumConcept"] == DBNull.Value ? TorroroRegistrantStatus.Status0 : TorroroRegistrantStatus.Onbekend;
            }
            string factuur = facturen[0]["INV_NR"].ToString().Trim();
            // An empty INV_NR skips the lookup, so such an order counts as Status0Factuur; single
            // quotes are doubled inside the row filter string.
            DataRow[] openItem = factuur == "" ? new DataRow[0] : dtOpenItems.Select("INV_NR = '" + factuur.Replace("'", "''") + "'");
            // Paid means the first matching open item has a DATE_PAID or an ITEM_BAL of exactly 0.
            // Example: balance 0 without a payment date counts as paid, and balance 12.50 with a
            // payment date also counts as paid.
            if (openItem.Length > 0 && (openItem[0]["DATE_PAID"] != DBNull.Value || Convert.ToDouble(openItem[0]["ITEM_BAL"]) == 0))
            {
                return TorroroRegistrantStatus.Status0Betaald;
            }
            return TorroroRegistrantStatus.Status0Factuur;
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dt = await LeesRegistranten();
            dgvSelect.Columns.Clear();
            dgvSelect.pubSQLDGV = "DataLayer";
            dgvSelect.DataSource = dt;
            // The count is the number of rows in this step after the query filter.
            tbScriptaAantal.Text = dt.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;

            Formulieren.AddTekstKolom(dgvSelect, "ID", "ID", "ID", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Achternaam", "Achternaam", "Achternaam", 25, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Voornaam", "Voornaam", "Voornaam", 15, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DebiteurAV", "Debiteur", "DebiteurAV", 10, 0, "Debiteur in AccountView, zonder debiteur geen concept", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DebiteurStatus", "Deb.status", "DebiteurStatus", 8, 0, "101 op nummer, 102 op e-mail, 103 verzameldebiteur", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DatumRegistratie", "Registratie", "DatumRegistratie", 10, -1, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "DatumConcept", "Concept", "DatumConcept", 10, -1, "Datum waarop volgende conceptfactuur gemaakt kan worden", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "MaakConcept", "Klaar", "MaakConcept", 5, "Klaargezet voor de uitwisseling met AccountView");
            Formulieren.AddTekstKolom(dgvSelect, "Status", "Status", "Status", 25, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ConceptOrder", "Order", "ConceptOrder", 10, 0, "Laatste conceptorder", "L", false, true, false, false, "");

            await base.VulDGVAsync();
            // These flags are set after base.VulDGVAsync, so they end false whatever that call
            // left in them; the buttons fill the grid again themselves.
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;
        }

        /// <summary>
        /// Koppelt eerst de registranten zonder debiteur (BerekenDebiteurStatus) en zet dan de registranten met een
        /// debiteur klaar; bij stap 0 alleen wie nog geen factuur heeft. Elke klaargezette registrant krijgt een
        /// logboekregel.
        /// </summary>
        private async void knMaakConcepten_Click(object sender, EventArgs e)
        {
            // Debtor linking runs first, so registrants that have just received a DebiteurAV are
            // read with it and can be marked in the same run.
            await clConceptFacturen.BerekenDebiteurStatus();
            // The registrants are read again instead of taken from the grid, so the loop sees the
            // current MaakConcept, DebiteurAV and status.
            DataTable dt = await LeesRegistranten();
            int Klaargezet = 0;
            int ZonderDebiteur = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Skipped here: rows already marked and, in step 0, any row whose status is not
                // Status0, meaning one that already has an invoice row or a DatumConcept.
                if (Convert.ToBoolean(dr["MaakConcept"]) || (pubFacturatieStapNummer == 0 && dr["Status"].ToString() != TorroroRegistrantStatus.Status0))
                {
                    continue;
                }
                // A blank DebiteurAV blocks marking; such rows are counted and reported but not
                // marked.
                if (dr["DebiteurAV"].ToString().Trim() == "")
                {
                    ZonderDebiteur++;
                    continue;
                }
                // Step 7 also stamps DatumStap7 with today, while step 0 sets only MaakConcept;
                // @vandaag is passed in both cases.
                await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "TorroroRegistranten set MaakConcept = true" + (pubFacturatieStapNummer == 7 ? ", DatumStap7 = @vandaag" : "") + " where ID = @id",
                    true, new MySqlParameter("@vandaag", DateTime.Today), new MySqlParameter("@id", Convert.ToInt32(dr["ID"])));
                // Each marked registrant gets one log entry, with the text Concept stap plus the
                // step number, and ConceptC for step 7 or ConceptA otherwise.
                await new Torroro20BewaarRegistrantenLogboek()
                {
                    pubRegistrant = Convert.ToInt32(dr["ID"]),
                    pubEvent = "Concept stap " + pubFacturatieStapNummer.ToString(),
                    pubGebeurtenis = pubFacturatieStapNummer == 7 ? TorroroLogboekEvents.ConceptC : TorroroLogboekEvents.ConceptA
                }.BewaarLogEntry();
                Klaargezet++;
            }
            // The grid is filled again before the message, so it already shows the Klaar ticks.
            await VulDGVAsync();
            // Example: 4 marked and 2 without a debtor give the count line plus a second line
            // about 2 skipped registrants.
            ScriptaMessageBoxNew.Show(Klaargezet.ToString() + " conceptfacturen stap " + pubFacturatieStapNummer.ToString() + " klaargezet voor AccountView" +
                (ZonderDebiteur > 0 ? "\r\n" + ZonderDebiteur.ToString() + " registranten zonder debiteur overgeslagen, koppel eerst een debiteur" : ""), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
        }

        /// <summary>
        /// Neemt de nog niet verwerkte websiteregels over in de registranten en markeert ze als verwerkt.
        /// </summary>
        private async void knInlezen_Click(object sender, EventArgs e)
        {
            // The CSV import is processed first; its messages are shown only when no unprocessed
            // website rows remain.
            await Torroro20Inlezen.pubVerwerkCSVImport();
            DataTable dtImport = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "V_CSVWebsite where Verwerkt = false", "", false);
            if (dtImport.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show(string.Join("\r\n", Torroro20Inlezen.pubListInleesmeldingen), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // When InlezenRegistranten returns false, the rows stay unprocessed and nothing is
            // marked or filled again.
            if (!await clConceptFacturen.InlezenRegistranten(dtImport))
            {
                return;
            }
            // The import rows are marked processed by ImportID, one update per row, only after the
            // whole set has been taken over.
            foreach (DataRow dr in dtImport.Rows)
            {
                await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "TorroroImportAlleRegistranten set ImportVerwerkt = true where ImportID = @id", true, new MySqlParameter("@id", dr["ImportID"]));
            }
            await VulDGVAsync();
            ScriptaMessageBoxNew.Show(dtImport.Rows.Count.ToString() + " registranten van de website ingelezen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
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
        /// Adds the two buttons to the top row and wires their Click handlers and the Load handler;
        /// SetChildIndex 0 puts them in front of the base form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            knInlezen = new ScriptaButton();
            knMaakConcepten = new ScriptaButton();
            SuspendLayout();
            // 
            // knInlezen
            // 
            knInlezen.Location = new System.Drawing.Point(204, 12);
            knInlezen.Name = "knInlezen";
            knInlezen.Size = new System.Drawing.Size(90, 28);
            knInlezen.Text = "Inlezen";
            ttScripta.SetToolTip(knInlezen, "Neem de ingelezen registranten van de website over");
            knInlezen.UseVisualStyleBackColor = true;
            knInlezen.Click += knInlezen_Click;
            // 
            // knMaakConcepten
            // 
            knMaakConcepten.Location = new System.Drawing.Point(396, 12);
            knMaakConcepten.Name = "knMaakConcepten";
            knMaakConcepten.Size = new System.Drawing.Size(130, 28);
            knMaakConcepten.Text = "Maak concepten";
            ttScripta.SetToolTip(knMaakConcepten, "Zet de registranten met een debiteur klaar voor de conceptfacturen in AccountView");
            knMaakConcepten.UseVisualStyleBackColor = true;
            knMaakConcepten.Click += knMaakConcepten_Click;
            // 
            // FrmTorroro20ConceptFacturen
            // 
            Controls.Add(knInlezen);
            Controls.Add(knMaakConcepten);
            Text = "FrmTorroro20ConceptFacturen";
            Load += FrmTorroro20ConceptFacturen_Load;
            Controls.SetChildIndex(knInlezen, 0);
            Controls.SetChildIndex(knMaakConcepten, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
