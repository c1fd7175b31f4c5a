/*
 * Counts, and then replaces, a user code across a fixed list of table and field pairs. VulDGVAsync
 * builds that list once into dtTabellen and binds it to the grid. VerversAsync, reached through
 * Ververs, counts per pair the rows whose field equals the existing code, writes each count into
 * the Aantal column and rebuilds the grid. Nieuw then builds one UPDATE for each pair with a
 * nonzero count, asks for approval once, and passes all statements to RunSQLTransactieAsync. The
 * three methods share dtTabellen, TestGedraaid and GetesteCode, so Nieuw only acts after a test
 * has run on the same existing code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public partial class FrmBelvoBexEditUserCode : BelvoBex.FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// One row per table and field pair, plus the Aantal count from the latest test. Nieuw
        /// reads these counts to decide which pairs to update, so they must come from a test on the
        /// current existing code.
        /// </summary>
        DataTable dtTabellen = new DataTable();
        /// <summary>
        /// Set only in VerversAsync, and only to true, as soon as any pair counts at least one row.
        /// Nieuw refuses to run while it is false.
        /// </summary>
        bool TestGedraaid;
        /// <summary>
        /// The existing code the last completed test counted. Nieuw compares it with tbBestaand, so
        /// editing the existing code after a test forces a new test.
        /// </summary>
        string GetesteCode;

        /// <summary>
        /// Relabels and re-tooltips the inherited buttons so that this form works as a
        /// test-then-execute tool rather than a plain select list.
        /// </summary>
        public FrmBelvoBexEditUserCode()
        {
            InitializeComponent();
            // The new tooltip set below describes this button as counting the old code, which is
            // what the Ververs override does.
            knScriptaVervers.Text = "Test";
            // Its tooltip below describes it as running the change, which is what the Nieuw
            // override does.
            knScriptaNieuw.Text = "Uitvoeren";
            ttScripta.SetToolTip(knScriptaVervers, "Tel het aantal keren dat de oude gebruikerscode voorkomt in tabellen");
            ttScripta.SetToolTip(knScriptaNieuw, "Voer de wijziging van gebruikerscode uit");
            // Hides the inherited gbActief group box.
            gbActief.Visible = false;
            // Clears the inherited tbFormulierNaam text box.
            tbFormulierNaam.Text = "";
        }

        /// <summary>
        /// Builds the pair list on the first call only, then rebinds it to dgvSelect and adds the
        /// three text columns. VerversAsync calls this again after counting, so the grid shows the
        /// new Aantal values.
        /// </summary>
        protected override async Task VulDGVAsync()
        {
            // The one-millisecond delay is the method's only await; everything after it runs
            // synchronously.
            await Task.Delay(1);

            // Tabellen opbouwen
            if (dtTabellen.Columns.Count == 0)
            {
                // Because the guard checks for columns, the rows below are added only once, and
                // later calls keep the counts VerversAsync wrote. Aantal is typed int so Nieuw can
                // read it with Convert.ToInt32.
                dtTabellen.Columns.Add("TabelNaam", typeof(string));
                dtTabellen.Columns.Add("VeldNaam", typeof(string));
                dtTabellen.Columns.Add("Aantal", typeof(int));
                // Names without the MAcc prefix, such as this one, are prefixed with MA and
                // Program.VestigingString before any query. MAcc names are used as written.
                dtTabellen.Rows.Add("AdviesSoorten", "AdviesSoortGebruiker"                                                             , 0);
                dtTabellen.Rows.Add("Artikelen", "ArtikelGebruiker"                                                                               , 0);
                dtTabellen.Rows.Add("AVInleesActies", "InleesActieGebruiker"                                                       , 0);
                dtTabellen.Rows.Add("AVSynchroniseer", "AVSynchroniseerGebruiker"                                                     , 0);
                dtTabellen.Rows.Add("ConceptFactuur", "ConceptFactuurGebruiker"                                                     , 0);
                dtTabellen.Rows.Add("ConceptFactuurGeannuleerd", "ConceptFactuurGeannuleerdGebruiker"           , 0);
                dtTabellen.Rows.Add("ConceptFactuurRegels", "ConceptFactuurRegelGebruiker"                                     , 0);
                dtTabellen.Rows.Add("Employee", "Emp_Nr"                                                                                          , 0);
                dtTabellen.Rows.Add("EmployeeCompensation", "CompensationEmployee"                                                , 0);
                // One table may appear more than once with different fields. Each row is counted
                // and updated on its own.
                dtTabellen.Rows.Add("EmployeeCompensation", "CompensationLogUser"													 , 0);
                dtTabellen.Rows.Add("EmployeeLeave", "EmployeeLeaveEmployee"                                                     , 0);
                dtTabellen.Rows.Add("EmployeeLeave", "EmployeeLeaveLogGebruiker"														, 0);
                dtTabellen.Rows.Add("EmployeeTime", "Emp_Nr"                                                                                   , 0);
                dtTabellen.Rows.Add("FactureerConcept", "FactureerConceptGebruiker", 0);
                dtTabellen.Rows.Add("FactureerHandmatig", "FactureerHandmatigGebruiker", 0);
                dtTabellen.Rows.Add("FactureerNacalculatie", "FactureerNacalculatieGebruiker", 0);
                dtTabellen.Rows.Add("FactuurAantekeningHistorie", "FactuurAantekeningLogGebruiker", 0);
                dtTabellen.Rows.Add("Foutmeldingen", "Gebruiker"                                                                                         , 0);
                dtTabellen.Rows.Add("HighFive", "HighFiveGebruiker"                                                                               , 0);
                dtTabellen.Rows.Add("InstellingenData", "InstellingDataGebruiker"                                            , 0);
                dtTabellen.Rows.Add("Kilometers", "KilometerGebruiker"                                                                        , 0);
                dtTabellen.Rows.Add("KolomBreedtes", "KolomBreedteGebruiker"                                                      , 0);
                dtTabellen.Rows.Add("MAccCodeGeneratieLog", "CodeGeneratieLogGebruiker"                                      , 0);
                dtTabellen.Rows.Add("MAccFoutmeldingen", "Gebruiker"                                                                         , 0);
                dtTabellen.Rows.Add("MAccGebruikers", "Gebruikersnaam"                                                                     , 0);
                dtTabellen.Rows.Add("MAccGebruikers", "LogGebruiker"                                                                       , 0);
                dtTabellen.Rows.Add("MAccGebruikersBevoegdheden", "Gebruikersnaam"                                              , 0);
                dtTabellen.Rows.Add("MAccLogInlogPoging", "InlogGebruiker"                                                               , 0);
                dtTabellen.Rows.Add("MAccProjectTypes", "ProjectTypeGebruiker"                                                  , 0);
                dtTabellen.Rows.Add("MAccScriptaCSVImportActions", "ImportActionUser"                                      , 0);
                dtTabellen.Rows.Add("MAccScriptaCSVImportMappingFields", "ImportMappingFieldLogUser"              , 0);
                dtTabellen.Rows.Add("MAccScriptaCSVImportMappings", "ImportMappingUser"                                  , 0);
                dtTabellen.Rows.Add("MAccScriptaGeopendeFormulieren", "OpenGebruiker"                                          , 0);
                dtTabellen.Rows.Add("MAccScriptaHelp", "ScriptaHelpGebruiker"                                                           , 0);
                dtTabellen.Rows.Add("MAccScriptaHelp", "ScriptaHelpLogGebruiker"                                                  , 0);
                dtTabellen.Rows.Add("MAccScriptaTips", "TipCreateUser"                                                                       , 0);
                dtTabellen.Rows.Add("MAccTabelAantekeningen", "TabelAantekeningGebruiker"                                , 0);
                dtTabellen.Rows.Add("MAccUserLogin", "LoginLogUser"                                                                          , 0);
                dtTabellen.Rows.Add("MAccUserMessages", "UserName"                                                                            , 0);
                dtTabellen.Rows.Add("ProductGroep", "ProductGroepGebruiker"                                                            , 0);
                dtTabellen.Rows.Add("ProjectAantekeningHistorie", "HistorieLogGebruiker"                                       , 0);
                // A field name may repeat across tables. The pair as a whole identifies the row.
                dtTabellen.Rows.Add("Projects", "Emp_Nr"                                                                                              , 0);
                
                // These rows match MAcc rows above in field name but not in table name. After
                // prefixing they name different tables, so both are kept.
                dtTabellen.Rows.Add("ScriptaCSVImportActions", "ImportActionUser"                                                , 0);
                dtTabellen.Rows.Add("ScriptaCSVImportMappingFields", "ImportMappingFieldLogUser"                , 0);
                dtTabellen.Rows.Add("ScriptaCSVImportMappings", "ImportMappingUser"                                          , 0);
                dtTabellen.Rows.Add("ScriptaEmailVerzonden", "EmailGebruiker"                                                              , 0);
                dtTabellen.Rows.Add("ScriptaEvents", "EventsUser"                                                                                , 0);
                dtTabellen.Rows.Add("SCRSnippets", "SnippetUser"                                                                                 , 0);
                dtTabellen.Rows.Add("Secretariaten", "SecretariatenLogGebruiker"                                                  , 0);
                dtTabellen.Rows.Add("SPKolommen", "KolomLogGebruiker"                                                                        , 0);
                dtTabellen.Rows.Add("SPLogPowerShell", "LogGebruiker"                                                                             , 0);
                dtTabellen.Rows.Add("SPMedewerkerTeams", "EmpTeamLogUser"                                                                , 0);
                dtTabellen.Rows.Add("SPMedewerkerTypes", "MWTypeLogGebruiker"                                                        , 0);
                dtTabellen.Rows.Add("SPTeams", "TeamLogGebruiker"                                                                               , 0);
                dtTabellen.Rows.Add("SPTeamTypes", "TeamTypeLogGebruiker"                                                                , 0);
                dtTabellen.Rows.Add("SPTennants", "TennantLogGebruiker"                                                                        , 0);
                dtTabellen.Rows.Add("SPTypes", "TypeLogGebruiker"                                                                                  , 0);
                dtTabellen.Rows.Add("SPTypesKolommen", "TypeKolomLogGebruiker"                                                              , 0);
                dtTabellen.Rows.Add("StatusHistorie", "StatusProjectProjectLeider"                                                  , 0);
                dtTabellen.Rows.Add("StatusProject", "StatusProjectLogGebruiker"                                                      , 0);
                dtTabellen.Rows.Add("StatusProject", "StatusProjectProjectLeider"                                                        , 0);
                dtTabellen.Rows.Add("StatusTijdbesteding", "StatusTijdbestedingProjectLeider"                              , 0);
                dtTabellen.Rows.Add("TabelAantekeningen", "TabelAantekeningGebruiker"                                                        , 0);
                dtTabellen.Rows.Add("TermijnBedrag", "ConceptGebruiker"																				, 0);
                dtTabellen.Rows.Add("TermijnProject", "TermijnProjectGebruiker"                                                        , 0);
                dtTabellen.Rows.Add("Tim_Line", "Emp_Nr"                                                                                                  , 0);
                dtTabellen.Rows.Add("TraceRouteResults", "TraceRouteUser"                                                                        , 0);
                dtTabellen.Rows.Add("TraceRouteResultsNew", "TraceRouteUser"                                                                      , 0);
                dtTabellen.Rows.Add("Uren", "UurGebruiker"                                                                                                 , 0);
                dtTabellen.Rows.Add("Uren", "UurMedewerker"                                                                                            , 0);
                dtTabellen.Rows.Add("UrenHistorie", "Emp_Nr"                                                                                             , 0);
                dtTabellen.Rows.Add("UrenSamenvattingen", "UrenSamenvattingGebruiker"                                          , 0);
                dtTabellen.Rows.Add("UurSamenvatting", "UurGebruiker"                                                                               , 0);
                dtTabellen.Rows.Add("UurSamenvatting", "UurMedewerker"                                                                         , 0);
                dtTabellen.Rows.Add("Uursoorten", "UursoortGebruiker"                                                                             , 0);
                dtTabellen.Rows.Add("UursoortProjectKlasse", "UursoortProjectKlasseGebruiker"                             , 0);
                dtTabellen.Rows.Add("UursoortTarieven", "UursoortTariefEmployee"                                                        , 0);
                dtTabellen.Rows.Add("UursoortTarieven", "UursoortTariefGebruiker"                                                       , 0);
                dtTabellen.Rows.Add("UursoortTarievenDeleted", "UursoortTariefEmployee"                                             , 0);
                dtTabellen.Rows.Add("UursoortTarievenDeleted", "UursoortTariefGebruiker"                                            , 0);
                dtTabellen.Rows.Add("Uurweken", "UurweekEmployee"                                                                                    , 0);
                dtTabellen.Rows.Add("Uurweken", "UurweekGebruiker"                                                                                   , 0);
                dtTabellen.Rows.Add("UurwekenDefinitie", "UurweekDefinitieGebruiker"																	, 0);
                dtTabellen.Rows.Add("Vervoer", "VervoerGebruiker"                                                                                 , 0);
                // The Torroro tables do not start with MAcc, so they also get the MA and
                // VestigingString prefix.
                dtTabellen.Rows.Add("TorroroAVAdministraties", "AVAdmLogGebruiker"                                                       , 0);
                dtTabellen.Rows.Add("TorroroConceptFactuurRegels", "ConceptFactuurRegelLogGebruiker"               , 0);
                dtTabellen.Rows.Add("TorroroImportVerslag", "VerslagGebruiker"                                                          , 0);
                dtTabellen.Rows.Add("TorroroLogboekUserAlerts", "TorroroUserAlertsUser"                                            , 0);
                dtTabellen.Rows.Add("TorroroLogboekUserAlertsMutaties", "TorroroUserAlertsUser"                                , 0);
                dtTabellen.Rows.Add("TorroroRegistrantenLogboek", "TorroroLogGebruiker"                                               , 0);
            }

            // DGV opbouwen
            dgvSelect.Columns.Clear();

            // The existing columns are cleared first, so the columns bound from dtTabellen and the
            // three text columns below give the grid's column set.
            dgvSelect.DataSource = dtTabellen;
            // Sets pubSQLDGV to a descriptive text rather than a query, since the rows come from
            // dtTabellen and not from the database.
            dgvSelect.pubSQLDGV = "Handmatige definitie van Tabellen/TabelVelden";

            // The first argument after dgvSelect matches the DataTable column name, which ties
            // each grid column to its dtTabellen column.
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "TabelNaam", "Tabel", "TabelNaam", 10, 0, "De tabelnaam waar gebruikercode in voor kan komen", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "VeldNaam", "Veld", "VeldNaam", 10, 0, "De veldnaam die gebruikercode kan bevatten", "L", false, true, false, false, "");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvSelect, "Aantal", "Aantal", "Aantal", 5, 0, "Aantal keren dat gebruikerscode voorkomt", "L", false, true, false, false, "");
        }

        // doorlus test-update-test
        protected override async Task VerversAsync()
        {
            // Only an empty string is rejected; a code of spaces passes and is counted as written.
            if (tbBestaand.Text == "")
            {
                // Shows a message and returns before any query, leaving the counts, TestGedraaid
                // and GetesteCode unchanged.
                ScriptaUtil.ScriptaMessageBoxNew.Show("Vul de bestaande gebruikerscode in, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "FrmBelvoBexEditUserCode");
                tbBestaand.Select();
                return;
            }

            // Queries the pairs one at a time, in table order, awaiting each count before the
            // next.
            for (int i = 0; i < dtTabellen.Rows.Count; i++)
            {
                string TabelNaam = dtTabellen.Rows[i]["TabelNaam"].ToString();
                string VeldNaam = dtTabellen.Rows[i]["VeldNaam"].ToString();
                // IndexOf is 0 only when the name begins with MAcc. A name that lacks MAcc, or has
                // it later, gets the prefix. For example, Uren becomes MAXUren when
                // VestigingString is X.
                if (TabelNaam.IndexOf("MAcc") != 0)
                {
                    // Nieuw applies the same rule, so counts and updates address the same physical
                    // tables.
                    TabelNaam = "MA" + Program.VestigingString + TabelNaam;
                }
                // Doubling single quotes keeps the code inside its SQL string literal. For
                // example, O'Brien is sent as 'O''Brien'. The count(*) query returns one row,
                // whose Aantal value is converted to int.
                int Aantal = Convert.ToInt32((await clMisaData.dtAlgemeenAsync("Select count(*) as Aantal from " + TabelNaam + " where " + VeldNaam + " = '" + tbBestaand.Text.Replace("'", "''") + "'")).Rows[0]["Aantal"]);
                // One pair with a nonzero count is enough to allow Nieuw. Pairs with zero still
                // get their count stored below.
                if (Aantal > 0)
                {
                    TestGedraaid = true;
                }
                // Overwrites the count from any earlier test, so a pair with zero rows now is
                // skipped by Nieuw.
                dtTabellen.Rows[i]["Aantal"] = Aantal;
            }
            // Recorded only after every pair has been counted. If a query throws, the previous
            // tested code stays in place.
            GetesteCode = tbBestaand.Text;
            // Columns already exist at this point, so this call only rebinds the grid and re-adds
            // the text columns that show the new counts.
            await VulDGVAsync();
        }

        /// <summary>
        /// Adapts the base class's void Ververs to the async VerversAsync; callers of Ververs do
        /// not wait for the counting to finish.
        /// </summary>
        protected async override void Ververs()
        {
            await VerversAsync();
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent; it does nothing.
        /// </summary>
        private void FrmBelvoBexEditUserCode_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds one UPDATE for each pair the last test counted, shows the first one for approval,
        /// then runs them all through RunSQLTransactieAsync.
        /// </summary>
        protected async override void Nieuw()
        {
            // Nieuw refuses to run until a test has found the old code at least once, and the old
            // code must be the one used in the last test.
            if (!TestGedraaid || tbBestaand.Text != GetesteCode)
            {
                // Returns before any SQL is built or run.
                ScriptaUtil.ScriptaMessageBoxNew.Show("Draai eerst test (met een bestaande gebruikerscode), bewerking afgebroken");
                return;
            }

            // Only an empty new code is rejected; it is not compared with the existing code.
            if (tbNieuw.Text == "")
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Vul de nieuwe gebruikerscode in, bewerking afgebroken");
                tbNieuw.Select();
                return;
            }

            // Set after the first approval, so later statements are added without another prompt.
            bool SQLGoedgekeurd = false;
            // Collects the statements in the order of dtTabellen rows.
            List<string> Opdrachten = new List<string>();
            for (int i = 0; i < dtTabellen.Rows.Count; i++)
            {
                // Uses the counts from the last test rather than counting again, so only pairs
                // that held the code at test time are updated.
                if (Convert.ToInt32(dtTabellen.Rows[i]["Aantal"]) > 0)
                {
                    string TabelNaam = dtTabellen.Rows[i]["TabelNaam"].ToString();
                    string VeldNaam = dtTabellen.Rows[i]["VeldNaam"].ToString();
                    if (TabelNaam.IndexOf("MAcc") != 0)
                    {
                        // Applies the same MAcc prefix rule as VerversAsync, so each update
                        // targets the table that was counted.
                        TabelNaam = "MA" + Program.VestigingString + TabelNaam;
                    }
                    // Both codes have their quotes doubled. For pair Uren and UurGebruiker, with
                    // old code ab and new code cd, this gives: Update MA…Uren set UurGebruiker =
                    // 'cd' where UurGebruiker = 'ab'.
                    string sSQL = "Update " + TabelNaam + " set " + VeldNaam + " = '" + tbNieuw.Text.Replace("'", "''") + "' where " + VeldNaam + " = '" + tbBestaand.Text.Replace("'", "''") + "'";
                    // Only the first statement is shown for approval; it stands for the whole
                    // batch.
                    if (!SQLGoedgekeurd)
                    {
                        // The prompt contains the full SQL, so the user sees the actual table,
                        // field and both codes.
                        if (ScriptaUtil.ScriptaMessageBoxNew.Show("SQL uitvoeren?\r\n" + sSQL, "", MessageBoxButtons.YesNo, MessageBoxIcon.None, false, "", "formulier") == DialogResult.Yes)
                        {
                            SQLGoedgekeurd = true;
                        }
                        else
                        {
                            // Declining returns before RunSQLTransactieAsync, so no statement in
                            // Opdrachten is run.
                            ScriptaUtil.ScriptaMessageBoxNew.Show("Bewerking afgebroken");
                            return;
                        }
                    }
                    // The updates are collected in the order of dtTabellen and run below in one
                    // transaction, so a failing one leaves every table as it was.
                    Opdrachten.Add(sSQL);
                }
            }
            // Runs only after the loop has built every statement and the user has approved. The
            // counts in dtTabellen are not refreshed afterwards.
            await ScriptaUtil.ScriptaMySql.RunSQLTransactieAsync(Opdrachten);
        }
    }
}
