/*
 * Builds multi-column combo boxes on forms through Formulieren.MaakMcb and MaakMcbAsync, each
 * filled from a lookup table read with clMisaData.dtAlgemeenAsync, mostly from tables named "MA"
 * plus Program.VestigingString plus a suffix. Hour types, articles, administrations, debtors,
 * transport means and employees are cached in static DataTables, where an empty table counts as
 * not loaded; VerversStamtabellenMCB empties them all so the next use reloads, while the other
 * lookups query on every call. Text values placed between quotes in SQL go through SqlWaarde
 * first. The administration builders return the code of the row marked as default, and
 * mcbAdministratiesCreate also stores it in Program.Adm_Code, which the debtor and project lists
 * read.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public static class clMisaMCB
    {
        /// <summary>
        /// Static caches shared by every form; they stay filled until VerversStamtabellenMCB or a
        /// builder below replaces them.
        /// </summary>
        public static DataTable PubDtUursoorten = new DataTable();
        public static DataTable pubDtArtikelen = new DataTable();
        /// <summary>
        /// Adm_Code that pubDtArtikelen was last loaded for, so a call for another code reloads the
        /// articles.
        /// </summary>
        private static string prvArtikelenAdmCode = null;
        public static DataTable pubDtEmployee = new DataTable(); 

        private static DataTable prvDtAdministraties = new DataTable();
        /// <summary>
        /// The getter loads synchronously through ScriptaMySql.dtAlgemeen whenever the cached table
        /// has no rows, so a branch without administrations is queried again on every read; rows
        /// come highest AdminCode first because of the descending order.
        /// </summary>
        public static DataTable pubDtAdministraties
        {
            get
            {
                if (prvDtAdministraties.Rows.Count == 0)
                {
                    prvDtAdministraties = ScriptaMySql.dtAlgemeen("Select * from MA" + Program.VestigingString + "Administraties order by AdminCode desc;", Program.ConnectStringMySQL, "", true);

                }
                return prvDtAdministraties;
            }
            // Assigning a table with no rows makes the next read reload from the database.
            set 
            { 
                prvDtAdministraties = value;
            }
        }

        public static DataTable pubdtDebiteuren = new DataTable();
        public static DataTable pubdtVervoerMiddellen = new DataTable();

        /// <summary>
        /// maakt een tekstwaarde veilig voor gebruik tussen enkele quotes in een sql-opdracht
        /// </summary>
        internal static string SqlWaarde(string Waarde)
        {
            // Doubles every backslash and single quote, and turns null into an empty string; for
            // example a'b\c becomes a''b\\c, which callers then wrap in single quotes.
            return (Waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Replaces every cache with a new empty table; the assignment to pubDtAdministraties goes
        /// through its setter, so its next read reloads, and the article cache reloads because its
        /// table has no columns even though prvArtikelenAdmCode is kept.
        /// </summary>
        public static void VerversStamtabellenMCB()
        {
            PubDtUursoorten = new System.Data.DataTable();
            PubDtUursoorten = new System.Data.DataTable();
            pubDtAdministraties = new System.Data.DataTable();
            pubDtArtikelen = new System.Data.DataTable();
            pubdtDebiteuren = new System.Data.DataTable();
            pubdtVervoerMiddellen = new System.Data.DataTable();
            pubDtEmployee = new System.Data.DataTable();
        }

        /// <summary>
        /// maakt comboboxt voor de administraties
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        /// <param name="ttHelpTekst">the tool tip: if ttHelptext <> '' show tooltip</param>
        public static async Task<string> mcbTorroroAVAdministratiesCreate(ScriptaForm Formulier, ScriptaTextBox tbVoorbeeld, ToolTip ttHelpTekst,
            bool AlleenActief = true, string NaamMCB = "mcbTorroroAVAdministraties")
        {
            // Reads only rows with AVAdmActief set and hands the full table to the synchronous
            // MaakMcb.
            var dtTorroroAVAdministratie = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroAVAdministraties where AVAdmActief = true", "");

            string[,] strColumns = new string[,]{{"AVAdmCode", "Code", "50"},
            {"AVAdmOmschrijving", "Omschrijving", "250"},
            {"AVAdmVerzamel", "Verzamel", "50"},
                {"AVAdmDefault", "AVAdmDefault", "50" }};

            Formulieren.MaakMcb(Formulier, tbVoorbeeld, dtTorroroAVAdministratie, NaamMCB, strColumns, "AVAdmCode", "AVAdmCode", ttHelpTekst);

            //maak de default
            for (int i = 0; i < dtTorroroAVAdministratie.Rows.Count; i++)
            {
                // Returns the trimmed AVAdmCode of the first row whose AVAdmDefault converts to
                // true, or an empty string when no row is marked.
                if(Convert.ToBoolean(dtTorroroAVAdministratie.Rows[i]["AVAdmDefault"]))
                {
                    return dtTorroroAVAdministratie.Rows[i]["AVAdmCode"].ToString().Trim();
                }
            }

            return "";

        }

        public static async Task<string> mcbSPColumnTypesCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst, string mcbNaam = "mcbSPColumnType")
        {

            // Builds the two choices in memory without a query and returns the control name it was
            // given.
            DataTable dtTypes = new DataTable();
            dtTypes.Columns.Add("Type", typeof(string));
            dtTypes.Rows.Add(new object[] { "Text" });
            dtTypes.Rows.Add(new object[] { "MultiChoice" });


                string[,] strColumns = new string[,]{{"Type", "Type","100"}};

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtTypes, mcbNaam, strColumns, "Type", "Type", ttHelpTekst);

            return mcbNaam;
        }

        /// <summary>
        /// maakt comboboxt voor de administraties
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        /// <param name="ttHelpTekst">the tool tip: if ttHelptext <> '' show tooltip</param>
        public static async Task<string> mcbAdministratiesCreate(Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst, string mcbNaam = "mcbAdministraties",
            bool IedereenZichtbaar = false, int Jaar = -1)
        {

            // vullen
            await clMisaMCB.FillDtAdministraties();

            // delen
            if (pubDtAdministraties.Rows.Count == 0)
            {
                // Only warns; the method goes on and builds the control from whatever rows remain,
                // possibly none.
                ScriptaMessageBoxNew.Show("Definieer nog administraties via AccountView/Administraties");
            }

            DataTable dtAdministratieCopy;

            // kolomen
            string[,] strColumns = new string[,]{{"AdminCode", "Code", "100"},
            {"Jaar", "Jaar", "50"},
            {"AdministratieNaam", "Naam", "300"},
            {"ProjectFilter", "Filter", "0"},
            {"DefaultAdministratie", "Default", "0"}};

            // Works on a copy so the filters below never shrink the shared cache.
            dtAdministratieCopy = pubDtAdministraties.Copy();


            // zichtbaar voor iedereen
            if (IedereenZichtbaar == false)
            {
                // Unless IedereenZichtbaar is set, keeps only rows flagged ZichtbaarIedereen;
                // GetUpperBound(0) of -1 means no row matched, and that case is handled apart
                // because CopyToDataTable throws on an empty row set.
                var RowsIedereen = dtAdministratieCopy.Select("ZichtbaarIedereen = true");
                if (RowsIedereen.GetUpperBound(0) == -1)
                {
                    ScriptaMessageBoxNew.Show("Geen voor iedereen toegangkeljke administraties");
                    // Clone keeps the columns without rows, so the control is still built but
                    // empty.
                    dtAdministratieCopy = pubDtAdministraties.Clone();
                }
                else
                {
                    dtAdministratieCopy = RowsIedereen.CopyToDataTable();
                }
            }

            // actief
            var Rows = dtAdministratieCopy.Select("AdminActief = true");

            // When no row is active, the table keeps the rows from the previous step instead of
            // becoming empty.
            if (Rows.GetUpperBound(0) == -1)
            {
                ScriptaMessageBoxNew.Show("Geen actieve administraties, ga naar Accountview-->Administraties om minimaal één administratie op actief te zetten", "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "clMisaMCB.mcbAdministratiesCreate");
            }
            else
            {

                dtAdministratieCopy = Rows.CopyToDataTable();

            }

            // jaar
            if (Jaar > 2000)
            {
                // The year filter applies only for Jaar above 2000, so the default -1 keeps every
                // year; otherwise only rows whose Jaar equals it remain, or an empty clone when
                // none match.
                var dtRows = dtAdministratieCopy.Select("Jaar = " + Jaar.ToString());
                if (dtRows.GetUpperBound(0) == -1)
                {
                    ScriptaMessageBoxNew.Show("Geen administraties voor jaar " + Jaar.ToString());
                    dtAdministratieCopy = pubDtAdministraties.Clone();
                }
                else
                {

                    dtAdministratieCopy = dtRows.CopyToDataTable();

                }
            }


            // maken 
             await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtAdministratieCopy, mcbNaam, strColumns, "AdminCode", "AdminCode", ttHelpTekst);

            // The default flag may come back as numeric 1 or as boolean True, so both string forms
            // are accepted; the first match is stored in Program.Adm_Code, which mcbProjectsCreate
            // and the debtor list later read.
            for (int _i = 0; _i < dtAdministratieCopy.Rows.Count; _i++)
            {
                if (dtAdministratieCopy.Rows[_i]["DefaultAdministratie"].ToString() == "1" || dtAdministratieCopy.Rows[_i]["DefaultAdministratie"].ToString() == "True")
                {
                    Program.Adm_Code = dtAdministratieCopy.Rows[_i]["AdminCode"].ToString().Trim();
                    return Program.Adm_Code;
                }
            }

            // Returns an empty string and leaves Program.Adm_Code unchanged when no remaining row
            // is the default.
            return "";


        }


        /// <summary>
        /// Reading pubDtAdministraties runs its getter, which already reloads a table with no rows;
        /// this branch is reached only when that load returns a table without columns, and then a
        /// second, asynchronous load replaces it.
        /// </summary>
        public static async Task FillDtAdministraties()
        {
            if (pubDtAdministraties.Columns.Count == 0)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("DtAdministratie is leeg, dit mag niet meer voorkomen");
                pubDtAdministraties = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Administraties order by AdminCode desc;", "");
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited: the caller gets control back at the first await,
        /// before the combo box exists, and exceptions thrown after that point do not reach the
        /// caller.
        /// </summary>
        public static async void mcbVervoerMiddelCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {
            // vullen 
            if (pubdtVervoerMiddellen.DataSet == null || pubdtVervoerMiddellen.Rows.Count == 0 || pubdtVervoerMiddellen.Columns.Count == 0)
            {
                // Loads when the cache is not part of a DataSet, has no rows or has no columns, so
                // a table outside any DataSet is loaded again on every call.
                pubdtVervoerMiddellen = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString +
                    "Vervoer where VervoerActief = true order by VervoerCode","");

            }

            string[,] strColumns = new string[,]{
            {"VervoerNummer", "Nummer","0"},
            {"VervoerCode", "Code", "50"},
            {"VervoerOmschrijving", "Omschrijving", "250"},
                {"VervoerDefault", "Standaard", "50"}};

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, pubdtVervoerMiddellen, "mcbVervoerMiddel", strColumns, "VervoerNummer", "VervoerCode", ttHelpTekst);

        }

        public static async void mcbDebiteurenCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {
            // vullen
            if (pubdtDebiteuren.DataSet == null || pubdtDebiteuren.Rows.Count == 0 || pubdtDebiteuren.Columns.Count == 0)
            {
                // Lists each distinct Sub_Nr of active projects in Program.Adm_Code as it is at
                // load time; the cache is not tied to that code, so only VerversStamtabellenMCB or
                // an empty table makes it follow a changed Program.Adm_Code.
                pubdtDebiteuren = await clMisaData.dtAlgemeenAsync("Select distinct Sub_Nr from MA" + Program.VestigingString + "Projects where Adm_Code = '" +
                    SqlWaarde(Program.Adm_Code) + "' and ProjectNonActief = false order by Sub_Nr","");

            }
            string[,] strColumns = new string[,]{{"Sub_Nr", "Debiteur", "50"}};

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, pubdtDebiteuren, "mcbDebiteuren", strColumns, "Sub_Nr", "Sub_Nr", ttHelpTekst);

        }


        public static async Task mcbProjectTypesCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {

            //get data
            DataTable dtProjectTypes = await clMisaData.dtAlgemeenAsync("Select * from MAccProjectTypes order by ProjectTypeCode", "");


            // Project types come from MAccProjectTypes, without the Vestiging prefix, and are
            // reread on each call; the control is built through the synchronous MaakMcb.
            string[,] strColumns = new string[,]{{"ProjectTypeNummer", "Type", "0"},
            {"ProjectTypeCode", "Code", "50"},
            {"ProjectTypeOmschrijving", "Omschrijving", "300"}, {"ProjectTypeDefault", "Default", "0"}};

            Formulieren.MaakMcb(Formulier, Voorbeeld, dtProjectTypes, "mcbProjectTypes", strColumns, "ProjectTypeNummer", "ProjectTypeCode", ttHelpTekst);

        }

        public static async Task mcbProjectsCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst, string NaamMCB,
            bool InclProjectsNonActief = false, string Adm_Code = "")
        {

            // An empty Adm_Code falls back to Program.Adm_Code.
            if (Adm_Code == "")
                {
                Adm_Code = Program.Adm_Code;
            }

            //alleen project met artikelen vullen
            string forSql = "Select * from MA" + Program.VestigingString + "Projects where not isnull(ProductGroepNummer) and Adm_Code = '" + SqlWaarde(Adm_Code) + "'";

            // Projects without ProductGroepNummer are always left out; inactive ones are also left
            // out unless InclProjectsNonActief is true.
            if (!InclProjectsNonActief)
            {
                forSql = forSql + " and ProjectNonActief = false";
            }

            forSql = forSql + " order by Proj_Code";

            DataTable dt = await clMisaData.dtAlgemeenAsync(forSql, "");

            string[,] strColumns = new string[,]{{"Proj_Code", "Project", "100"},
            {"Proj_Desc", "Omschrijving","200"}
            };

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dt, NaamMCB, strColumns, "Proj_Code", "Proj_Code", ttHelpTekst);

        }



        public static async Task <bool> mcbAVProjectStatusCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {

            // Passes the work to ScriptaAV.clAVmcb and returns its success flag unchanged.
            if (!await ScriptaAV.clAVmcb.mcbProjectStatusCreate(Formulier, Voorbeeld, ttHelpTekst)) { return false; };

            return true;

        }



        public static async Task<int> mcbUurWekenCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst, bool OokToekomstigeWeken, int Jaar = 0)
        {

            // peildatum
            if (Jaar == 0)
            {
                // A Jaar of 0 means the year held in Program.Jaar.
                Jaar = Program.Jaar;
            }

            string forSql = "Select distinct UurweekDefinitieWeek, UurweekDefinitieStartDatum from MA" + Program.VestigingString + "UurwekenDefinitie where UurweekDefinitieJaar = " + Jaar.ToString();
            // Without OokToekomstigeWeken only weeks whose start date is today or earlier remain.
            if (!OokToekomstigeWeken)
            {
                forSql = forSql + " and UurweekDefinitieStartDatum <= " + ScriptaMySql.MaakMySqlDatum(System.DateTime.Today);
            }

            forSql = forSql + " order by UurweekDefinitieWeek";

            DataTable dtWeken = await clMisaData.dtAlgemeenAsync(forSql, "");

            string[,] strColumns = new string[,]{{"UurweekDefinitieWeek", "Week", "100"},
            {"UurweekDefinitieStartDatum", "Startdatum","200"}
            };

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtWeken, "mcbUurWeken", strColumns, "UurweekDefinitieWeek", "UurweekDefinitieWeek", ttHelpTekst);


            // Rows are ordered by week number, so the last row holds the highest week; with future
            // weeks excluded that is the latest week that has started, e.g. weeks 1 to 52 defined
            // and week 10 the latest begun gives 10. The lowercase column name still resolves
            // because DataTable falls back to a case-insensitive column lookup. An empty result
            // returns 0.
            if (dtWeken.Rows.Count > 0)
            {

                return Convert.ToInt32(dtWeken.Rows[dtWeken.Rows.Count - 1]["uurweekDefinitieWeek"]);

            }


            return 0;
        }



        public static async Task mcbUursoortenCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, int UursoortProductGroepNummer, ToolTip ttHelpTekst)
        {


            //vullen
            DataTable dtUursoorten = PubDtUursoorten;
            // A product group number above -1 always queries that group's rows and leaves
            // PubDtUursoorten untouched; -1 or lower uses the cache, loading it only when it has
            // no columns. For example 5 filters on group 5 on every call, while -1 reads all hour
            // types once.
            if (PubDtUursoorten.Columns.Count == 0 || UursoortProductGroepNummer > -1)
            {
                string forsql = "Select * from MA" + Program.VestigingString + "Uursoorten ";

                if (UursoortProductGroepNummer > -1)
                {
                    forsql = forsql + " where UursoortProductGroepNummer = " + UursoortProductGroepNummer.ToString();
                }

                forsql = forsql + " Order by UursoortCode;";

                dtUursoorten = await clMisaData.dtAlgemeenAsync(forsql, "");
                if (UursoortProductGroepNummer <= -1)
                {
                    PubDtUursoorten = dtUursoorten;
                }

            }

            string[,] strColumns = new string[,]{
            {"UursoortNummer", "Nummer","0"},
            {"UursoortCode", "Code", "50"},
            {"UursoortOmschrijving", "Omschrijving", "200"}};

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtUursoorten, "mcbUursoorten", strColumns, "UursoortNummer", "UursoortCode", ttHelpTekst);
        }



        public static async Task <bool> mcbEmployeeCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst,
            System.DateTime? PeilDatumActief = null,  Boolean PlusKilometer = false)
        {  //  vullen

            if (PeilDatumActief == null)
            {
                PeilDatumActief = System.DateTime.Today;
            }

            string PeilDatumActiefAsString = ScriptaMySql.MaakMySqlDatum(PeilDatumActief.Value);

            // The reference date only matters on the load that fills the empty cache; later calls
            // reuse those rows whatever date they pass.
            if (pubDtEmployee.Columns.Count == 0)
            {
                // Employees with no Date_Out are given a fixed far-future one, so they count as
                // active; others count only when leaving after the reference date.
                pubDtEmployee = await clMisaData.dtAlgemeenAsync("Select Emp_Nr, Ad_Name, EmpEmail from MA" + Program.VestigingString + "Employee where if(isnull(Date_Out), '2099-01-01', Date_Out) > " + PeilDatumActiefAsString + " Order by Emp_Nr","");

                // Adds one extra row with Emp_Nr KM and no e-mail to the cached table; because
                // this happens only on load, it appears once.
                pubDtEmployee.Rows.Add(new object[] { "KM", "Kilometer"});

            }

            string[,] strColumns = new string[,]{
            {"Emp_Nr", "Code", "40"},
            {"Ad_Name", "Naam", "150" },
                {"EmpEmail", "Email", "250" }};

            // Returns whatever MaakMcbAsync reports.
            return await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, pubDtEmployee, "mcbEmployee", strColumns, "Emp_Nr", "Emp_Nr", ttHelpTekst);

        }

        /// <summary>
        /// maakt comboboxt voor productgroep
        /// </summary>
        /// <param name="Formulier">de bijbehorende is ingestald erdoor heen geven </param>
        /// <param name="Voorbeeld"> bijbehorend tekstvenster is instelbaar</param>
        public static async Task mcbProductGroepCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {
            //vullen
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep where ProductGroepActief = true order by ProductGroepCode;", "");

            // Lists every active product group, ordered by code, on each call.
            await MaakMcbProductGroep(Formulier, Voorbeeld, dt, ttHelpTekst);

        }

        /// <summary>
        /// maakt comboboxt voor productgroep
        /// </summary>
        /// <param name="Formulier">de bijbehorende is ingesteld erdoor heen geven </param>
        /// <param name="Voorbeeld"> bijbehorend tekstvenster is instelbaar</param>
        /// <param name="AdviesSoort"> cahndy betovering dat er een adviessoort ingegeven moet worden</param>
        public static async void mcbProductGroepCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, int AdviesSoort, ToolTip ttHelpTekst)
        {
            // Same list narrowed to the given AdviesSoortNummer.
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep where ProductGroepActief = true and AdviesSoortNummer = " + AdviesSoort.ToString() +
                " order by ProductGroepCode;", "");

            // Calls the async void DataTable overload without awaiting it, so this method may
            // finish before the control is built.
            mcbProductGroepCreate(Formulier, Voorbeeld, dt, ttHelpTekst);


        }

        /// <summary>
        /// maakt comboboxt voor productgroep
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        /// <param name="dtProductGroepen">Dat is een dt van productgroepen, mag ook de gefilterde zijn van de algemene productgroepen</param>
        public static async void mcbProductGroepCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, DataTable dtProductGroepen,
            ToolTip ttHelpTekst)
        {
            await MaakMcbProductGroep(Formulier, Voorbeeld, dtProductGroepen, ttHelpTekst);
        }

        /// <summary>
        /// Single place defining the columns and the control name mcbProductGroep shared by every
        /// product-group overload.
        /// </summary>
        private static async Task MaakMcbProductGroep(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, DataTable dtProductGroepen,
            ToolTip ttHelpTekst)
        {

            // maken 
            string[,] strColumns = new string[,]{{"ProductGroepNummer", "Nummer","0"},
            {"ProductGroepCode", "Code", "50"},
            {"ProductGroepOmschrijving", "Omschrijving", "250"}};

            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtProductGroepen, "mcbProductGroep", strColumns, "ProductGroepNummer", "ProductGroepCode", ttHelpTekst);
        }

        /// <summary>
        /// maakt comboboxt voor artikelen van de default administratie
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        public static async void mcbArtikelenCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {

            //vullen
            if (pubDtAdministraties.Columns.Count == 0)
            {
                // The getter of pubDtAdministraties already reloads an empty table, so this load
                // runs only when that returns no columns.
                pubDtAdministraties = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Administraties order by AdminCode desc;", "");
            }
            // Takes the first row with DefaultAdministratie true, which in the descending
            // AdminCode order is the highest code marked default.
            var Rows = pubDtAdministraties.Select("DefaultAdministratie = true");
            if (Rows.GetUpperBound(0) > -1)
            {

                // Starts the Adm_Code overload without awaiting it, since that overload is async
                // void.
                mcbArtikelenCreate(Formulier, Voorbeeld, Rows[0]["AdminCode"].ToString(), ttHelpTekst);
            }
            else
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Geen default administratie gedefinieerd...");
            }


        }

        /// <summary>
        /// maakt comboboxt voor artikelen, als Adm_Code niet ingevoerd wordt dan default
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        /// <param name="Adm_Code">adm_Code geeft links naar projecten en artikelen in het geval er artikelen van verschillende administraties moeten worden getoond</param>
        public static async void mcbArtikelenCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, string Adm_Code, ToolTip ttHelpTekst)
        {

            // vullen
            if (pubDtArtikelen.Columns.Count == 0 || prvArtikelenAdmCode != Adm_Code)
            {
                // Reloads when the cache has no columns or was loaded for another code; calling
                // with 01 then 02 reloads twice, while 02 again reuses the rows.
                pubDtArtikelen = await clMisaData.dtAlgemeenAsync("select * from MA" + Program.VestigingString + "Artikelen where adm_code = '" + SqlWaarde(Adm_Code) + "'", "");
                prvArtikelenAdmCode = Adm_Code;
            }

// maken 
string[,] strColumns = new string[,]{{"ArtikelNummer", "Art","0"},
            {"art_code", "Art", "50"},
            {"art_desc1", "Omschrijving", "300"}};

            // Passes art_code for both field arguments, while ArtikelNummer appears only in the
            // column list.
            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, pubDtArtikelen, "mcbArtikelen", strColumns, "art_code" , "art_code" , ttHelpTekst);
        }


        public static async Task mcbProjectleiderCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, string Adm_Code, ToolTip ttHelpTekst)
        {


            //vullen
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select distinct Emp_Nr from MA" + Program.VestigingString + "Projects where Adm_Code = '" + SqlWaarde(Adm_Code) + "' order by Emp_Nr;" , "");

            // maken 
            string[,] strColumns = new string[,]{{"Emp_Nr", "Med", "50"}
            };

            // The list holds each distinct Emp_Nr appearing on projects of the given Adm_Code,
            // reread on every call.
            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dt, "mcbProjectleider", strColumns, "Emp_Nr", "Emp_Nr", ttHelpTekst);

        }

        /// <summary>
        /// Maakt comboboxt voor statuscodes projecten
        /// </summary>
        /// <param name="Formulier"> the form on where the control wile be created</param>
        /// <param name="cbVoorbeeld">control which will be copied with respect to location size etc. </param>
        public static async Task mcbProjectStatusStatusCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
        {

            //vullen
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "StatusProjectStatus Where StatusActief = true", "");

            // maken 
            string[,] strColumns = new string[,]{{"StatusCode", "Code", "50"},
            {"StatusOmschrijving", "Omschrijving","250"},
            {"StatusID", "ID", "0"}
            };

            // Only rows with StatusActief set are listed; the control is named mcbProjectStatus,
            // not after the method.
            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dt, "mcbProjectStatus", strColumns, "StatusID" , "StatusCode", ttHelpTekst);

        }

            /// <summary>
            /// maakt comboboxt voor adviessoort
            /// </summary>
            /// <param name="Formulier">de bijbehorende is ingestald erdoor heen geven </param>
            /// <param name="Voorbeeld"> bijbehorend tekstvenster is instelbaar</param>
            public static async void mcbAdviesSoortCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttScriptaTooltip)
        {
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "AdviesSoorten order by AdviesSoortCode;", "");

            // Hands the loaded table to the DataTable overload without awaiting it; both overloads
            // are async void.
            mcbAdviesSoortCreate(Formulier, Voorbeeld, dt, ttScriptaTooltip);

         }


        public static async void mcbAdviesSoortCreate(System.Windows.Forms.Form Formulier, ScriptaTextBox Voorbeeld, DataTable dtAdviesSoorten, ToolTip ttScriptaTooltip)
        {

           

            // maken 
            string[,] strColumns = new string[,]{{"AdviesSoortNummer", "Nummer","0"},
            {"AdviesSoortCode", "Code", "50"},
            {"AdviesSoortOmschrijving", "Omschrijving", "250"}};

            // Shared column layout for the control named mcbAdviesSoort.
            await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dtAdviesSoorten, "mcbAdviesSoort", strColumns, "AdviesSoortNummer", "AdviesSoortCode", ttScriptaTooltip);
        }




    }
}
