/*
 * Holds one row of the SPTypes table in memory, next to a static cached copy of the whole table,
 * and moves values between that row, a form and MySQL. Loading finds pubTypeID in the cached table
 * and copies the matching row into the private fields, and the form variants then push them into
 * the form fields defined for that form and table. Saving reads the form back into the properties,
 * checks the stored last-change date and the varchar lengths, and runs an UPDATE for IDs of 0 or
 * more or an INSERT otherwise. After a successful save the cached table is reloaded.
 * dtFormulierVelden is filled by SaveDataFromForm before SaveDataGenerated reads it, so that order
 * matters.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.DataLayer.SPTypes
{
    // Definitie velden tabel SPTypes
    public class SPTypes
    {
        // ***************************************************************************
        // Globale variabelen op de DataLayer
        // ***************************************************************************
        // Local instances of columns
        private int prvTypeID;
        private DateTime prvTypeLogDatum;
        private string prvTypeLogComputer = "";
        private string prvTypeLogGebruiker = "";
        private string prvTypeLogAantekening = "";
        private string prvTypeLogProgramVersion = "";
        private string prvTypeCode = "";
        private bool prvTypeActief = true;
        private DateTime prvTypeLastChangeDate;
        private bool prvTypeDefault = true;
        private string prvTypeDescription = "";
        private int prvTypeVolgorde;
        // Opgehaalde tabel formuliervelden
        private DataTable dtFormulierVelden = new DataTable();
        /// <summary>
        /// Static, so every SPTypes instance shares one copy of the table; a table with no columns
        /// means it has not been loaded yet.
        /// </summary>
        private static DataTable _dtSPTypes = new DataTable();
        /// <summary>
        /// Per-instance cache of the active rows, filled on first use by dtSPTypesActief and kept
        /// until a refresh is requested.
        /// </summary>
        private DataTable _dtSPTypesActief = new DataTable();
        // Nieuw toegevoegd
        public bool pubNewSPTypes;

        // Opgehaalde tabel formuliervelden en Data van het laatst opgehaalde record t.b.v. Soft exit
        private DataTable pubdtFormulierVelden = new DataTable();

        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                // Selects the form-field definitions for this form and table; when no rows match,
                // CopyToDataTable throws, and the catch below turns that into a null result.
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'SPTypes'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Zendatix Consultancy", "", MessageBoxButtons.OK);
                return null;
            }
        }

        public int pubTypeID { get { return prvTypeID; } set { prvTypeID = value; } }
        public int pubSQLTypeID { get; set; }
        public int pubSQLMinTypeID { get; set; }
        public int pubSQLMaxTypeID { get; set; }
        public DateTime pubTypeLogDatum { get { return prvTypeLogDatum; } set { prvTypeLogDatum = value; } }
        public DateTime pubSQLTypeLogDatum { get; set; }
        public DateTime pubSQLMinTypeLogDatum { get; set; }
        public DateTime pubSQLMaxTypeLogDatum { get; set; }
        public string pubTypeLogComputer { get { return prvTypeLogComputer; } set { prvTypeLogComputer = value; } }
        public string pubSQLTypeLogComputer { get; set; }
        public string pubTypeLogGebruiker { get { return prvTypeLogGebruiker; } set { prvTypeLogGebruiker = value; } }
        public string pubSQLTypeLogGebruiker { get; set; }
        public string pubTypeLogAantekening { get { return prvTypeLogAantekening; } set { prvTypeLogAantekening = value; } }
        public string pubSQLTypeLogAantekening { get; set; }
        public string pubTypeLogProgramVersion { get { return prvTypeLogProgramVersion; } set { prvTypeLogProgramVersion = value; } }
        public string pubSQLTypeLogProgramVersion { get; set; }
        public string pubTypeCode { get { return prvTypeCode; } set { prvTypeCode = value; } }
        public string pubSQLTypeCode { get; set; }
        public bool pubTypeActief { get { return prvTypeActief; } set { prvTypeActief = value; } }
        public bool pubSQLTypeActief { get; set; }
        public DateTime pubTypeLastChangeDate { get { return prvTypeLastChangeDate; } set { prvTypeLastChangeDate = value; } }
        public DateTime pubSQLTypeLastChangeDate { get; set; }
        public DateTime pubSQLMinTypeLastChangeDate { get; set; }
        public DateTime pubSQLMaxTypeLastChangeDate { get; set; }
        public bool pubTypeDefault { get { return prvTypeDefault; } set { prvTypeDefault = value; } }
        public bool pubSQLTypeDefault { get; set; }
        public string pubTypeDescription { get { return prvTypeDescription; } set { prvTypeDescription = value; } }
        public string pubSQLTypeDescription { get; set; }
        public int pubTypeVolgorde { get { return prvTypeVolgorde; } set { prvTypeVolgorde = value; } }
        public int pubSQLTypeVolgorde { get; set; }
        public int pubSQLMinTypeVolgorde { get; set; }
        public int pubSQLMaxTypeVolgorde { get; set; }

        // ***************************************************************************
        // Publiek beschikbare DataTable
        // ***************************************************************************
        public static async Task<DataTable> pubdtSPTypes(bool RefreshDataTable = false)
        {
            // Queries the database only when the cache is empty or a refresh is asked for;
            // otherwise every caller gets the same cached table.
            if (_dtSPTypes.Columns.Count == 0 || RefreshDataTable)
            {
                // The table name is built from "MA" plus the branch string, and the rows are
                // ordered by TypeCode.
                _dtSPTypes = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "SPTypes order by TypeCode", "", "Terug");
                CheckdtSPTypes(_dtSPTypes);
            }
            return _dtSPTypes;
        }
        private async Task<bool> LaadDataGenerated()
        {
            await Task.Delay(1);
            // -1 marks a record without an ID; the notice is shown only to ScriptaMedewerker users
            // and not for new records, but the load fails either way.
            if (pubTypeID == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewSPTypes)
                {
                    ScriptaMessageBoxNew.Show("pubTypeID is niet gezet, data niet geladen", "", MessageBoxButtons.OK);
                }
                return false;
            }
            string SelectString = "TypeID = " + pubTypeID.ToString();
            // Reads from the cached table without refreshing it, so rows saved by other instances
            // show only after pubdtSPTypes(true) has run.
            DataRow[] drSelect = (await pubdtSPTypes()).Select(SelectString);
            DataTable dtStamgegeven = new DataTable();
            // GetUpperBound(0) is -1 for an empty array, so the copy is skipped; CopyToDataTable
            // would throw on zero rows.
            if (drSelect.GetUpperBound(0) != -1)
            {
                dtStamgegeven = drSelect.CopyToDataTable();
            }
            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor TypeID " + pubTypeID.ToString(), "", MessageBoxButtons.OK);
                }
                return false;
            }
            LaadDataRegels(dtStamgegeven);
            return true;
        }
        /// <summary>
        /// Reads only the first row of the given table. Each column is converted in its own try
        /// block, so a missing or unconvertible column leaves that property at its previous value
        /// and the rest still load.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtSPTypes)
        {
            try { pubTypeID = Formulieren.ScriptaConvertToInt32(pubdtSPTypes.Rows[0]["TypeID"].ToString()); } catch { }
            try
            {
                // A DBNull date gives an empty string here and resets the property to
                // DateTime.MinValue, which SaveData later treats as "no log date" and replaces
                // with now.
                if (pubdtSPTypes.Rows[0]["TypeLogDatum"].ToString() != "")
                {
                    try { pubTypeLogDatum = Convert.ToDateTime(pubdtSPTypes.Rows[0]["TypeLogDatum"]); } catch { }
                }
                else
                {
                    pubTypeLogDatum = new DateTime();
                }
            }
            catch { }
            try { pubTypeLogComputer = pubdtSPTypes.Rows[0]["TypeLogComputer"].ToString(); } catch { }
            try { pubTypeLogGebruiker = pubdtSPTypes.Rows[0]["TypeLogGebruiker"].ToString(); } catch { }
            try { pubTypeLogAantekening = pubdtSPTypes.Rows[0]["TypeLogAantekening"].ToString(); } catch { }
            try { pubTypeLogProgramVersion = pubdtSPTypes.Rows[0]["TypeLogProgramVersion"].ToString(); } catch { }
            try { pubTypeCode = pubdtSPTypes.Rows[0]["TypeCode"].ToString(); } catch { }
            try
            {
                // Starts at false so a value that fails to convert ends up inactive, not at the
                // true of the field initializer.
                pubTypeActief = false;
                try { pubTypeActief = Convert.ToBoolean(pubdtSPTypes.Rows[0]["TypeActief"]); } catch { }
            }
            catch { }
            try
            {
                if (pubdtSPTypes.Rows[0]["TypeLastChangeDate"].ToString() != "")
                {
                    try { pubTypeLastChangeDate = Convert.ToDateTime(pubdtSPTypes.Rows[0]["TypeLastChangeDate"]); } catch { }
                }
                else
                {
                    pubTypeLastChangeDate = new DateTime();
                }
            }
            catch { }
            try
            {
                // Same pattern as TypeActief: a failed conversion leaves TypeDefault false.
                pubTypeDefault = false;
                try { pubTypeDefault = Convert.ToBoolean(pubdtSPTypes.Rows[0]["TypeDefault"]); } catch { }
            }
            catch { }
            try { pubTypeDescription = pubdtSPTypes.Rows[0]["TypeDescription"].ToString(); } catch { }
            try { pubTypeVolgorde = Formulieren.ScriptaConvertToInt32(pubdtSPTypes.Rows[0]["TypeVolgorde"].ToString()); } catch { }
        }
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            // The row number passed in is used directly as the primary key for the lookup.
            pubTypeID = RegelNummer;
            DataTable FormulierVeldenTable;
            try
            {
                await LaadData();
            }
            catch (Exception ex)
            {
                // An exception from loading stops the method only for ScriptaMedewerker users or
                // when debug messages are on; for others it goes on to fill the form.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Zendatix Consultancy mededeling:\r\n" + ex.Message, "", MessageBoxButtons.OK);
                    return false;
                }
            }
            FormulierVeldenTable = await FormulierVelden(Formulier);
            // Covers both the null from FormulierVelden and a table with no rows.
            if (FormulierVeldenTable == null || FormulierVeldenTable.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in SPTypes, waarschuw Zendatix Consultancy", "", MessageBoxButtons.OK);
                return false;
            }
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, FormulierVeldenTable, this);
        }

        /// <summary>
        /// Runs a fresh query each call, bypassing the cache and without ordering.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "SPTypes", "", "Terug");
        }

        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Only existing records (ID above 0) get the concurrency check, which compares the
            // last-change date read at load time with the one now stored for this TypeID.
            if (pubTypeID > 0)
            {
                if (!await ScriptaUtil.DataLayer.DataLayersUtil.CheckLastChangeDate(pubTypeID, "TypeID", pubTypeLastChangeDate, ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTypes", "Type"))
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + "\r\n" + "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", MessageBoxButtons.OK);
                    return false;
                }
            }
            // Stored on the instance because SaveDataGenerated reads this table for its length
            // checks and the form is refilled from it afterwards.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }
            if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }
            // Stamped before saving, so the stored date becomes the baseline for the next
            // concurrency check.
            pubTypeLastChangeDate = DateTime.Now;
            // These messages only warn; execution continues, and an ID of 0 takes the UPDATE path
            // with "where TypeID = 0".
            if (pubTypeID == 0)
            {
                ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit", "", MessageBoxButtons.OK);
                ScriptaMessageBoxNew.Show("Zet code stop!", "", MessageBoxButtons.OK);
            }
            bool BewarenGelukt = false;
            try
            {
                // Any exception from saving is swallowed and reported as a failed save through the
                // false result.
                BewarenGelukt = await SaveData();
            }
            catch { }
            try
            {
                // Writes the properties back so the form shows values filled in during the save,
                // such as the log user, computer and date.
                ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch { }
            return BewarenGelukt;
        }
        /// <summary>
        /// Doubles backslashes and turns double quotes into single quotes so the value fits inside
        /// the double-quoted literals of the SQL below; for example a"b\c becomes a'b\\c, and null
        /// becomes an empty string.
        /// </summary>
        private static string MaakSqlTekst(string Waarde)
        {
            return (Waarde ?? "").Replace("\\", "\\\\").Replace("\"", "'");
        }
        private async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
            // The DESCRIBE result is cached in DescribeTables and shared, so the column types are
            // queried once per run.
            if (DescribeTables.dtDescribeSPTypes.Columns.Count == 0)
            {
                DescribeTables.dtDescribeSPTypes = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTypes", "", "Terug");
            }
            PropertyInfo[] Properties = GetType().GetProperties();
            // Checks only the fields that are on the form; when dtFormulierVelden is empty, as
            // with a direct SaveData call, no lengths are checked.
            for (int j = 0; j < dtFormulierVelden.Rows.Count; j++)
            {
                if (dtFormulierVelden.Rows[j]["FormVeldTabel"].ToString() == "SPTypes")
                {
                    string Find = "Field = '" + dtFormulierVelden.Rows[j]["FormVeldTabelVeld"].ToString() + "'";
                    DataRow[] DescRow = DescribeTables.dtDescribeSPTypes.Select(Find);
                    if (DescRow.GetUpperBound(0) > -1)
                    {
                        int PropertyIndex = -1;
                        for (int i = 0; i <= Properties.GetUpperBound(0); i++)
                        {
                            // A property matches a column when its name is "pub" plus the column
                            // name, e.g. TypeCode maps to pubTypeCode.
                            if (Properties[i].Name == "pub" + dtFormulierVelden.Rows[j]["FormVeldTabelVeld"].ToString())
                            {
                                PropertyIndex = i;
                                break;
                            }
                        }
                        string TypeString = DescRow[0]["Type"].ToString();
                        if (TypeString.Contains("varchar"))
                        {
                            // Cuts the length out of the MySQL type text: for "varchar(50)" the
                            // last ")" is at index 10, so Substring(8, 2) gives "50".
                            int MaximumLength = Convert.ToInt32(TypeString.Substring(8, TypeString.LastIndexOf(")") - 8));
                            string PropertyValue = Properties[PropertyIndex].GetValue(this).ToString();
                            // The first value that is too long stops the whole save with a
                            // message, before any SQL is run.
                            if (PropertyValue.Length > MaximumLength)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + PropertyValue + " is " + PropertyValue.Length.ToString() + ", de maximaal toegestane lengte is " + MaximumLength.ToString(), "", MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }
                }
            }
            // TypeID is left out so the database assigns it. Booleans are written as True/False,
            // which MySQL reads as its TRUE/FALSE keywords, and string values go between double
            // quotes after MaakSqlTekst.
            string sqlInsert = "Insert into "
                + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTypes(TypeLogDatum, TypeLogComputer, TypeLogGebruiker, TypeLogAantekening, TypeLogProgramVersion, TypeCode, TypeActief, TypeLastChangeDate, TypeDefault, TypeDescription, TypeVolgorde) values ("
                        + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLogDatum, true) + ", \"" + MaakSqlTekst(pubTypeLogComputer) + "\", \"" + MaakSqlTekst(pubTypeLogGebruiker) + "\", \"" + MaakSqlTekst(pubTypeLogAantekening) + "\", \"" + MaakSqlTekst(pubTypeLogProgramVersion) + "\", \"" + MaakSqlTekst(pubTypeCode) + "\", " + pubTypeActief.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLastChangeDate, true) + ", " + pubTypeDefault.ToString() + ", \"" + MaakSqlTekst(pubTypeDescription) + "\", " + pubTypeVolgorde.ToString() + ")  "
                        + "on duplicate key update TypeLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLogDatum, true) + ", TypeLogComputer =  \"" + MaakSqlTekst(pubTypeLogComputer) + "\", TypeLogGebruiker =  \"" + MaakSqlTekst(pubTypeLogGebruiker) + "\", TypeLogAantekening =  \"" + MaakSqlTekst(pubTypeLogAantekening) + "\", TypeLogProgramVersion =  \"" + MaakSqlTekst(pubTypeLogProgramVersion) + "\", TypeCode =  \"" + MaakSqlTekst(pubTypeCode) + "\", TypeActief =  " + pubTypeActief.ToString() + ", TypeLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLastChangeDate, true) + ", TypeDefault =  " + pubTypeDefault.ToString() + ", TypeDescription =  \"" + MaakSqlTekst(pubTypeDescription) + "\", TypeVolgorde =  " + pubTypeVolgorde.ToString();
            // Any ID of 0 or more switches to a plain UPDATE of that row, so the INSERT above runs
            // only for negative IDs such as -1.
            if (pubTypeID > -1)
            {
                sqlInsert = "Update "
                + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTypes set TypeLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLogDatum, true) + ", TypeLogComputer =  \"" + MaakSqlTekst(pubTypeLogComputer) + "\", TypeLogGebruiker =  \"" + MaakSqlTekst(pubTypeLogGebruiker) + "\", TypeLogAantekening =  \"" + MaakSqlTekst(pubTypeLogAantekening) + "\", TypeLogProgramVersion =  \"" + MaakSqlTekst(pubTypeLogProgramVersion) + "\", TypeCode =  \"" + MaakSqlTekst(pubTypeCode) + "\", TypeActief =  " + pubTypeActief.ToString() + ", TypeLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubTypeLastChangeDate, true) + ", TypeDefault =  " + pubTypeDefault.ToString() + ", TypeDescription =  \"" + MaakSqlTekst(pubTypeDescription) + "\", TypeVolgorde =  " + pubTypeVolgorde.ToString();
                sqlInsert = sqlInsert + " where TypeID = " + pubTypeID.ToString();
            }
            try
            {
                // A failing statement shows the full SQL to ScriptaMedewerker users and a general
                // message to others, and the save then returns false.
                await ScriptaMySql.RunSQLAsync(sqlInsert);
            }
            catch
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert, "", MessageBoxButtons.OK);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Zendatix Consultancy, bewaren niet gelukt (onjuiste sql instructie)", "", MessageBoxButtons.OK);
                }
                return false;
            }
            // Clears and reloads the shared cache so later lookups by any instance see the saved
            // row; the per-instance active-rows cache is left as it was.
            _dtSPTypes = new DataTable();
            await pubdtSPTypes(true);
            return true;
        }
        /// <summary>
        /// Filters the shared table on TypeActief and keeps the result on this instance.
        /// </summary>
        public async Task<DataTable> dtSPTypesActief(bool RefreshDataTable = false)
        {
            if (_dtSPTypesActief.Columns.Count == 0 || RefreshDataTable)
            {
                DataRow[] drSelect = (await pubdtSPTypes()).Select("TypeActief = true");
                if (drSelect.GetUpperBound(0) > -1)
                {
                    _dtSPTypesActief = drSelect.CopyToDataTable();
                }
                else
                {
                    // With no active rows the whole table is returned, so callers get inactive
                    // rows, not an empty table.
                    _dtSPTypesActief = await pubdtSPTypes();
                }
            }
            return _dtSPTypesActief;
        }
        private static void CheckdtSPTypes(DataTable dtSPTypes)
        {
        }
        /// <summary>
        /// Fills the log fields only when they are still empty or unset, so values loaded from an
        /// existing row are kept.
        /// </summary>
        public async Task<bool> SaveData()
        {
            if (pubTypeLogGebruiker == "")
            {
                pubTypeLogGebruiker = ScriptaUtil.Program.Gebruiker;
            }
            if (pubTypeLogComputer == "")
            {
                pubTypeLogComputer = Environment.MachineName;
            }
            // DateTime.MinValue is what LaadDataRegels sets for an empty date, so such rows get
            // the current time here.
            if (pubTypeLogDatum == DateTime.MinValue)
            {
                pubTypeLogDatum = DateTime.Now;
            }
            return await SaveDataGenerated();
        }
        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }
        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }
        public async Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            // Passes this instance as the record to load, so its own pubTypeID is used.
            return await LaadDataToFormSync(this, Formulier);
        }
        /// <summary>
        /// The form-field definitions are cached on this instance after the first call, while the
        /// data is loaded into SPTypesDossier by that object's own pubTypeID and then written to
        /// the form.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(SPTypes SPTypesDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }
            await SPTypesDossier.LaadDataGenerated();
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, SPTypesDossier);
        }
    }
}
