/*
 * Maps one debtor row of a MySQL table, keyed by the string AVDebSUB_NR, onto properties, loads it
 * into forms and saves it back from them. Reads go through a static DataTable cache shared by
 * every instance: LaadData reloads that cache, filters it on the key and copies the first matching
 * row into the properties through LaadDataRegels. Forms are bound through a field-map table from
 * FormulierVelden, which DataLayersUtil uses to copy property values to and from controls. Saving
 * checks varchar lengths against the table's Describe output, sends one insert-or-update
 * statement, then reloads the cache so later reads include the change.
 */
using ScriptaUtil;
using ScriptaUtil.Basis;
using ScriptaUtil.DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace BelvoBex.DataLayer.TorroroAVDebiteuren
{
    /// <summary>
    /// Each instance holds one debtor record in the prv fields behind the pub properties; their
    /// initial values (empty strings, AVDebActief true, other booleans false) are what a new record
    /// is saved with unless a form or caller sets them first.
    /// </summary>
    public class TorroroAVDebiteuren
    {
        // Data attributes

        private System.String prvAVDebACCT_NAME = "";
        public System.String pubAVDebACCT_NAME
        {
            get { return prvAVDebACCT_NAME; }
            set { prvAVDebACCT_NAME = value; }
        }
        public string pubSQLAVDebACCT_NAME { get; set; }
        private System.Boolean prvAVDebActief = true;
        public System.Boolean pubAVDebActief
        {
            get { return prvAVDebActief; }
            set { prvAVDebActief = value; }
        }
        public bool pubSQLAVDebActief { get; set; }
        private System.String prvAVDebADDRESS1 = "";
        public System.String pubAVDebADDRESS1
        {
            get { return prvAVDebADDRESS1; }
            set { prvAVDebADDRESS1 = value; }
        }
        public string pubSQLAVDebADDRESS1 { get; set; }
        private System.Boolean prvAVDebBLK_SP;
        public System.Boolean pubAVDebBLK_SP
        {
            get { return prvAVDebBLK_SP; }
            set { prvAVDebBLK_SP = value; }
        }
        public bool pubSQLAVDebBLK_SP { get; set; }
        private System.String prvAVDebBOX_CITY = "";
        public System.String pubAVDebBOX_CITY
        {
            get { return prvAVDebBOX_CITY; }
            set { prvAVDebBOX_CITY = value; }
        }
        public string pubSQLAVDebBOX_CITY { get; set; }
        private System.String prvAVDebCITY = "";
        public System.String pubAVDebCITY
        {
            get { return prvAVDebCITY; }
            set { prvAVDebCITY = value; }
        }
        public string pubSQLAVDebCITY { get; set; }
        private System.String prvAVDebCOMMENT1 = "";
        public System.String pubAVDebCOMMENT1
        {
            get { return prvAVDebCOMMENT1; }
            set { prvAVDebCOMMENT1 = value; }
        }
        public string pubSQLAVDebCOMMENT1 { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue until a row is loaded, and is reset to it when the stored date
        /// is empty.
        /// </summary>
        private System.DateTime prvAVDebLastChangeDate;
        public System.DateTime pubAVDebLastChangeDate
        {
            get { return prvAVDebLastChangeDate; }
            set { prvAVDebLastChangeDate = value; }
        }
        public System.DateTime pubSQLAVDebLastChangeDate { get; set; }
        public System.DateTime pubSQLMinAVDebLastChangeDate { get; set; }
        public System.DateTime pubSQLMaxAVDebLastChangeDate { get; set; }
        private System.String prvAVDebMAIL_BUS = "";
        public System.String pubAVDebMAIL_BUS
        {
            get { return prvAVDebMAIL_BUS; }
            set { prvAVDebMAIL_BUS = value; }
        }
        public string pubSQLAVDebMAIL_BUS { get; set; }
        private System.String prvAVDebPOST_CODE = "";
        public System.String pubAVDebPOST_CODE
        {
            get { return prvAVDebPOST_CODE; }
            set { prvAVDebPOST_CODE = value; }
        }
        public string pubSQLAVDebPOST_CODE { get; set; }
        private System.String prvAVDebPO_BOX = "";
        public System.String pubAVDebPO_BOX
        {
            get { return prvAVDebPO_BOX; }
            set { prvAVDebPO_BOX = value; }
        }
        public string pubSQLAVDebPO_BOX { get; set; }
        private System.String prvAVDebPO_CITY = "";
        public System.String pubAVDebPO_CITY
        {
            get { return prvAVDebPO_CITY; }
            set { prvAVDebPO_CITY = value; }
        }
        public string pubSQLAVDebPO_CITY { get; set; }
        private System.String prvAVDebPO_CODE = "";
        public System.String pubAVDebPO_CODE
        {
            get { return prvAVDebPO_CODE; }
            set { prvAVDebPO_CODE = value; }
        }
        public string pubSQLAVDebPO_CODE { get; set; }
        private System.Int32 prvAVDebStatus;
        public System.Int32 pubAVDebStatus
        {
            get { return prvAVDebStatus; }
            set { prvAVDebStatus = value; }
        }
        public System.Int32 pubSQLAVDebStatus { get; set; }
        public System.Int32 pubSQLMinAVDebStatus { get; set; }
        public System.Int32 pubSQLMaxAVDebStatus { get; set; }
        private System.String prvAVDebST_STREET = "";
        public System.String pubAVDebST_STREET
        {
            get { return prvAVDebST_STREET; }
            set { prvAVDebST_STREET = value; }
        }
        public string pubSQLAVDebST_STREET { get; set; }
        private System.String prvAVDebSUB_NR = "";
        public System.String pubAVDebSUB_NR
        {
            get { return prvAVDebSUB_NR; }
            set { prvAVDebSUB_NR = value; }
        }
        public string pubSQLAVDebSUB_NR { get; set; }
        private System.Boolean prvAVDebVerzamel;
        public System.Boolean pubAVDebVerzamel
        {
            get { return prvAVDebVerzamel; }
            set { prvAVDebVerzamel = value; }
        }
        public bool pubSQLAVDebVerzamel { get; set; }
        private System.String prvAVDebLNG_CODE = "";
        public System.String pubAVDebLNG_CODE
        {
            get { return prvAVDebLNG_CODE; }
            set { prvAVDebLNG_CODE = value; }
        }
        public string pubSQLAVDebLNG_CODE { get; set; }

        // User defined attributes
        public static async Task<System.Data.DataTable> pubdtTorroroAVDebiteuren(System.Boolean RefreshDataTable = false)
        {
            // The cache counts as empty when it has no columns, as on first use and after
            // SaveDataGenerated replaces it with a new DataTable; otherwise it is only requeried
            // when RefreshDataTable is true.
            if (_dtTorroroAVDebiteuren.Columns.Count == 0 || RefreshDataTable)
            {
                // Loads every row, sorted on the key; because the field is static, all instances
                // and dtTorroroAVDebiteurenActief read this same table object.
                _dtTorroroAVDebiteuren =  await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroAVDebiteuren order by AVDebSub_Nr");
                CheckdtTorroroAVDebiteuren(_dtTorroroAVDebiteuren);
            }
            return _dtTorroroAVDebiteuren;
        }

        /// <summary>
        /// When true, LaadDataGenerated skips its warning about an empty key, so code working on a
        /// record that is still being created can call LaadData without a message.
        /// </summary>
        public bool pubNewTorroroAVDebiteuren = false;

        // Standard SPs
        private async Task<System.Boolean> LaadDataGenerated()
        {
            // Awaits a short delay so the method completes asynchronously even when it returns
            // early.
            await Task.Delay(1);
            // Without a key no query is made and the method returns false; the properties keep
            // whatever they held.
            if (pubAVDebSUB_NR == "")
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewTorroroAVDebiteuren)
                {
                    ScriptaMessageBoxNew.Show("pubAVDebSUB_NR is niet gezet, data niet geladen");
                }
                return false;
            }
            // For key 1234 the filter is AVDebSUB_NR = '1234', a DataTable.Select expression run
            // against the cached rows, not against the database.
            String SelectString = "AVDebSUB_NR = '" + pubAVDebSUB_NR + "'";
            // Passing true reloads the full table from the database on every load, so the row
            // reflects the current database rather than an earlier cached copy.
            DataRow[] dr = (await pubdtTorroroAVDebiteuren(true)).Select(SelectString);
            DataTable dtStamgegeven = new DataTable();
            // GetUpperBound(0) is -1 for an empty array, and CopyToDataTable throws on an empty
            // array, so the copy is only made when at least one row matched.
            if (dr.GetUpperBound(0) != -1)
            {
                dtStamgegeven = dr.CopyToDataTable();
            }
            // No matching row means false, with the properties left at their previous values.
            if (dtStamgegeven.Rows.Count==0)
            {
                if(ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor AVDebSUB_NR " + pubAVDebSUB_NR);
                }
                return false;
            }
            // Only row 0 is read, so if the key appeared twice the first row in key order would
            // win.
            LaadDataRegels(dtStamgegeven);
            return true;
        }

        /// <summary>
        /// Every column is copied in its own try/catch, so a missing column or a failed conversion
        /// skips just that property and the method itself never throws. The parameter name shadows
        /// the static method of the same name, so inside this method it means the passed table.
        /// </summary>
        private void LaadDataRegels(System.Data.DataTable pubdtTorroroAVDebiteuren)
        {
            try
            {
                pubAVDebACCT_NAME = pubdtTorroroAVDebiteuren.Rows[0]["AVDebACCT_NAME"].ToString();
            }
            catch
            {
            }
            try
            {
                // The boolean is set to false before converting, so a null or unconvertible value
                // (Convert.ToBoolean throws on DBNull) ends as false instead of keeping the
                // previous value; the same pattern is used for AVDebBLK_SP and AVDebVerzamel.
                pubAVDebActief = false;
                try
                {
                    pubAVDebActief = Convert.ToBoolean(pubdtTorroroAVDebiteuren.Rows[0]["AVDebActief"]);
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
                pubAVDebADDRESS1 = pubdtTorroroAVDebiteuren.Rows[0]["AVDebADDRESS1"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebBLK_SP = false;
                try
                {
                    pubAVDebBLK_SP = Convert.ToBoolean(pubdtTorroroAVDebiteuren.Rows[0]["AVDebBLK_SP"]);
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
                pubAVDebBOX_CITY = pubdtTorroroAVDebiteuren.Rows[0]["AVDebBOX_CITY"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebCITY = pubdtTorroroAVDebiteuren.Rows[0]["AVDebCITY"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebCOMMENT1 = pubdtTorroroAVDebiteuren.Rows[0]["AVDebCOMMENT1"].ToString();
            }
            catch
            {
            }
            try
            {
                // DBNull.ToString() returns an empty string, so a null date column takes the else
                // branch and becomes DateTime.MinValue; a non-empty value that fails to convert
                // leaves the previous date in place.
                if (pubdtTorroroAVDebiteuren.Rows[0]["AVDebLastChangeDate"].ToString() != "")
                {
                    try
                    {
                        pubAVDebLastChangeDate = Convert.ToDateTime(pubdtTorroroAVDebiteuren.Rows[0]["AVDebLastChangeDate"]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    pubAVDebLastChangeDate = new DateTime();
                }
            }
            catch
            {
            }
            try
            {
                pubAVDebMAIL_BUS = pubdtTorroroAVDebiteuren.Rows[0]["AVDebMAIL_BUS"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebPOST_CODE = pubdtTorroroAVDebiteuren.Rows[0]["AVDebPOST_CODE"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebPO_BOX = pubdtTorroroAVDebiteuren.Rows[0]["AVDebPO_BOX"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebPO_CITY = pubdtTorroroAVDebiteuren.Rows[0]["AVDebPO_CITY"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebPO_CODE = pubdtTorroroAVDebiteuren.Rows[0]["AVDebPO_CODE"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebStatus = Formulieren.ScriptaConvertToInt32(pubdtTorroroAVDebiteuren.Rows[0]["AVDebStatus"].ToString());
            }
            catch
            {
            }
            try
            {
                pubAVDebST_STREET = pubdtTorroroAVDebiteuren.Rows[0]["AVDebST_STREET"].ToString();
            }
            catch
            {
            }
            try
            {
                // The key is reassigned from the row itself, so it ends up exactly as stored in
                // the table.
                pubAVDebSUB_NR = pubdtTorroroAVDebiteuren.Rows[0]["AVDebSUB_NR"].ToString();
            }
            catch
            {
            }
            try
            {
                pubAVDebVerzamel = false;
                try
                {
                    pubAVDebVerzamel = Convert.ToBoolean(pubdtTorroroAVDebiteuren.Rows[0]["AVDebVerzamel"]);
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
                pubAVDebLNG_CODE = pubdtTorroroAVDebiteuren.Rows[0]["AVDebLNG_CODE"].ToString();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Sets the key from RegelNummer and loads the row, then writes the properties to the form.
        /// An exception from LaadData stops the method only when the user is a staff member or
        /// debug messages are on; otherwise it continues to the form step. LaadData's false result
        /// is not checked, so when no row is found the current property values are still written to
        /// the form.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, string RegelNummer)
        {
            pubAVDebSUB_NR = RegelNummer;
            try
            {
                await LaadData();
            }
            catch (Exception lde)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Contoso Support mededeling:\r\n" + lde.Message);
                    return false;
                }
            }
            DataTable dtFormulierVelden = await FormulierVelden(Formulier);
            // FormulierVelden returns null when its lookup failed, and a table without rows means
            // no controls are mapped for this form.
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in TorroroAVDebiteuren, waarschuw Contoso Support");
                return false;
            }
            // The result is whatever DataLayersUtil reports for copying the mapped properties into
            // the form's controls.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }

        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                // Selects the field-map rows for this form name and this table. CopyToDataTable
                // throws when nothing matches, which the catch turns into a message and a null
                // result, so callers test for null rather than for an empty table.
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'TorroroAVDebiteuren'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Contoso Support", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return null;
            }
        }

        public async Task<System.Data.DataTable> DataLayerDataTable()
        {
            // Returns a fresh, unsorted copy of the whole table; it bypasses the static cache and
            // does not update it.
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroAVDebiteuren");
        }

        private async Task<System.Boolean> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // The field map is stored in the instance field, because SaveDataGenerated later
            // iterates that same field for its length checks, so it has to be set before SaveData
            // runs.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }
            // Copies the mapped control values into the properties; a false result stops the save
            // before any SQL is built.
            if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }
            // The key is checked after the form load because its value comes from the form.
            if (pubAVDebSUB_NR == "")
            {
                ScriptaMessageBoxNew.Show("ID is leeg, dat kan niet bij een string-key, corrigeer dit", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                ScriptaMessageBoxNew.Show("Zet code stop!", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return false;
            }
            System.Boolean BewarenGelukt = false;
            // Any exception from SaveData leaves BewarenGelukt false, so the caller only sees true
            // or false.
            try
            {
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }
            try
            {
                // Writes the properties back to the form so it shows the values as they stand
                // after the attempt, also when saving failed.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }
            return BewarenGelukt;
        }

        private static string SqlTekst(string waarde)
        {
            // Doubles backslashes and turns double quotes into single quotes, because
            // SaveDataGenerated wraps each text value in double quotes; for example 12" a\b
            // becomes 12' a\\b. A null argument throws NullReferenceException.
            return waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }

        private async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
            // The Describe result sits in a shared static table and is only queried while that
            // table has no columns, so later saves reuse the first result.
            if (DescribeTables.dtDescribeTorroroAVDebiteuren.Columns.Count == 0)
            {
                DescribeTables.dtDescribeTorroroAVDebiteuren = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroAVDebiteuren");

            }
            // Public properties found by reflection, searched below by name to get the value
            // behind each form field.
            var pubAttributes = GetType().GetProperties();
            // The checks run only over the rows of dtFormulierVelden, so when SaveData is called
            // on an instance that was never bound to a form, the table is empty and no lengths are
            // checked.
            for (int i = 0; i < dtFormulierVelden.Rows.Count; i++)
            {
                if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "TorroroAVDebiteuren")
                {
                    // Only form fields that also appear as a Field row in the Describe output are
                    // checked; others are skipped.
                    string strFilterDescribe = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString() + "'";
                    DataRow[] drDescribe = DescribeTables.dtDescribeTorroroAVDebiteuren.Select(strFilterDescribe);
                    if (drDescribe.GetUpperBound(0) > -1)
                    {
                        int intPubAttribute = -1;
                        // A column maps to the property named pub plus the column name, for
                        // example AVDebCITY to pubAVDebCITY.
                        for (int j = 0; j <= pubAttributes.GetUpperBound(0); j++)
                        {
                            if (pubAttributes[j].Name == "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString())
                            {
                                intPubAttribute = j;
                                break;
                            }
                        }

                        string describe = drDescribe[0]["Type"].ToString();
                        if (describe.Contains("varchar"))
                        {
                            // The length is read from the type text: for varchar(50) the last ")"
                            // is at index 10, so Substring(8, 2) gives "50" and intMaxLength is
                            // 50.
                            int intMaxLength = Convert.ToInt32(describe.Substring(8, describe.LastIndexOf(")") - 8));
                            string test = pubAttributes[intPubAttribute].GetValue(this).ToString();
                            // A value that is too long ends the save with a message and false
                            // before any SQL is sent, so nothing is written.
                            if (test.Length > intMaxLength)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + test + " is " + test.Length + ", de maximaal toegestane lengte is " + intMaxLength, "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                                return false;
                            }
                        }
                    }
                }
            }

            // One MySQL insert with on duplicate key update: a key that is not yet present creates
            // a row, and one that collides with an existing key updates that row, so the same call
            // both creates and edits. Booleans are concatenated as True or False, which MySQL
            // reads as boolean literals; numbers are inserted bare and text goes through SqlTekst
            // between double quotes.
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroAVDebiteuren(AVDebACCT_NAME, AVDebActief, AVDebADDRESS1, AVDebBLK_SP, AVDebBOX_CITY, AVDebCITY, AVDebCOMMENT1, AVDebLastChangeDate, AVDebMAIL_BUS, AVDebPOST_CODE, AVDebPO_BOX, AVDebPO_CITY, AVDebPO_CODE, AVDebStatus, AVDebST_STREET, AVDebSUB_NR, AVDebVerzamel, AVDebLNG_CODE) values (\"" + SqlTekst(pubAVDebACCT_NAME) + "\", " + pubAVDebActief + ", \"" + SqlTekst(pubAVDebADDRESS1) + "\", " + pubAVDebBLK_SP + ", \"" + SqlTekst(pubAVDebBOX_CITY) + "\", \"" + SqlTekst(pubAVDebCITY) + "\", \"" + SqlTekst(pubAVDebCOMMENT1) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubAVDebLastChangeDate, true) + ", \"" + SqlTekst(pubAVDebMAIL_BUS) + "\", \"" + SqlTekst(pubAVDebPOST_CODE) + "\", \"" + SqlTekst(pubAVDebPO_BOX) + "\", \"" + SqlTekst(pubAVDebPO_CITY) + "\", \"" + SqlTekst(pubAVDebPO_CODE) + "\", " + pubAVDebStatus + ", \"" + SqlTekst(pubAVDebST_STREET) + "\", \"" + SqlTekst(pubAVDebSUB_NR) + "\", " + pubAVDebVerzamel + ", \"" + SqlTekst(pubAVDebLNG_CODE) + "\")  on duplicate key update AVDebACCT_NAME =  \"" + SqlTekst(pubAVDebACCT_NAME) + "\", AVDebActief =  " + pubAVDebActief + ", AVDebADDRESS1 =  \"" + SqlTekst(pubAVDebADDRESS1) + "\", AVDebBLK_SP =  " + pubAVDebBLK_SP + ", AVDebBOX_CITY =  \"" + SqlTekst(pubAVDebBOX_CITY) + "\", AVDebCITY =  \"" + SqlTekst(pubAVDebCITY) + "\", AVDebCOMMENT1 =  \"" + SqlTekst(pubAVDebCOMMENT1) + "\", AVDebLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubAVDebLastChangeDate, true) + ", AVDebMAIL_BUS =  \"" + SqlTekst(pubAVDebMAIL_BUS) + "\", AVDebPOST_CODE =  \"" + SqlTekst(pubAVDebPOST_CODE) + "\", AVDebPO_BOX =  \"" + SqlTekst(pubAVDebPO_BOX) + "\", AVDebPO_CITY =  \"" + SqlTekst(pubAVDebPO_CITY) + "\", AVDebPO_CODE =  \"" + SqlTekst(pubAVDebPO_CODE) + "\", AVDebStatus =  " + pubAVDebStatus + ", AVDebST_STREET =  \"" + SqlTekst(pubAVDebST_STREET) + "\", AVDebSUB_NR =  \"" + SqlTekst(pubAVDebSUB_NR) + "\", AVDebVerzamel =  " + pubAVDebVerzamel + ", AVDebLNG_CODE =  \"" + SqlTekst(pubAVDebLNG_CODE) + "\"";
            try
            {
                await ScriptaMySql.RunSQLAsync(sqlInsert);
            }
            catch
            {
                // Any failure of the statement returns false; staff members see the full SQL text,
                // other users only a general message.
                if(ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Contoso Support, bewaren niet gelukt (onjuiste sql instructie)");
                }
                return false;
            }
            // Replacing the static cache and then forcing a refresh makes every later read, in any
            // instance, include the row just saved.
            _dtTorroroAVDebiteuren = new DataTable();
            await pubdtTorroroAVDebiteuren(true);
            return true;
        }

        /// <summary>
        /// The field map shared by the load and save paths of this instance. It starts empty, is
        /// replaced on every SaveDataFromFormGenerated call, and is filled by LaadDataToFormSync
        /// only while it has no rows.
        /// </summary>
        private System.Data.DataTable dtFormulierVelden = new System.Data.DataTable();

        public async Task<System.Data.DataTable> dtTorroroAVDebiteurenActief(System.Boolean RefreshDataTable = false)
        {
            // The active list is cached per instance and built from the static table without
            // forcing a reload, so it reflects the cache as it stood at that moment.
            if (_dtTorroroAVDebiteurenActief.Columns.Count == 0  || RefreshDataTable)
            {
                // Keeps only rows whose AVDebActief is true.
                DataRow[] dr = (await pubdtTorroroAVDebiteuren()).Select("AVDebActief = true");
                if (dr.GetUpperBound(0) > -1)
                {
                    _dtTorroroAVDebiteurenActief = dr.CopyToDataTable();
                }
                else
                {
                    // When no row is active, the full table is returned instead, and it is the
                    // same object as the static cache, not a copy.
                    _dtTorroroAVDebiteurenActief = await pubdtTorroroAVDebiteuren();
                }
            }
            return _dtTorroroAVDebiteurenActief;
        }

        private System.Data.DataTable _dtTorroroAVDebiteurenActief = new System.Data.DataTable();

        private System.Data.DataTable pubdtFormulierVelden = new System.Data.DataTable();

        private static void CheckdtTorroroAVDebiteuren(System.Data.DataTable dtTorroroAVDebiteuren)
        {
        }

        /// <summary>
        /// Shared by every instance and replaced by pubdtTorroroAVDebiteuren and SaveDataGenerated.
        /// </summary>
        private static System.Data.DataTable _dtTorroroAVDebiteuren = new System.Data.DataTable();

        private async Task<System.Boolean> LaadDataToFormSync(ScriptaForm Formulier)
        {
            // Uses this instance both as the dossier that is loaded and as the owner of the field
            // map.
            TorroroAVDebiteuren TorroroAVDebiteurenDossier = this;
            return await LaadDataToFormSync(TorroroAVDebiteurenDossier, Formulier);
        }

        // User defined SPs 
        public async Task<bool> SaveData()
        {
            // The key check is repeated here because SaveData is public and can be called without
            // going through a form.
            if (pubAVDebSUB_NR == "")
            {
                ScriptaMessageBoxNew.Show("Keyveld is niet gevuld, gegevens worden niet bewaard. Waarschuw Contoso Support", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return false;
            }
            return await SaveDataGenerated();
        }

        public async Task<System.Boolean> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }

        public async Task<System.Boolean> LaadDataToForm(ScriptaForm frmLaad, System.String strPrimaryKey)
        {
            // The passed string becomes pubAVDebSUB_NR before the row is loaded.
            return await LaadDataToFormGenerated(frmLaad, strPrimaryKey);
        }

        /// <summary>
        /// Laad de properties in de datalayerclass
        /// </summary>
        /// <returns >Bij goed verloop wordt true geretourneerd, anders False</returns >
        public async Task<System.Boolean> LaadData()
        {
            return await LaadDataGenerated();
        }

        /// <summary >
        /// Laad de gegevens uit de tabel, overschrijf de properties van de meegegeven class en vul hiermee het meegegeven formulier
        /// </summary >
        /// <param name="TorroroAVDebiteurenDossier">De class waarvan de properties gevult zijn </param >
        /// <param name="Formulier">Via een formulier vragen </param >
        /// <returns >Retourneert True bij goed verloop, anders False</returns >
        public async Task<System.Boolean> LaadDataToFormSync(TorroroAVDebiteuren TorroroAVDebiteurenDossier, ScriptaForm Formulier)
        {
            // The field map is fetched only while this instance has none, so later calls with a
            // different form reuse the map of the first form.
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }
            // The load result is ignored, so the form receives the dossier's current properties
            // whether or not a row was found; the field map used is this instance's, even when the
            // dossier is another instance.
            await TorroroAVDebiteurenDossier.LaadDataGenerated();
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, TorroroAVDebiteurenDossier);
        }
    }
}
