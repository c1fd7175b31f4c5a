/*
 * Holds one row of the SPKolommen MySQL table as properties and moves it between the database, an
 * in-memory cache and a form. Reads go through pubdtSPKolommen, a static table shared by all
 * instances and ordered by KolomCode: LaadDataGenerated picks the row matching pubKolomID, and
 * LaadDataRegels copies its columns into the properties. Saving from a form runs through
 * SaveDataFromFormGenerated, which checks the change date, fetches the form's field list into
 * dtFormulierVelden and pulls the form values into the properties. SaveData then fills the log
 * defaults, and SaveDataGenerated checks text lengths, runs an insert or update and reloads the
 * cache. The field list must be fetched before SaveDataGenerated runs, because its length check
 * walks that list.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using ScriptaUtil;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.SPKolommen
{
    /// <summary>
    /// SaveDataGenerated finds a property by prefixing "pub" to a column name from the form field
    /// list, so each column-backed property must be named exactly "pub" plus its column name, e.g.
    /// pubKolomCode for KolomCode.
    /// </summary>
    public class SPKolommen
    {
        /// <summary>
        /// When true, LaadDataGenerated stays silent about a missing ID (-1), so a record that has
        /// not been saved yet does not raise the staff message.
        /// </summary>
        public bool pubNewSPKolommen;

        /// <summary>
        /// Defaults to true, so a new object that never loads a row is written as active unless a
        /// caller or the form clears it.
        /// </summary>
        private bool prvKolomActief = true;
        public bool pubKolomActief
        {
            get
            {
                return prvKolomActief;
            }
            set
            {
                prvKolomActief = value;
            }
        }
        public bool pubSQLKolomActief { get; set; }

        /// <summary>
        /// Defaults to true for the same reason as prvKolomActief: an unloaded object is saved with
        /// this flag set.
        /// </summary>
        private bool prvKolomAddToDefaultView = true;
        public bool pubKolomAddToDefaultView
        {
            get
            {
                return prvKolomAddToDefaultView;
            }
            set
            {
                prvKolomAddToDefaultView = value;
            }
        }
        public bool pubSQLKolomAddToDefaultView { get; set; }

        private string prvKolomCode = "";
        public string pubKolomCode
        {
            get
            {
                return prvKolomCode;
            }
            set
            {
                prvKolomCode = value;
            }
        }
        public string pubSQLKolomCode { get; set; }

        private string prvKolomDisplayName = "";
        public string pubKolomDisplayName
        {
            get
            {
                return prvKolomDisplayName;
            }
            set
            {
                prvKolomDisplayName = value;
            }
        }
        public string pubSQLKolomDisplayName { get; set; }

        private string prvKolomGroup = "";
        public string pubKolomGroup
        {
            get
            {
                return prvKolomGroup;
            }
            set
            {
                prvKolomGroup = value;
            }
        }
        public string pubSQLKolomGroup { get; set; }

        /// <summary>
        /// The ID picks the save path: -1 inserts a new row, 0 triggers a warning in
        /// SaveDataFromFormGenerated, and any value above 0 updates that row and is checked for
        /// concurrent changes first.
        /// </summary>
        private int prvKolomID;
        public int pubKolomID
        {
            get
            {
                return prvKolomID;
            }
            set
            {
                prvKolomID = value;
            }
        }
        public int pubSQLKolomID { get; set; }
        public int pubSQLMinKolomID { get; set; }
        public int pubSQLMaxKolomID { get; set; }

        private string prvKolomInternalName = "";
        public string pubKolomInternalName
        {
            get
            {
                return prvKolomInternalName;
            }
            set
            {
                prvKolomInternalName = value;
            }
        }
        public string pubSQLKolomInternalName { get; set; }

        /// <summary>
        /// Overwritten with the current time at the start of every save, and compared with the
        /// database before a form save so that a stale copy is refused.
        /// </summary>
        private DateTime prvKolomLastChangeDate;
        public DateTime pubKolomLastChangeDate
        {
            get
            {
                return prvKolomLastChangeDate;
            }
            set
            {
                prvKolomLastChangeDate = value;
            }
        }
        public DateTime pubSQLKolomLastChangeDate { get; set; }
        public DateTime pubSQLMinKolomLastChangeDate { get; set; }
        public DateTime pubSQLMaxKolomLastChangeDate { get; set; }

        private string prvKolomList = "";
        public string pubKolomList
        {
            get
            {
                return prvKolomList;
            }
            set
            {
                prvKolomList = value;
            }
        }
        public string pubSQLKolomList { get; set; }

        private string prvKolomLogAantekening = "";
        public string pubKolomLogAantekening
        {
            get
            {
                return prvKolomLogAantekening;
            }
            set
            {
                prvKolomLogAantekening = value;
            }
        }
        public string pubSQLKolomLogAantekening { get; set; }

        private string prvKolomLogComputer = "";
        public string pubKolomLogComputer
        {
            get
            {
                return prvKolomLogComputer;
            }
            set
            {
                prvKolomLogComputer = value;
            }
        }
        public string pubSQLKolomLogComputer { get; set; }

        /// <summary>
        /// DateTime.MinValue means "not set": SaveData replaces it with the current time, and
        /// LaadDataRegels sets it back to MinValue when the stored column is empty.
        /// </summary>
        private DateTime prvKolomLogDatum;
        public DateTime pubKolomLogDatum
        {
            get
            {
                return prvKolomLogDatum;
            }
            set
            {
                prvKolomLogDatum = value;
            }
        }
        public DateTime pubSQLKolomLogDatum { get; set; }
        public DateTime pubSQLMinKolomLogDatum { get; set; }
        public DateTime pubSQLMaxKolomLogDatum { get; set; }

        private string prvKolomLogGebruiker = "";
        public string pubKolomLogGebruiker
        {
            get
            {
                return prvKolomLogGebruiker;
            }
            set
            {
                prvKolomLogGebruiker = value;
            }
        }
        public string pubSQLKolomLogGebruiker { get; set; }

        private string prvKolomLogProgramVersion = "";
        public string pubKolomLogProgramVersion
        {
            get
            {
                return prvKolomLogProgramVersion;
            }
            set
            {
                prvKolomLogProgramVersion = value;
            }
        }
        public string pubSQLKolomLogProgramVersion { get; set; }

        private string prvKolomType = "";
        public string pubKolomType
        {
            get
            {
                return prvKolomType;
            }
            set
            {
                prvKolomType = value;
            }
        }
        public string pubSQLKolomType { get; set; }
        /// <summary>
        /// The field list of the form last used for loading or saving; it stays an empty table
        /// until SaveDataFromFormGenerated or LaadDataToFormSync fills it.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        /// <summary>
        /// Static, so one cached copy of the whole table is shared by every instance; it has no
        /// columns until its first load, and that emptiness is what pubdtSPKolommen tests.
        /// </summary>
        private static DataTable _dtSPKolommen = new DataTable();


        /// <summary>
        /// Cached per instance, unlike the full table; it is rebuilt only when it is still empty or
        /// when the caller asks for a refresh.
        /// </summary>
        private DataTable _dtSPKolommenActief = new DataTable();

        /// <summary>
        /// Queries the whole table on every call, with no caching and no ORDER BY, unlike
        /// pubdtSPKolommen.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "SPKolommen", "", "Terug", false);
        }
        private DataTable pubdtFormulierVelden = new DataTable();

        public SPKolommen()
        {
        }

        /// <summary>
        /// Returns the rows of the shared field definitions that belong to this form and to the
        /// SPKolommen table, or null after showing a message.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                // CopyToDataTable throws when Select matches no rows, so a form with no field
                // definitions for this table ends in the catch below instead of returning an empty
                // table.
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'" + "  and  " + "FormVeldTabel = 'SPKolommen'").CopyToDataTable();
            }
            catch
            {
                // Every exception lands here, including the empty-match case, and the null return
                // is what the callers test for.
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Zendatix Consultancy", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                return null;
            }
        }
        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await this.SaveDataFromFormGenerated(frmSave);
        }
        /// <summary>
        /// Fills the three log fields only when they are still unset, so a loaded record keeps the
        /// user, machine and date it already carried.
        /// </summary>
        public async Task<bool> SaveData()
        {
            if (pubKolomLogGebruiker == "")
            {
                pubKolomLogGebruiker = Program.Gebruiker;
            }
            if (pubKolomLogComputer == "")
            {
                pubKolomLogComputer = System.Environment.MachineName;
            }
            // MinValue is the default of an unset DateTime, and LaadDataRegels also sets it for an
            // empty column, so both cases get the current time.
            if (pubKolomLogDatum == DateTime.MinValue)
            {
                pubKolomLogDatum = DateTime.Now;
            }
            return await this.SaveDataGenerated();
        }
        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            return await this.LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }
        //Functie: Load de data van de tabel en schrijf de waarden naar de properties
        public async Task<bool> LaadData()
        {
            return await this.LaadDataGenerated();
        }
        /// <summary>
        /// Loads the table once and serves the cached copy after that; pass true to force a reload,
        /// as SaveDataGenerated does after each write.
        /// </summary>
        public static async Task<DataTable> pubdtSPKolommen(bool RefreshDataTable = false)
        {
            // A freshly created DataTable has zero columns, so Columns.Count == 0 detects that
            // nothing has been loaded yet, even when the table itself holds no rows.
            if (_dtSPKolommen.Columns.Count == 0 || RefreshDataTable)
            {
                _dtSPKolommen = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "SPKolommen order by KolomCode", "", "Terug", false);
                CheckdtSPKolommen(_dtSPKolommen);
            }
            return _dtSPKolommen;
        }
        /// <summary>
        /// Finds the row for pubKolomID in the cached table and copies it into the properties; it
        /// returns false when no ID is set or no row matches.
        /// </summary>
        private async Task<bool> LaadDataGenerated()
        {
            // Yields once before any work, so the rest of the method always continues
            // asynchronously.
            await Task.Delay(1);
            // -1 marks an object without an ID; the message is shown only to staff users and not
            // for records flagged as new.
            if (pubKolomID == -1)
            {
                if (Program.ScriptaMedewerker && !pubNewSPKolommen)
                {
                    ScriptaMessageBoxNew.Show("pubKolomID is niet gezet, data niet geladen", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                }
                return false;
            }
            string SelectString = "KolomID = " + pubKolomID;
            DataRow[] drStamgegeven;
            // The row is looked up in the cache, not in the database, so a row written by another
            // instance is found only after the cache has been refreshed.
            drStamgegeven = (await  pubdtSPKolommen()).Select(SelectString);
            var dtStamgegeven = new DataTable();
            // GetUpperBound(0) is -1 for an empty array; the guard is needed because
            // CopyToDataTable throws when it gets no rows.
            if (drStamgegeven.GetUpperBound(0) != -1)
            {
               dtStamgegeven=drStamgegeven.CopyToDataTable();
            }
            if (dtStamgegeven.Rows.Count == 0)
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor KolomID " + pubKolomID, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                }
                return false;
            }
            // Only the first matching row is read, so a duplicate KolomID in the cache would leave
            // every row after the first unused.
            this.LaadDataRegels(dtStamgegeven);
            return true;
        }
        /// <summary>
        /// Copies row 0 of the given table into the properties, with each column in its own try
        /// block so that one missing or unconvertible column does not stop the rest.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtSPKolommen)
        {
            try
            {
                // Reset to false first, so a column that is missing or will not convert yields
                // false instead of keeping the previous value.
                pubKolomActief = false;
                try
                {
                    pubKolomActief = Convert.ToBoolean(pubdtSPKolommen.Rows[0]["KolomActief"]);
                }
                catch
                {
                }
            }
            catch
            {
            }
            try
            {
                pubKolomAddToDefaultView = false;
                try
                {
                    pubKolomAddToDefaultView = Convert.ToBoolean(pubdtSPKolommen.Rows[0]["KolomAddToDefaultView"]);
                }
                catch
                {
                }
            }
            catch
            {
            }
            try
            {
                // Text columns have no reset: when one is missing, the exception is swallowed and
                // the property keeps its earlier value; a DBNull becomes "" through ToString.
                pubKolomCode = pubdtSPKolommen.Rows[0]["KolomCode"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomDisplayName = pubdtSPKolommen.Rows[0]["KolomDisplayName"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomGroup = pubdtSPKolommen.Rows[0]["KolomGroup"].ToString();
            }
            catch
            {
            }
            try
            {
                // The ID goes through its text form with 0 as the second argument of the
                // converter, e.g. a stored 42 becomes the string "42" and then 42.
                pubKolomID = Formulieren.ScriptaConvertToInt32((object)pubdtSPKolommen.Rows[0]["KolomID"].ToString(), 0);
            }
            catch
            {
            }
            try
            {
                pubKolomInternalName = pubdtSPKolommen.Rows[0]["KolomInternalName"].ToString();
            }
            catch
            {
            }
            try
            {
                // An empty column gives MinValue, which SaveData would later treat as unset; a
                // non-empty value that fails to convert leaves the previous date in place.
                if (pubdtSPKolommen.Rows[0]["KolomLastChangeDate"].ToString() != "")
                {
                    try
                    {
                        this.pubKolomLastChangeDate = Convert.ToDateTime(pubdtSPKolommen.Rows[0]["KolomLastChangeDate"]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    pubKolomLastChangeDate = DateTime.MinValue;
                }
            }
            catch
            {
            }
            try
            {
                pubKolomList = pubdtSPKolommen.Rows[0]["KolomList"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomLogAantekening = pubdtSPKolommen.Rows[0]["KolomLogAantekening"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomLogComputer = pubdtSPKolommen.Rows[0]["KolomLogComputer"].ToString();
            }
            catch
            {
            }
            try
            {
                if (pubdtSPKolommen.Rows[0]["KolomLogDatum"].ToString() != "")
                {
                    try
                    {
                        this.pubKolomLogDatum = Convert.ToDateTime(pubdtSPKolommen.Rows[0]["KolomLogDatum"]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    pubKolomLogDatum = DateTime.MinValue;
                }
            }
            catch
            {
            }
            try
            {
                pubKolomLogGebruiker = pubdtSPKolommen.Rows[0]["KolomLogGebruiker"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomLogProgramVersion = pubdtSPKolommen.Rows[0]["KolomLogProgramVersion"].ToString();
            }
            catch
            {
            }
            try
            {
                pubKolomType = pubdtSPKolommen.Rows[0]["KolomType"].ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the ID, loads the row and writes the properties to the form through its field list;
        /// it returns false when no field list is found.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            pubKolomID = RegelNummer;
            try
            {
                // LaadData's false result is not checked, so the form is still written with
                // whatever the properties hold when no row was found.
                await LaadData();
            }
            catch (Exception eX)
            {
                // An exception stops the load only for staff or debug users; for everyone else the
                // method goes on to write the form.
                if (Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Zendatix Consultancy mededeling:\r\n" + eX.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                    return false;
                }
            }
            DataTable dtFormulierVelden;
            dtFormulierVelden = await FormulierVelden(Formulier);
            // FormulierVelden returns null after its own message; an empty table is also refused,
            // so the form is never written without a field list.
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in SPKolommen, waarschuw Zendatix Consultancy", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                return false;
            }
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Existing rows (ID above 0) are first checked through the shared helper against
            // pubKolomLastChangeDate, and the save is refused when it reports false.
            if (pubKolomID > 0)
            {
                if (!await DataLayersUtil.CheckLastChangeDate(pubKolomID, "KolomID", pubKolomLastChangeDate, Program.ApplicatiePrefix + Program.VestigingString + "SPKolommen", "Kolom"))
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + "\r\n" + "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                    return false;
                }
            }
            // Stored in the instance field, not a local, because SaveDataGenerated reads
            // dtFormulierVelden for its length check.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false; // waarschuwing al gegeven
            }
            //' Properties schrijven naar datatable om te kijken of gegevens optreden t.o.v. velden SPFormulierVelden
            if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }
            // ID 0 is only reported, not stopped: the save still goes ahead and, since 0 is above
            // -1, it becomes an UPDATE for KolomID 0.
            if (pubKolomID == 0)
            {
                ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                ScriptaMessageBoxNew.Show("Zet code stop!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
            }
            bool BewarenGelukt = false;
            try
            {
                // Any exception from the save is swallowed and reported as false through
                // BewarenGelukt.
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }
            try
            {
                // The form is written again even when saving failed, so it shows the stamped
                // change date and log fields that SaveData and SaveDataGenerated just set.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this); // after SQL (b.v. pubStamgegevenID)
            }
            catch
            {
            }
            return BewarenGelukt;
        }
        /// <summary>
        /// Doubles each backslash and turns each double quote into a single quote, so a value
        /// cannot end the double-quoted literal it is placed in: a"b\c becomes a'b\\c.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }
        private async Task<bool> SaveDataGenerated()
        {
            #region Datamismatch detectie
            // Stamped before the SQL is built, so the new change date goes into the statement and
            // stays on the object for the next concurrency check.
            pubKolomLastChangeDate = DateTime.Now;
            #region Lokale var's
            string sqlInsert = "";
            #endregion
            // Mbt datamismatch tussen programma en MySQl omdat datatype niet klopt aanwezig:
            if (DescribeTables.dtDescribeSPKolommen.Columns.Count == 0)
            {
                // The column description is fetched once into a shared static table and reused on
                // later saves.
                DescribeTables.dtDescribeSPKolommen = await ScriptaMySql.dtAlgemeenAsync("Describe " + Program.ApplicatiePrefix + Program.VestigingString + "SPKolommen", "", "Terug", false);
            }
            // Properties are matched by name through reflection, so a field list row whose "pub"
            // name has no property leaves i at -1.
            var propertiesSPKolommen = this.GetType().GetProperties();
            // When no form field list has been loaded, the list is empty, so this loop does not
            // run and the length check is skipped.
            for (int Counter = 0; Counter <= dtFormulierVelden.Rows.Count - 1; Counter++)
            {
                if (dtFormulierVelden.Rows[Counter]["FormVeldTabel"].ToString() == "SPKolommen")
                {
                    // The Describe result has one row per column with its name in Field, so the
                    // filter finds the MySQL type of this form field's column.
                    string strSQuery = "Field = '" + dtFormulierVelden.Rows[Counter]["FormVeldTabelVeld"] + "'";
                    DataRow[] dr = DescribeTables.dtDescribeSPKolommen.Select(strSQuery);
                    if (dr.GetUpperBound(0) > -1)
                    {
                        int i = -1; // nog niet gevuld
                        // The scan does not stop at the first match; when several properties share
                        // a name, the last one wins.
                        for (int t = 0; t <= propertiesSPKolommen.GetUpperBound(0); t++)
                        {
                            if (propertiesSPKolommen[t].Name == "pub" + dtFormulierVelden.Rows[Counter]["FormVeldTabelVeld"].ToString())
                            {
                                i = t;
                            }
                        }
                        // max lengte pb op de propierty controleren
                        var strMySqlDataTypeField = dr[0]["Type"].ToString();
                        // Only varchar columns are length-checked; the other types pass through
                        // unchecked.
                        if (strMySqlDataTypeField.Contains("varchar"))
                        {
                            // For "varchar(50)", the closing parenthesis is at index 10, so
                            // Substring(8, 2) yields "50" and the limit is 50 characters.
                            int intMaxLengteDataType = Convert.ToInt32(strMySqlDataTypeField.Substring(8, strMySqlDataTypeField.LastIndexOf(")") - 8));
                            string strValue = propertiesSPKolommen[i].GetValue(this).ToString();
                            if (strValue.Length > intMaxLengteDataType)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + strValue + " is " + strValue.Length + ", de maximaal toegestane lengte is " + intMaxLengteDataType, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion
            // The insert leaves KolomID out, so the database assigns it, and bools are written as
            // True/False, which MySQL reads as the keywords TRUE/FALSE. On a duplicate key, such
            // as an existing KolomCode if that column is unique, the same values overwrite the
            // existing row.
            sqlInsert = "Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "SPKolommen(" + "KolomActief" + ", " + "KolomAddToDefaultView" + ", " + "KolomCode" + ", " + "KolomDisplayName" + ", " + "KolomGroup" + ", " + "KolomInternalName" + ", " + "KolomLastChangeDate" + ", " + "KolomList" + ", " + "KolomLogAantekening" + ", " + "KolomLogComputer" + ", " + "KolomLogDatum" + ", " + "KolomLogGebruiker" + ", " + "KolomLogProgramVersion" + ", " + "KolomType" + ") values (" + pubKolomActief + ", " + pubKolomAddToDefaultView + ", " + "\"" + SqlTekst(pubKolomCode) + "\"" + ", " + "\"" + SqlTekst(pubKolomDisplayName) + "\"" + ", " + "\"" + SqlTekst(pubKolomGroup) + "\"" + ", " + "\"" + SqlTekst(pubKolomInternalName) + "\"" + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLastChangeDate, true) + ", " + "\"" + SqlTekst(pubKolomList) + "\"" + ", " + "\"" + SqlTekst(pubKolomLogAantekening) + "\"" + ", " + "\"" + SqlTekst(pubKolomLogComputer) + "\"" + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLogDatum, true) + ", " + "\"" + SqlTekst(pubKolomLogGebruiker) + "\"" + ", " + "\"" + SqlTekst(pubKolomLogProgramVersion) + "\"" + ", " + "\"" + SqlTekst(pubKolomType) + "\"" + ")  on duplicate key update " + "KolomActief" + " =  " + pubKolomActief + ", " + "KolomAddToDefaultView" + " =  " + pubKolomAddToDefaultView + ", " + "KolomCode" + " =  " + "\"" + SqlTekst(pubKolomCode) + "\"" + ", " + "KolomDisplayName" + " =  " + "\"" + SqlTekst(pubKolomDisplayName) + "\"" + ", " + "KolomGroup" + " =  " + "\"" + SqlTekst(pubKolomGroup) + "\"" + ", " + "KolomInternalName" + " =  " + "\"" + SqlTekst(pubKolomInternalName) + "\"" + ", " + "KolomLastChangeDate" + " =  " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLastChangeDate, true) + ", KolomList =  " + "\"" + SqlTekst(pubKolomList) + "\"" + ", " + "KolomLogAantekening" + " =  " + "\"" + SqlTekst(pubKolomLogAantekening) + "\"" + ", " + "KolomLogComputer" + " =  " + "\"" + SqlTekst(pubKolomLogComputer) + "\"" + ", " + "KolomLogDatum" + " =  " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLogDatum, true) + ", " + "KolomLogGebruiker" + " =  " + "\"" + SqlTekst(pubKolomLogGebruiker) + "\"" + ", " + "KolomLogProgramVersion" + " =  " + "\"" + SqlTekst(pubKolomLogProgramVersion) + "\"" + ", " + "KolomType" + " =  " + "\"" + SqlTekst(pubKolomType) + "\"" + "";
            // Only -1 keeps the insert above; 0 or any positive ID replaces it with an UPDATE
            // limited to that KolomID, e.g. ID 7 ends in "where KolomID = 7".
            if (pubKolomID > -1)
            {
                sqlInsert = "Update " + Program.ApplicatiePrefix + Program.VestigingString + "SPKolommen set " + "KolomActief" + " =  " + pubKolomActief + ", " + "KolomAddToDefaultView" + " =  " + pubKolomAddToDefaultView + ", " + "KolomCode" + " =  " + "\"" + SqlTekst(pubKolomCode) + "\"" + ", " + "KolomDisplayName" + " =  " + "\"" + SqlTekst(pubKolomDisplayName) + "\"" + ", " + "KolomGroup" + " =  " + "\"" + SqlTekst(pubKolomGroup) + "\"" + ", " + "KolomInternalName" + " =  " + "\"" + SqlTekst(pubKolomInternalName) + "\"" + ", " + "KolomLastChangeDate" + " =  " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLastChangeDate, true) + ", KolomList =  " + "\"" + SqlTekst(pubKolomList) + "\"" + ", " + "KolomLogAantekening" + " =  " + "\"" + SqlTekst(pubKolomLogAantekening) + "\"" + ", " + "KolomLogComputer" + " =  " + "\"" + SqlTekst(pubKolomLogComputer) + "\"" + ", " + "KolomLogDatum" + " =  " + ScriptaMySql.MaakMySqlDatumTijd(pubKolomLogDatum, true) + ", " + "KolomLogGebruiker" + " =  " + "\"" + SqlTekst(pubKolomLogGebruiker) + "\"" + ", " + "KolomLogProgramVersion" + " =  " + "\"" + SqlTekst(pubKolomLogProgramVersion) + "\"" + ", " + "KolomType" + " =  " + "\"" + SqlTekst(pubKolomType) + "\"" + "";
                sqlInsert += " where " + "KolomID" + " = " + pubKolomID;
            }
            try
            {
                // A failing statement shows the full SQL to staff users and a general message to
                // everyone else, and then returns false without touching the cache.
                await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
            }
            catch
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Zendatix Consultancy, bewaren niet gelukt (onjuiste sql instructie)", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, true, "", "n/a");
                }
                return false;
            }
            // Emptying the cache before the reload means that if the reload throws, the empty
            // column set makes the next pubdtSPKolommen call try again.
            _dtSPKolommen = new DataTable(); // signal to retreive gewijzigde mogelijk veranderde volgorde en wijzigingen
            await pubdtSPKolommen(true);
            return true;

        }
        /// <summary>
        /// Returns the active rows of the cached table, or the whole table when none is active, so
        /// callers never get an empty table from an empty filter.
        /// </summary>
        public async Task<DataTable> dtSPKolommenActief(bool RefreshDataTable = false)
        {
            if (_dtSPKolommenActief.Columns.Count == 0 || RefreshDataTable == true)
            {
                DataRow[] i;
                // The filter reads the cache without forcing a refresh, so saves made by other
                // instances show up only after the shared table has been reloaded.
                i = (await pubdtSPKolommen()).Select("KolomActief = true"); 
                if (i.GetUpperBound(0) > -1)
                {
                    _dtSPKolommenActief = i.CopyToDataTable();
                }
                else
                {
                    // With no active rows, this instance's cache holds the same table object that
                    // the shared cache returned.
                    var dt = (await pubdtSPKolommen());
                    _dtSPKolommenActief = dt;
                }
            }
            return _dtSPKolommenActief;
        }
        private static void CheckdtSPKolommen(DataTable dtSPKolommen)
        {
        }
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            return await this.LaadDataToFormSync(this, Formulier);
        }
        /// <summary>
        /// Loads the given object's row and writes it to the form through this instance's field
        /// list, which may be a different SPKolommen object than this one.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(SPKolommen SPKolommenDossier, ScriptaForm Formulier)
        {
            // The field list is fetched only while it is still empty, so later calls on this
            // instance reuse the list of the first form they were given.
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }
            // The row loaded is chosen by SPKolommenDossier.pubKolomID, and the boolean result of
            // the load is not checked before the form is written.
            await SPKolommenDossier.LaadDataGenerated();
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, SPKolommenDossier);
        }
    }
}
