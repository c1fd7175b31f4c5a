/*
 * Keeps one record of the StatusProject table in memory as typed properties and moves it between
 * the database, form fields and a static per-ID cache. StatusProjectDossier returns a cached
 * instance, or creates one and fills it through LaadData, which queries the row by
 * pubStatusProjectID and lets LaadDataRegels copy each column into its property. Form work goes
 * through FormulierVelden, which selects the field definitions for one form and this table, and
 * DataLayersUtil, which writes properties to the form or reads them back by those definitions.
 * Saving runs SaveData for the log defaults, then SaveDataGenerated, which checks varchar lengths
 * against the table's DESCRIBE output and runs an UPDATE for an ID above -1, or otherwise an
 * INSERT with on duplicate key update.
 */
using ScriptaUtil;
using ScriptaUtil.BaseClasses;
using ScriptaUtil.DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using File = System.IO.File;
using Font = System.Drawing.Font;

namespace BelvoBex.DataLayer.StatusProject
{
    /// <summary>
    /// Each instance holds one row. Every column has a prv backing field with a pub property, which
    /// LaadDataRegels fills and SaveDataGenerated writes out. The pubSQL-prefixed companions are
    /// separate values that are not filled from the row.
    /// </summary>
    public class StatusProject
    {
        /// <summary>
        /// When true, LaadDataGenerated shows no staff warning for an unset ID (-1), so a record
        /// being created can call LaadData without a message; the load still returns false.
        /// </summary>
        public bool pubNewStatusProject = false;
        /// <summary>
        /// Filters the cached form-field definitions to rows whose FormVeldFormulier equals the
        /// form's Name and whose FormVeldTabel is 'StatusProject'. CopyToDataTable throws when no
        /// rows match, so an empty match also lands in the catch. In that case the user sees a
        /// message and the caller gets null instead of an empty table, which every caller must
        /// check.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'StatusProject'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Noordpunt Software");
                return null;
            }
        }

        #region Tabelvelden

        #region StatusProjectAantekening

        /// <summary>
        /// Strings start as "" rather than null. MaakMySqlString calls Replace on each string
        /// property when saving, so a null would throw there. LaadDataRegels keeps them non-null
        /// because ToString of a DBNull value gives "".
        /// </summary>
        private string prvStatusProjectAantekening = "";
        public string pubStatusProjectAantekening
        {
            get
            {
                return prvStatusProjectAantekening;
            }
            set
            {
                prvStatusProjectAantekening = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectAantekening { get; set; }

        #endregion
        #region StatusProjectAantekeningDatum

        /// <summary>
        /// DateTime.MinValue, the default, stands for "no date": LaadDataRegels sets it for an
        /// empty column, and SaveData treats it as unset for the log date.
        /// </summary>
        private DateTime prvStatusProjectAantekeningDatum;
        public DateTime pubStatusProjectAantekeningDatum
        {
            get
            {
                return prvStatusProjectAantekeningDatum;
            }
            set
            {
                prvStatusProjectAantekeningDatum = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public DateTime pubSQLStatusProjectAantekeningDatum { get; set; }

        public DateTime pubSQLMinStatusProjectAantekeningDatum { get; set; }
        public DateTime pubSQLMaxStatusProjectAantekeningDatum { get; set; }

        #endregion
        #region StatusProjectActief

        /// <summary>
        /// A new instance starts active, but LaadDataRegels first resets this to false, so a loaded
        /// row whose value cannot be converted ends up inactive.
        /// </summary>
        private bool prvStatusProjectActief = true;
        public bool pubStatusProjectActief
        {
            get
            {
                return prvStatusProjectActief;
            }
            set
            {
                prvStatusProjectActief = value;
            }
        }

        public bool pubSQLStatusProjectActief { get; set; }

        #endregion
        #region StatusProjectDeadline

        private DateTime prvStatusProjectDeadline;
        public DateTime pubStatusProjectDeadline
        {
            get
            {
                return prvStatusProjectDeadline;
            }
            set
            {
                prvStatusProjectDeadline = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public DateTime pubSQLStatusProjectDeadline { get; set; }
        public DateTime pubSQLMinStatusProjectDeadline { get; set; }
        public DateTime pubSQLMaxStatusProjectDeadline { get; set; }
        #endregion
        #region StatusProjectDeadlineToelichting

        private string prvStatusProjectDeadlineToelichting = "";
        public string pubStatusProjectDeadlineToelichting
        {
            get
            {
                return prvStatusProjectDeadlineToelichting;
            }
            set
            {
                prvStatusProjectDeadlineToelichting = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectDeadlineToelichting { get; set; }

        #endregion
        #region StatusProjectGereed

        /// <summary>
        /// Like Actief, this defaults to false and is reset to false before loading, so a NULL
        /// column reads as not finished.
        /// </summary>
        private bool prvStatusProjectGereed;
        public bool pubStatusProjectGereed
        {
            get
            {
                return prvStatusProjectGereed;
            }
            set
            {
                prvStatusProjectGereed = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public bool pubSQLStatusProjectGereed { get; set; }

        #endregion
        #region StatusProjectGereedDatum

        private DateTime prvStatusProjectGereedDatum;
        public DateTime pubStatusProjectGereedDatum
        {
            get
            {
                return prvStatusProjectGereedDatum;
            }
            set
            {
                prvStatusProjectGereedDatum = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public DateTime pubSQLStatusProjectGereedDatum { get; set; }

        public DateTime pubSQLMinStatusProjectGereedDatum { get; set; }
        public DateTime pubSQLMaxStatusProjectGereedDatum { get; set; }

        #endregion
        #region StatusProjectID

        /// <summary>
        /// -1 marks a record not yet in the table: LaadDataGenerated refuses to load it and
        /// SaveDataGenerated inserts it. Any value above -1 is saved with an UPDATE on that ID, and
        /// only values above 0 get the last-change check in SaveDataFromFormGenerated. The field
        /// default is 0, not -1.
        /// </summary>
        private int prvStatusProjectID;
        public int pubStatusProjectID
        {
            get
            {
                return prvStatusProjectID;
            }
            set
            {
                prvStatusProjectID = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public int pubSQLStatusProjectID { get; set; }
        public int pubSQLMinStatusProjectID { get; set; }
        public int pubSQLMaxStatusProjectID { get; set; }
        #endregion
        #region StatusProjectLastChangeDate

        /// <summary>
        /// Set to DateTime.Now on each save and stored with the row. SaveDataFromFormGenerated
        /// passes the value read at load time to the last-change check, so changing it between
        /// loading and saving alters what that check compares.
        /// </summary>
        private DateTime prvStatusProjectLastChangeDate;
        public DateTime pubStatusProjectLastChangeDate
        {
            get
            {
                return prvStatusProjectLastChangeDate;
            }
            set
            {
                prvStatusProjectLastChangeDate = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public DateTime pubSQLStatusProjectLastChangeDate { get; set; }
        public DateTime pubSQLMinStatusProjectLastChangeDate { get; set; }
        public DateTime pubSQLMaxStatusProjectLastChangeDate { get; set; }
        #endregion
        #region StatusProjectLogAantekening

        /// <summary>
        /// The four Log properties are given defaults by SaveData only when they are empty or
        /// MinValue; otherwise the loaded or form value is saved as is.
        /// </summary>
        private string prvStatusProjectLogAantekening = "";
        public string pubStatusProjectLogAantekening
        {
            get
            {
                return prvStatusProjectLogAantekening;
            }
            set
            {
                prvStatusProjectLogAantekening = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectLogAantekening { get; set; }

        #endregion
        #region StatusProjectLogComputer

        private string prvStatusProjectLogComputer = "";
        public string pubStatusProjectLogComputer
        {
            get
            {
                return prvStatusProjectLogComputer;
            }
            set
            {
                prvStatusProjectLogComputer = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectLogComputer { get; set; }

        #endregion
        #region StatusProjectLogDatum

        private DateTime prvStatusProjectLogDatum;
        public DateTime pubStatusProjectLogDatum
        {
            get
            {
                return prvStatusProjectLogDatum;
            }
            set
            {
                prvStatusProjectLogDatum = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public DateTime pubSQLStatusProjectLogDatum { get; set; }

        public DateTime pubSQLMinStatusProjectLogDatum { get; set; }
        public DateTime pubSQLMaxStatusProjectLogDatum { get; set; }

        #endregion
        #region StatusProjectLogGebruiker

        private string prvStatusProjectLogGebruiker = "";
        public string pubStatusProjectLogGebruiker
        {
            get
            {
                return prvStatusProjectLogGebruiker;
            }
            set
            {
                prvStatusProjectLogGebruiker = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectLogGebruiker { get; set; }

        #endregion
        #region StatusProjectLogProgramVersion

        private string prvStatusProjectLogProgramVersion = "";
        public string pubStatusProjectLogProgramVersion
        {
            get
            {
                return prvStatusProjectLogProgramVersion;
            }
            set
            {
                prvStatusProjectLogProgramVersion = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectLogProgramVersion { get; set; }

        #endregion
        #region StatusProjectMedewerker

        private string prvStatusProjectMedewerker = "";
        public string pubStatusProjectMedewerker
        {
            get
            {
                return prvStatusProjectMedewerker;
            }
            set
            {
                prvStatusProjectMedewerker = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectMedewerker { get; set; }

        #endregion
        #region StatusProjectOmschrijving

        private string prvStatusProjectOmschrijving = "";
        public string pubStatusProjectOmschrijving
        {
            get
            {
                return prvStatusProjectOmschrijving;
            }
            set
            {
                prvStatusProjectOmschrijving = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectOmschrijving { get; set; }

        #endregion
        #region StatusProjectPlanning

        /// <summary>
        /// Integer columns such as this one are written into the SQL with plain ToString, without
        /// quotes.
        /// </summary>
        private int prvStatusProjectPlanning;
        public int pubStatusProjectPlanning
        {
            get
            {
                return prvStatusProjectPlanning;
            }
            set
            {
                prvStatusProjectPlanning = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public int pubSQLStatusProjectPlanning { get; set; }
        public int pubSQLMinStatusProjectPlanning { get; set; }
        public int pubSQLMaxStatusProjectPlanning { get; set; }
        #endregion
        #region StatusProjectPlanningDatum

        private DateTime prvStatusProjectPlanningDatum;
        public DateTime pubStatusProjectPlanningDatum
        {
            get
            {
                return prvStatusProjectPlanningDatum;
            }
            set
            {
                prvStatusProjectPlanningDatum = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public DateTime pubSQLStatusProjectPlanningDatum { get; set; }

        public DateTime pubSQLMinStatusProjectPlanningDatum { get; set; }
        public DateTime pubSQLMaxStatusProjectPlanningDatum { get; set; }

        #endregion
        #region StatusProjectPlanningToelichting

        private string prvStatusProjectPlanningToelichting = "";
        public string pubStatusProjectPlanningToelichting
        {
            get
            {
                return prvStatusProjectPlanningToelichting;
            }
            set
            {
                prvStatusProjectPlanningToelichting = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectPlanningToelichting { get; set; }

        #endregion
        #region StatusProjectProject

        private string prvStatusProjectProject = "";
        public string pubStatusProjectProject
        {
            get
            {
                return prvStatusProjectProject;
            }
            set
            {
                prvStatusProjectProject = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectProject { get; set; }

        #endregion
        #region StatusProjectProjectLeider

        private string prvStatusProjectProjectLeider = "";
        public string pubStatusProjectProjectLeider
        {
            get
            {
                return prvStatusProjectProjectLeider;
            }
            set
            {
                prvStatusProjectProjectLeider = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectProjectLeider { get; set; }

        #endregion
        #region StatusProjectStatus

        private int prvStatusProjectStatus;
        public int pubStatusProjectStatus
        {
            get
            {
                return prvStatusProjectStatus;
            }
            set
            {
                prvStatusProjectStatus = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public int pubSQLStatusProjectStatus { get; set; }
        public int pubSQLMinStatusProjectStatus { get; set; }
        public int pubSQLMaxStatusProjectStatus { get; set; }
        #endregion
        #region StatusProjectTijdbesteding

        private int prvStatusProjectTijdbesteding;
        public int pubStatusProjectTijdbesteding
        {
            get
            {
                return prvStatusProjectTijdbesteding;
            }
            set
            {
                prvStatusProjectTijdbesteding = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!! 
        /// </summary>
        public int pubSQLStatusProjectTijdbesteding { get; set; }
        public int pubSQLMinStatusProjectTijdbesteding { get; set; }
        public int pubSQLMaxStatusProjectTijdbesteding { get; set; }
        #endregion
        #region StatusProjectVolgendeActie

        private DateTime prvStatusProjectVolgendeActie;
        public DateTime pubStatusProjectVolgendeActie
        {
            get
            {
                return prvStatusProjectVolgendeActie;
            }
            set
            {
                prvStatusProjectVolgendeActie = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public DateTime pubSQLStatusProjectVolgendeActie { get; set; }

        public DateTime pubSQLMinStatusProjectVolgendeActie { get; set; }
        public DateTime pubSQLMaxStatusProjectVolgendeActie { get; set; }

        #endregion
        #region StatusProjectVolgendeActieToelichting

        private string prvStatusProjectVolgendeActieToelichting = "";
        public string pubStatusProjectVolgendeActieToelichting
        {
            get
            {
                return prvStatusProjectVolgendeActieToelichting;
            }
            set
            {
                prvStatusProjectVolgendeActieToelichting = value;
            }
        }

        /// <summary>
        /// Controleer deze alvorens hem te gebruiken!!!
        /// </summary>
        public string pubSQLStatusProjectVolgendeActieToelichting { get; set; }
        #endregion
        #endregion

        /// <summary>
        ///   Gegevens die van toepassing zijn op de op dit moment geopende instantie van deze declaratie
        /// </summary>
        public DataTable pubdtStatusProject = new DataTable();
        /// <summary>
        /// Holds the field definitions for the form last saved from or synced with.
        /// SaveDataGenerated's length check loops over these rows, so when SaveData is called
        /// without a prior form step the table stays empty and no length is checked.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();

        /// <summary>
        /// A process-wide cache shared by every caller; StatusProjectDossier adds at most one
        /// instance per ID, and entries stay until StatusProjectDossierWissen removes them.
        /// </summary>
        public static List<StatusProject> StatusProjectDossiers = new List<StatusProject>();
        // er bestaat geen connectie met een bestaande sqlrow die het mogelijk maakt te kijken of deze gegevens actueel zijn. Dat zou wel kunnen als de dataView gelijk is aan de dtStatusProject
        // maar performed dat niet echt de dataView wordt iedere keer opnieuw gemaakt en opnieuw gekoppeld, dat is veel tijd investeren terwijl ook dan nog de koppeling afwezig zou zijn met de dataView
        // dat geeft een inconsistente gegevensverstrekking aan de gebruiker wat onaccepteerbaar is.
        public static async Task<StatusProject> StatusProjectDossier(int ZoekDossier)
        {
            // A cached instance is returned as is, without querying the database again; only a
            // miss triggers LaadData.
            StatusProject Dossier = StatusProjectDossiers.Find(x => x.pubStatusProjectID == ZoekDossier);
            if (Dossier == null) {
                Dossier = new StatusProject();
                Dossier.pubStatusProjectID = ZoekDossier;
                // The instance is added to the cache whatever LaadData returns. An ID with no row
                // is therefore cached with default property values, and later calls return it
                // without trying again.
                await Dossier.LaadData();
                StatusProjectDossiers.Add(Dossier);
            }
            return Dossier;
        }
        /// <summary>
        /// Drops the cached instance for an ID so that the next StatusProjectDossier call loads it
        /// fresh. It returns true whether or not an instance was found.
        /// </summary>
        public static bool StatusProjectDossierWissen(int ZoekDossier)
        {
            StatusProject i = StatusProjectDossiers.Find(x => x.pubStatusProjectID == ZoekDossier);
            if (i != null) {
                StatusProjectDossiers.Remove(i);
            }
            return true;
        }

        #region Generated Methods by DataView.CS

        /// <summary>
        /// Returns true only when the ID is set and the query found a row. On success,
        /// pubdtStatusProject holds the query result and the properties reflect its first row.
        /// </summary>
        private async Task<bool> LaadDataGenerated()
        {
            //Laat de applicatie altijd eerst een wachttijd winnen, is zo sub-optimaal, maar preventie van crashes heeft beter prioriteit
            await Task.Delay(1);
            // -1 means no record has been chosen yet, so nothing is queried.
            if (this.pubStatusProjectID == -1) {
                if (ScriptaUtil.Program.ScriptaMedewerker && pubNewStatusProject == false) {
                    ScriptaMessageBoxNew.Show("pubStatusProjectID is niet gezet, data niet geladen");
                }
                return false;
            }

            //  Bij deze tabel wordt het laden van de gegevens op algemeen niveau NOOIT verwacht
            //  Eenvoudiger leesbare sql opstelling levert teveel fouten op
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject where StatusProjectID = " + this.pubStatusProjectID.ToString(), "", "Terug", false);

            // The field is replaced even when the result is empty, so the previous row's table is
            // dropped while the properties keep their earlier values.
            pubdtStatusProject = dt;

            // When no row matches, every property is left unchanged and the method returns false.
            // Only staff (ScriptaMedewerker) see the message.
            if (pubdtStatusProject.Rows.Count == 0) {
                if (ScriptaUtil.Program.ScriptaMedewerker) {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor StatusProjectID " + this.pubStatusProjectID.ToString());
                }
                return false;
            }

            // Only Rows[0] is read, so any further rows in the result are ignored.
            LaadDataRegels(pubdtStatusProject);

            return true;
        }
        /// <summary>
        /// Copies row 0 into the properties column by column. Each column sits in its own try, so a
        /// missing column or an unconvertible value leaves that one property as it was and the copy
        /// moves on; a table without rows changes nothing. Strings take ToString, so NULL becomes
        /// "". The two booleans are cleared before conversion, and the int columns go through
        /// Formulieren.ScriptaConvertToInt32 on their string value. The parameter shadows the
        /// pubdtStatusProject field; the only caller passes that field.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtStatusProject)
        {
            #region ondervang missende resultaten in tabel en NULL waarden van de database

            try {
                pubStatusProjectAantekening = pubdtStatusProject.Rows[0]["StatusProjectAantekening"].ToString();
            } catch {
            }

            try {
                // DBNull.ToString() is "", which is how a NULL date column is recognised here; it
                // then becomes MinValue instead of raising an error in Convert.ToDateTime.
                if (pubdtStatusProject.Rows[0]["StatusProjectAantekeningDatum"].ToString() == "") {
                    pubStatusProjectAantekeningDatum = default;
                } else {
                    try {
                        pubStatusProjectAantekeningDatum = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectAantekeningDatum"]);
                    } catch {
                    }
                }
            } catch {
            }

            // The reset comes first so that a NULL or invalid value ends as false rather than
            // keeping the previous or initial true.
            pubStatusProjectActief = false;
            try {
                pubStatusProjectActief = Convert.ToBoolean(pubdtStatusProject.Rows[0]["StatusProjectActief"]);
            } catch {
            }

            try {
                if (pubdtStatusProject.Rows[0]["StatusProjectDeadline"].ToString() == "") {
                    pubStatusProjectDeadline = default;
                } else {
                    try {
                        pubStatusProjectDeadline = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectDeadline"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                pubStatusProjectDeadlineToelichting = pubdtStatusProject.Rows[0]["StatusProjectDeadlineToelichting"].ToString();
            } catch {
            }

            pubStatusProjectGereed = false;
            try {
                pubStatusProjectGereed = Convert.ToBoolean(pubdtStatusProject.Rows[0]["StatusProjectGereed"]);
            } catch {
            }

            try {
                if (pubdtStatusProject.Rows[0]["StatusProjectGereedDatum"].ToString() == "") {
                    pubStatusProjectGereedDatum = default;
                } else {
                    try {
                        pubStatusProjectGereedDatum = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectGereedDatum"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                // Re-reads the ID from the row, which matches the value used in the WHERE clause.
                pubStatusProjectID = Formulieren.ScriptaConvertToInt32(pubdtStatusProject.Rows[0]["StatusProjectID"].ToString());
            } catch {
            }

            try {
                // This loaded value is the one handed to the last-change check when the form is
                // saved.
                if (pubdtStatusProject.Rows[0]["StatusProjectLastChangeDate"].ToString() == "") {
                    pubStatusProjectLastChangeDate = default;
                } else {
                    try {
                        pubStatusProjectLastChangeDate = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectLastChangeDate"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                pubStatusProjectLogAantekening = pubdtStatusProject.Rows[0]["StatusProjectLogAantekening"].ToString();
            } catch {
            }

            try {
                pubStatusProjectLogComputer = pubdtStatusProject.Rows[0]["StatusProjectLogComputer"].ToString();
            } catch {
            }

            try {
                // A NULL log date becomes MinValue here, which SaveData then replaces with the
                // current time on the next save.
                if (pubdtStatusProject.Rows[0]["StatusProjectLogDatum"].ToString() == "") {
                    pubStatusProjectLogDatum = default;
                } else {
                    try {
                        pubStatusProjectLogDatum = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectLogDatum"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                pubStatusProjectLogGebruiker = pubdtStatusProject.Rows[0]["StatusProjectLogGebruiker"].ToString();
            } catch {
            }

            try {
                pubStatusProjectLogProgramVersion = pubdtStatusProject.Rows[0]["StatusProjectLogProgramVersion"].ToString();
            } catch {
            }

            try {
                pubStatusProjectMedewerker = pubdtStatusProject.Rows[0]["StatusProjectMedewerker"].ToString();
            } catch {
            }

            try {
                pubStatusProjectOmschrijving = pubdtStatusProject.Rows[0]["StatusProjectOmschrijving"].ToString();
            } catch {
            }

            try {
                pubStatusProjectPlanning = Formulieren.ScriptaConvertToInt32(pubdtStatusProject.Rows[0]["StatusProjectPlanning"].ToString());
            } catch {
            }

            try {
                if (pubdtStatusProject.Rows[0]["StatusProjectPlanningDatum"].ToString() == "") {
                    pubStatusProjectPlanningDatum = default;
                } else {
                    try {
                        pubStatusProjectPlanningDatum = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectPlanningDatum"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                pubStatusProjectPlanningToelichting = pubdtStatusProject.Rows[0]["StatusProjectPlanningToelichting"].ToString();
            } catch {
            }

            try {
                pubStatusProjectProject = pubdtStatusProject.Rows[0]["StatusProjectProject"].ToString();
            } catch {
            }

            try {
                pubStatusProjectProjectLeider = pubdtStatusProject.Rows[0]["StatusProjectProjectLeider"].ToString();
            } catch {
            }

            try {
                pubStatusProjectStatus = Formulieren.ScriptaConvertToInt32(pubdtStatusProject.Rows[0]["StatusProjectStatus"].ToString());
            } catch {
            }

            try {
                pubStatusProjectTijdbesteding = Formulieren.ScriptaConvertToInt32(pubdtStatusProject.Rows[0]["StatusProjectTijdbesteding"].ToString());
            } catch {
            }

            try {
                if (pubdtStatusProject.Rows[0]["StatusProjectVolgendeActie"].ToString() == "") {
                    pubStatusProjectVolgendeActie = default;
                } else {
                    try {
                        pubStatusProjectVolgendeActie = Convert.ToDateTime(pubdtStatusProject.Rows[0]["StatusProjectVolgendeActie"]);
                    } catch {
                    }
                }
            } catch {
            }

            try {
                pubStatusProjectVolgendeActieToelichting = pubdtStatusProject.Rows[0]["StatusProjectVolgendeActieToelichting"].ToString();
            } catch {
            }

            #endregion


        }
        /// <summary>
        /// Sets the ID, loads the row, then writes the properties into the form's controls through
        /// the field definitions. It returns false when the definitions are missing.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            this.pubStatusProjectID = RegelNummer;

            // An exception in LaadData stops the method only for staff or when ShowDebugMessages
            // is on. Otherwise execution continues and the form is filled with whatever the
            // properties hold. A false result from LaadData (no row) is not checked either.
            try {
                await LaadData();
            } catch (Exception ex) {
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages) {
                    ScriptaMessageBoxNew.Show("Noordpunt Software mededeling:\r\n" + ex.Message);
                    return false;
                }
            }

            DataTable dt = await FormulierVelden(Formulier);
            // FormulierVelden has already shown its own message when it returns null, so in that
            // case the user sees two messages.
            if (dt == null || dt.Rows.Count == 0) {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in StatusProject, waarschuw Noordpunt Software");
                return false;
            }
            // The result of WritePropertiesToForm becomes this method's result.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dt, this);
        }

        /// <summary>
        /// Returns every row of the table, not just this instance's record, and changes no
        /// property.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject", "", "Terug", false);

        }
        /// <summary>
        /// The steps run in a fixed order: last-change check for existing rows, loading field
        /// definitions into dtFormulierVelden, reading the form into properties, saving, then
        /// writing the properties back. It returns false when any step before the save fails,
        /// otherwise the result of the save.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            if (this.pubStatusProjectID > 0) {
                // Only IDs above 0 are checked. If the check returns false, nothing is written and
                // the user is asked to reload.
                if (await DataLayersUtil.CheckLastChangeDate(pubStatusProjectID, "StatusProjectID", pubStatusProjectLastChangeDate, ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject", "StatusProject") == false) {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + Environment.NewLine + "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door");
                    return false;
                }
            }
            // Kept in the field rather than a local because SaveDataGenerated reads
            // dtFormulierVelden for its length check.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null) {
                return false;
            }
            if (DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false) {
                return false;
            }

            // An ID of 0 only shows messages; the save still goes ahead and, since 0 is above -1,
            // becomes an UPDATE where StatusProjectID = 0.
            if (this.pubStatusProjectID == 0) {
                ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit");
                ScriptaMessageBoxNew.Show("Zet code stop!");
            }
            bool BewarenGelukt = false;
            // Any exception in SaveData counts as a failed save.
            try {
                BewarenGelukt = await SaveData();
            } catch {
            }
            try {
                // Runs even when the save failed, so the form shows the properties as they now
                // are, including values SaveData set such as the last-change date and log
                // defaults, where those fields appear in dtFormulierVelden. Errors here are
                // ignored and do not change the result.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            } catch {
            }
            return BewarenGelukt;
        }

        /// <summary>
        ///   Bewaart records van tabel StatusProject met bestaande ID als UPDATE anders als nieuw record (INSERT)
        /// </summary>
        /// <returns> False wanneer een ingevulde waarde te lang is of het bewaren niet gelukt is, anders True. </returns>
        private async Task<bool> SaveDataGenerated()
        {

            // The timestamp is set before the SQL is built, so the stored row and this instance
            // carry the same value for the next last-change check. It is set even when the length
            // check below then stops the save.
            pubStatusProjectLastChangeDate = DateTime.Now;

            // The DESCRIBE result is fetched once and kept in the static
            // DescribeTables.dtDescribeStatusProject. Later saves reuse it for as long as its
            // column count is above 0.
            if (DescribeTables.dtDescribeStatusProject.Columns.Count == 0) {
                DescribeTables.dtDescribeStatusProject = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject", "", "Terug", false);
            }
            #region Controle lengte tekenreeksen

            // Properties are matched to columns by name: column X maps to the property "pub" + X.
            PropertyInfo[] pPropertyInfo = GetType().GetProperties();

            for (int i = 0; i <= dtFormulierVelden.Rows.Count - 1; i++) {
                if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "StatusProject") {
                    // Each field definition for this table is looked up in the DESCRIBE output
                    // through its Field column.
                    string Criterium1 = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"] + "'";
                    DataRow[] ArrRy1 = DescribeTables.dtDescribeStatusProject.Select(Criterium1);
                    // GetUpperBound(0) is -1 for an empty array, so this branch runs only when the
                    // column exists in the table.
                    if (ArrRy1.GetUpperBound(0) > -1) {
                        int pScriptaformVeld = -1;
                        for (int x = 0; x <= pPropertyInfo.GetUpperBound(0); x++) {
                            if (pPropertyInfo[x].Name == "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString()) {
                                pScriptaformVeld = x;
                                break;
                            }
                        }
                        string MySQLType = ArrRy1[0]["Type"].ToString();
                        if (MySQLType.Contains("varchar")) {
                            // Parses the length from the type text. For "varchar(50)",
                            // LastIndexOf(")") is 10, so Substring(8, 2) gives "50" and MaxLength
                            // is 50.
                            int MaxLength = Convert.ToInt32(MySQLType.Substring(8, MySQLType.LastIndexOf(")") - 8));
                            string Ingevuldewaarde = pPropertyInfo[pScriptaformVeld].GetValue(this).ToString();
                            // A too-long value is reported with its length against the limit and
                            // stops the save before any SQL runs. For example, 51 characters in a
                            // varchar(50) column returns false.
                            if (Ingevuldewaarde.Length > MaxLength) {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + Ingevuldewaarde + " is " + Ingevuldewaarde.Length + ", de maximaal toegestane lengte is " + MaxLength);
                                return false;
                            }
                        }
                    }
                }
            }

            #endregion

            // The default statement inserts every column except StatusProjectID and, through on
            // duplicate key update, overwrites the same columns when a key already exists. Strings
            // go through MaakMySqlString, dates through ScriptaMySql.MaakMySqlDatumTijd, ints
            // through ToString, and booleans as "True"/"False", which MySQL reads as TRUE/FALSE.
            // The column list and the values list must stay in the same order.
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject(StatusProjectAantekening" + ", StatusProjectAantekeningDatum" + ", StatusProjectActief" + ", StatusProjectDeadline" + ", StatusProjectDeadlineToelichting" + ", StatusProjectGereed" + ", StatusProjectGereedDatum" + ", StatusProjectLastChangeDate" + ", StatusProjectLogAantekening" + ", StatusProjectLogComputer" + ", StatusProjectLogDatum" + ", StatusProjectLogGebruiker" + ", StatusProjectLogProgramVersion" + ", StatusProjectMedewerker" + ", StatusProjectOmschrijving" + ", StatusProjectPlanning" + ", StatusProjectPlanningDatum" + ", StatusProjectPlanningToelichting" + ", StatusProjectProject" + ", StatusProjectProjectLeider" + ", StatusProjectStatus" + ", StatusProjectTijdbesteding" + ", StatusProjectVolgendeActie" + ", StatusProjectVolgendeActieToelichting" + ") values (" + MaakMySqlString(pubStatusProjectAantekening) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectAantekeningDatum) + ", " + pubStatusProjectActief.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectDeadline) + ", " + MaakMySqlString(pubStatusProjectDeadlineToelichting) + ", " + pubStatusProjectGereed.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectGereedDatum) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLastChangeDate) + ", " + MaakMySqlString(pubStatusProjectLogAantekening) + ", " + MaakMySqlString(pubStatusProjectLogComputer) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLogDatum) + ", " + MaakMySqlString(pubStatusProjectLogGebruiker) + ", " + MaakMySqlString(pubStatusProjectLogProgramVersion) + ", " + MaakMySqlString(pubStatusProjectMedewerker) + ", " + MaakMySqlString(pubStatusProjectOmschrijving) + ", " + pubStatusProjectPlanning.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectPlanningDatum) + ", " + MaakMySqlString(pubStatusProjectPlanningToelichting) + ", " + MaakMySqlString(pubStatusProjectProject) + ", " + MaakMySqlString(pubStatusProjectProjectLeider) + ", " + pubStatusProjectStatus.ToString() + ", " + pubStatusProjectTijdbesteding.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectVolgendeActie) + ", " + MaakMySqlString(pubStatusProjectVolgendeActieToelichting) + ") " + " on duplicate key update StatusProjectAantekening =  " + MaakMySqlString(pubStatusProjectAantekening) + ", StatusProjectAantekeningDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectAantekeningDatum) + ", StatusProjectActief =  " + pubStatusProjectActief.ToString() + ", StatusProjectDeadline =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectDeadline) + ", StatusProjectDeadlineToelichting =  " + MaakMySqlString(pubStatusProjectDeadlineToelichting) + ", StatusProjectGereed =  " + pubStatusProjectGereed.ToString() + ", StatusProjectGereedDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectGereedDatum) + ", StatusProjectLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLastChangeDate) + ", StatusProjectLogAantekening =  " + MaakMySqlString(pubStatusProjectLogAantekening) + ", StatusProjectLogComputer =  " + MaakMySqlString(pubStatusProjectLogComputer) + ", StatusProjectLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLogDatum) + ", StatusProjectLogGebruiker =  " + MaakMySqlString(pubStatusProjectLogGebruiker) + ", StatusProjectLogProgramVersion =  " + MaakMySqlString(pubStatusProjectLogProgramVersion) + ", StatusProjectMedewerker =  " + MaakMySqlString(pubStatusProjectMedewerker) + ", StatusProjectOmschrijving =  " + MaakMySqlString(pubStatusProjectOmschrijving) + ", StatusProjectPlanning =  " + pubStatusProjectPlanning.ToString() + ", StatusProjectPlanningDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectPlanningDatum) + ", StatusProjectPlanningToelichting =  " + MaakMySqlString(pubStatusProjectPlanningToelichting) + ", StatusProjectProject =  " + MaakMySqlString(pubStatusProjectProject) + ", StatusProjectProjectLeider =  " + MaakMySqlString(pubStatusProjectProjectLeider) + ", StatusProjectStatus =  " + pubStatusProjectStatus.ToString() + ", StatusProjectTijdbesteding =  " + pubStatusProjectTijdbesteding.ToString() + ", StatusProjectVolgendeActie =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectVolgendeActie) + ", StatusProjectVolgendeActieToelichting =  " + MaakMySqlString(pubStatusProjectVolgendeActieToelichting);

            // Any ID above -1 replaces the insert with an UPDATE of the same columns limited to
            // that ID; with ID 7 the statement ends in "where StatusProjectID = 7". Only -1 or
            // lower leads to an insert.
            if (pubStatusProjectID > -1) {
                sqlInsert = "Update " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusProject set StatusProjectAantekening =  " + MaakMySqlString(pubStatusProjectAantekening) + ", StatusProjectAantekeningDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectAantekeningDatum) + ", StatusProjectActief =  " + pubStatusProjectActief.ToString() + ", StatusProjectDeadline =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectDeadline) + ", StatusProjectDeadlineToelichting =  " + MaakMySqlString(pubStatusProjectDeadlineToelichting) + ", StatusProjectGereed =  " + pubStatusProjectGereed.ToString() + ", StatusProjectGereedDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectGereedDatum) + ", StatusProjectLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLastChangeDate) + ", StatusProjectLogAantekening =  " + MaakMySqlString(pubStatusProjectLogAantekening) + ", StatusProjectLogComputer =  " + MaakMySqlString(pubStatusProjectLogComputer) + ", StatusProjectLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectLogDatum) + ", StatusProjectLogGebruiker =  " + MaakMySqlString(pubStatusProjectLogGebruiker) + ", StatusProjectLogProgramVersion =  " + MaakMySqlString(pubStatusProjectLogProgramVersion) + ", StatusProjectMedewerker =  " + MaakMySqlString(pubStatusProjectMedewerker) + ", StatusProjectOmschrijving =  " + MaakMySqlString(pubStatusProjectOmschrijving) + ", StatusProjectPlanning =  " + pubStatusProjectPlanning.ToString() + ", StatusProjectPlanningDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectPlanningDatum) + ", StatusProjectPlanningToelichting =  " + MaakMySqlString(pubStatusProjectPlanningToelichting) + ", StatusProjectProject =  " + MaakMySqlString(pubStatusProjectProject) + ", StatusProjectProjectLeider =  " + MaakMySqlString(pubStatusProjectProjectLeider) + ", StatusProjectStatus =  " + pubStatusProjectStatus.ToString() + ", StatusProjectTijdbesteding =  " + pubStatusProjectTijdbesteding.ToString() + ", StatusProjectVolgendeActie =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusProjectVolgendeActie) + ", StatusProjectVolgendeActieToelichting =  " + MaakMySqlString(pubStatusProjectVolgendeActieToelichting) + "";
                sqlInsert += " where StatusProjectID = " + pubStatusProjectID.ToString();
            }
            // A failing statement shows the full SQL to staff and a general message to others,
            // then returns false.
            try {
                await ScriptaMySql.RunSQLAsync(sqlInsert);
            } catch {
                if (ScriptaUtil.Program.ScriptaMedewerker) {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                } else {
                    ScriptaMessageBoxNew.Show("Waarschuw Noordpunt Software, bewaren niet gelukt (onjuiste sql instructie)");
                }
                return false;
            }

            return true;
        }
        #endregion

        #region Extra code

        private static void CheckdtStatusProject(DataTable dtStatusProject)
        {
        }

        /// <summary>
        /// Zet een tekst tussen dubbele aanhalingstekens voor gebruik in een sql instructie
        /// </summary>
        private static string MaakMySqlString(string Waarde)
        {
            // Doubles each backslash, turns each double quote into a single quote, then wraps the
            // result in double quotes. For a\b"c the result is "a\\b'c". The Replace calls need a
            // non-null Waarde.
            return "\"" + Waarde.Replace("\\", "\\\\").Replace("\"", "'") + "\"";
        }

        /// <summary>
        /// Bewaar de gegevens
        /// </summary>
        public async Task<bool> SaveData()
        {
            #region eerst wat defaults zetten

            // The log defaults only fill blanks: an empty user becomes Program.Gebruiker, an empty
            // computer the machine name, and a MinValue log date the current time. Values loaded
            // from the row or set by the form are kept.
            if (pubStatusProjectLogGebruiker == "")
                pubStatusProjectLogGebruiker = ScriptaUtil.Program.Gebruiker;
            if (pubStatusProjectLogComputer == "")
                pubStatusProjectLogComputer = Environment.MachineName;
            if (pubStatusProjectLogDatum == DateTime.MinValue) {
                pubStatusProjectLogDatum = DateTime.Now;
            }
            #endregion

            // The length check and the SQL statement both happen in SaveDataGenerated, which gives
            // the final result.
            return await SaveDataGenerated();
        }

        #endregion
        #region Generated Methods by DataView.cs

        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            // This is the public entry for saving from a form; the order of steps lives in
            // SaveDataFromFormGenerated.
            return await SaveDataFromFormGenerated(frmSave);
        }

        /// <param name="frmLaad">Het form waarvan de velden in het form gevuld moeten worden</param>
        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            // IntPrimaryKey becomes pubStatusProjectID before loading, so this instance switches
            // to that record.
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }

        public async Task<bool> LaadData()
        {
            // Returns false for an unset ID or a missing row, and the properties then keep their
            // previous values.
            return await LaadDataGenerated();
        }

        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            // Uses this instance both as the field-definition cache and as the record to load.
            return await LaadDataToFormSync(this, Formulier);
        }

        /// <summary>
        /// Fetches field definitions into this instance's dtFormulierVelden only when that table is
        /// empty, then reloads the given dossier and writes its properties to the form. The
        /// dossier's pubStatusProjectID must already be set. Definitions loaded for one form are
        /// reused for any later form passed here.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(StatusProject StatusProjectDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0) {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }
            // alweer eerst laden want oude dataTable blijft anders in geheugen staan
            await StatusProjectDossier.LaadDataGenerated();
            // The definitions come from this instance, but the values written come from
            // StatusProjectDossier.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, StatusProjectDossier);
        }
        #endregion

        private DataTable pubdtFormulierVelden = new DataTable();
    }
}
