/*
 * Maps one row of the SPTennants MySQL table onto an object with one property per column, and
 * moves that data between the database and a ScriptaForm. Rows are read from a static DataTable
 * cache that is filled on first use and shared by all instances. LaadData copies the row matching
 * pubTennantID into the properties. A field table says which form controls belong to which
 * SPTennants columns. Loading fills the properties and then writes them to the form. Saving reads
 * the form, checks for a newer save by another instance, checks varchar lengths, runs an UPDATE or
 * an INSERT, and then reloads the cache.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using ScriptaUtil;

namespace BelvoBex.DataLayer.SPTennants
{
    public class SPTennants
    {
        /// <summary>
        /// When true, LaadData skips the staff message it otherwise shows when pubTennantID is -1.
        /// </summary>
        public bool pubNewSPTennants = false;
        private int prvTennantID;
        private DateTime prvTennantLastChangeDate;
        private DateTime prvTennantLogDatum;

        /// <summary>
        /// Stamp taken at each form save and copied into pubTennantLastChangeDate just before the
        /// write.
        /// </summary>
        private DateTime pubLastChangeDate = DateTime.Now;

        /// <summary>
        /// Returns the field-table rows for this form and the SPTennants table, or null after
        /// showing a message when there are none.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                DataTable XX;
                // For a form named frmA the filter reads FormVeldFormulier = 'frmA'  and
                // FormVeldTabel = 'SPTennants'. CopyToDataTable throws InvalidOperationException
                // when Select matched no rows, and the catch below handles that case.
                XX = (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'" + "  and  " + "FormVeldTabel = '" + "SPTennants" + "'").CopyToDataTable();
                return XX;
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeld Support", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return null;
            }
        }

        private bool prvTennantActief = true;
        public bool pubTennantActief
        {
            get { return prvTennantActief; }
            set { prvTennantActief = value; }
        }
        public bool pubSQLTennantActief
        {
            get; set;
        }

        private string prvTennantCode = "";
        public string pubTennantCode
        {
            get { return prvTennantCode; }
            set { prvTennantCode = value; }
        }
        public string pubSQLTennantCode
        {
            get; set;
        }

        public int pubTennantID
        {
            get { return prvTennantID; }
            set { prvTennantID = value; }
        }
        public int pubSQLTennantID
        {
            get; set;
        }
        public int pubSQLMinTennantID
        {
            get; set;
        }
        public int pubSQLMaxTennantID
        {
            get; set;
        }

        public DateTime pubTennantLastChangeDate
        {
            get { return prvTennantLastChangeDate; }
            set { prvTennantLastChangeDate = value; }
        }
        public DateTime pubSQLTennantLastChangeDate
        {
            get; set;
        }
        public DateTime pubSQLMinTennantLastChangeDate
        {
            get; set;
        }
        public DateTime pubSQLMaxTennantLastChangeDate
        {
            get; set;
        }

        private string prvTennantLogAantekening = "";
        public string pubTennantLogAantekening
        {
            get { return prvTennantLogAantekening; }
            set { prvTennantLogAantekening = value; }
        }
        public string pubSQLTennantLogAantekening
        {
            get; set;
        }

        private string prvTennantLogComputer = "";
        public string pubTennantLogComputer
        {
            get { return prvTennantLogComputer; }
            set { prvTennantLogComputer = value; }
        }
        public string pubSQLTennantLogComputer
        {
            get; set;
        }

        public DateTime pubTennantLogDatum
        {
            get { return prvTennantLogDatum; }
            set { prvTennantLogDatum = value; }
        }
        public DateTime pubSQLTennantLogDatum
        {
            get; set;
        }
        public DateTime pubSQLMinTennantLogDatum
        {
            get; set;
        }
        public DateTime pubSQLMaxTennantLogDatum
        {
            get; set;
        }

        private string prvTennantLogGebruiker = "";
        public string pubTennantLogGebruiker
        {
            get { return prvTennantLogGebruiker; }
            set { prvTennantLogGebruiker = value; }
        }
        public string pubSQLTennantLogGebruiker
        {
            get; set;
        }

        private string prvTennantLogProgramVersion = "";
        public string pubTennantLogProgramVersion
        {
            get { return prvTennantLogProgramVersion; }
            set { prvTennantLogProgramVersion = value; }
        }
        public string pubSQLTennantLogProgramVersion
        {
            get; set;
        }

        private string prvTennantNaam = "";
        public string pubTennantNaam
        {
            get { return prvTennantNaam; }
            set { prvTennantNaam = value; }
        }
        public string pubSQLTennantNaam
        {
            get; set;
        }

        /// <summary>
        /// Static, so one cached copy of the table serves every SPTennants instance until it is
        /// reset or refreshed.
        /// </summary>
        private static DataTable _dtSPTennants = new DataTable();
        public static async Task<DataTable> pubdtSPTennants(bool RefreshDataTable = false)
        {
            // A table with no columns has never been loaded or was just reset by
            // SaveDataGenerated.
            if (_dtSPTennants.Columns.Count == 0 || RefreshDataTable)
            {
                _dtSPTennants = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "SPTennants order by TennantCode", "", "Terug", false);
                CheckdtSPTennants(_dtSPTennants);
            }
            return _dtSPTennants;
        }

        /// <summary>
        /// Finds the row for pubTennantID in the cached table and copies it into the properties.
        /// Returns false when the ID is the -1 marker or no row matches.
        /// </summary>
        private async Task<bool> LaadDataGenerated()
        {
            await Task.Delay(1);

            // -1 marks an object without a database row, so there is nothing to look up.
            if (pubTennantID == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && pubNewSPTennants == false)
                {
                    ScriptaMessageBoxNew.Show("pubTennantID is niet gezet, data niet geladen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                }

                return false;
            }

            string SelectString = "TennantID = " + pubTennantID.ToString();
            // Reads the cache without a refresh, so changes made outside this process show only
            // after a reload.
            DataRow[] DataRows = (await pubdtSPTennants()).Select(SelectString);

            DataTable dtStamgegeven = new DataTable();

            // GetUpperBound(0) is -1 for an empty array. Without a match the table stays empty,
            // and the not-found branch below runs.
            if (DataRows.GetUpperBound(0) != -1)
            {
                dtStamgegeven = DataRows.CopyToDataTable();
            }

            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor TennantID " + pubTennantID.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                }
                return false;
            }
            else
            {
                LaadDataRegels(dtStamgegeven);
            }

            return true;

        }

        /// <summary>
        /// Reads only row 0. Each column sits in its own try, so a missing column or a failed
        /// conversion leaves that property unchanged and the other columns still load.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtSPTennants)
        {
            try
            {
                // Preset to false, so a NULL or unconvertible value loads as inactive.
                pubTennantActief = false;
                try
                {
                    pubTennantActief = Convert.ToBoolean(pubdtSPTennants.Rows[0]["TennantActief"]);
                }
                catch
                {
                }
            }
            catch
            { }


            try
            {
                pubTennantCode = pubdtSPTennants.Rows[0]["TennantCode"].ToString();
            }
            catch
            { }


            try
            {
                pubTennantID = Formulieren.ScriptaConvertToInt32(pubdtSPTennants.Rows[0]["TennantID"].ToString(), 0);
            }
            catch
            { }


            try
            {
                // DBNull.ToString() gives an empty string, so a NULL date becomes new DateTime().
                // SaveData later treats that value in TennantLogDatum as unset.
                if (pubdtSPTennants.Rows[0]["TennantLastChangeDate"].ToString() != "")
                {
                    try
                    {
                        // If conversion fails, the previous value stays.
                        pubTennantLastChangeDate = Convert.ToDateTime(pubdtSPTennants.Rows[0]["TennantLastChangeDate"]);
                    }
                    catch { }
                }
                else
                {
                    pubTennantLastChangeDate = new DateTime();
                }
            }
            catch
            { }


            try
            {
                pubTennantLogAantekening = pubdtSPTennants.Rows[0]["TennantLogAantekening"].ToString();
            }
            catch
            { }


            try
            {
                pubTennantLogComputer = pubdtSPTennants.Rows[0]["TennantLogComputer"].ToString();
            }
            catch
            { }


            try
            {
                if (pubdtSPTennants.Rows[0]["TennantLogDatum"].ToString() != "")
                {
                    try
                    {
                        pubTennantLogDatum = Convert.ToDateTime(pubdtSPTennants.Rows[0]["TennantLogDatum"]);
                    }
                    catch { }
                }
                else
                {
                    pubTennantLogDatum = new DateTime();
                }
            }
            catch
            { }


            try
            {
                pubTennantLogGebruiker = pubdtSPTennants.Rows[0]["TennantLogGebruiker"].ToString();
            }
            catch
            { }


            try
            {
                pubTennantLogProgramVersion = pubdtSPTennants.Rows[0]["TennantLogProgramVersion"].ToString();
            }
            catch
            { }


            try
            {
                pubTennantNaam = pubdtSPTennants.Rows[0]["TennantNaam"].ToString();
            }
            catch
            { }


        }

        /// <summary>
        /// RegelNummer is used as the primary key. The row is loaded and then written into the
        /// form's mapped controls.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            pubTennantID = RegelNummer;

            DataTable dtFormulierVelden;

            try
            {
                await LaadData();
            }
            catch (Exception Catch)
            {
                // The exception ends the method only for staff or with debug messages on.
                // Otherwise it is swallowed, and the form is filled with whatever the properties
                // hold.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Voorbeeld Support mededeling:" + System.Environment.NewLine +
                       Catch.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                    return false;
                }
            }

            dtFormulierVelden = await FormulierVelden(Formulier);
            // A null here comes after FormulierVelden has already shown its own message, so the
            // user sees two messages.
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in SPTennants, waarschuw Voorbeeld Support", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                return false;
            }

            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }

        /// <summary>
        /// Reads the whole table fresh from the database on every call, with no cache and no
        /// ordering.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "SPTennants", "", "Terug", false);
        }

        /// <summary>
        /// Saves a form's edits in a fixed order: concurrency check, read the form into the
        /// properties, stamp the change date, write to the database, then refresh the form.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Only existing rows (ID above 0) are checked. A new record with ID -1 skips the
            // concurrency check.
            if (pubTennantID > 0)
            {
                // Gets the TennantLastChangeDate held since loading. A false result aborts the
                // save before any property is overwritten from the form.
                if (await ScriptaUtil.DataLayer.DataLayersUtil.CheckLastChangeDate(pubTennantID, "TennantID", pubTennantLastChangeDate, ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTennants", "Tennant") == false)
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + System.Environment.NewLine + "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                    return false;
                }
            }

            // Stored in the instance field because SaveDataGenerated reads this same table for its
            // length checks.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }

            if (ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this) == false)
            {
                return false;
            }

            // Set after LoadPropertiesFromForm so that a value read from the form cannot replace
            // the new stamp.
            pubLastChangeDate = DateTime.Now;
            pubTennantLastChangeDate = pubLastChangeDate;

            // These messages only warn, and the save still goes ahead.
            if (pubTennantID == 0)
            {
                ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                ScriptaMessageBoxNew.Show("Zet code stop!", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
            }

            bool BewarenGelukt = false;
            // Exceptions from SaveData are swallowed, which leaves the result false.
            try
            {
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }

            try
            {
                // Writes the properties back so the form shows the new change stamp and any log
                // fields that SaveData filled in.
                ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }

            return BewarenGelukt;
        }

        /// <summary>
        /// Doubles backslashes and then turns double quotes into single quotes, so the value fits
        /// inside the double-quoted literals of the SQL text. Example: a"b\c becomes a'b\\c.
        /// </summary>
        private static string SqlTekst(string Waarde)
        {
            return Waarde.Replace("\\", "\\\\").Replace("\"", "\'");
        }

        /// <summary>
        /// Checks lengths against the table's DESCRIBE output, builds one SQL statement from all
        /// properties, runs it and reloads the shared cache.
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(System.DateTime.Now, true);

            // The DESCRIBE result is kept in DescribeTables and fetched only while that table has
            // no columns.
            if (DescribeTables.dtDescribeSPTennants.Columns.Count == 0)
            {
                DescribeTables.dtDescribeSPTennants = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTennants", "", "Terug", false);
            }

            var XProps = this.GetType().GetProperties();
            // Only columns listed in dtFormulierVelden are length-checked. If that table is empty,
            // no check runs at all.
            for (int RowIndex = 0; RowIndex < dtFormulierVelden.Rows.Count; RowIndex++)
            {
                if (dtFormulierVelden.Rows[RowIndex]["FormVeldTabel"].ToString() == "SPTennants")
                {
                    string select = "Field = '" + dtFormulierVelden.Rows[RowIndex]["FormVeldTabelVeld"].ToString() + "'";
                    DataRow[] FindRows = DescribeTables.dtDescribeSPTennants.Select(select);

                    if (FindRows.GetUpperBound(0) > -1)
                    {
                        int ij = -1;
                        for (int i = 0; i <= XProps.GetUpperBound(0); i++)
                        {
                            // Properties are found by the name "pub" plus the column name, so the
                            // column TennantNaam maps to pubTennantNaam.
                            if (XProps[i].Name == "pub" + dtFormulierVelden.Rows[RowIndex]["FormVeldTabelVeld"].ToString())
                            {
                                ij = i;
                                break;
                            }
                        }

                        string ColumnType = FindRows[0]["Type"].ToString();
                        if (ColumnType.Contains("varchar"))
                        {
                            // For the type varchar(45) the closing parenthesis is at index 10, so
                            // Substring(8, 2) gives "45".
                            int length = Convert.ToInt32(ColumnType.Substring(8, ColumnType.LastIndexOf(")") - 8));
                            string value = XProps[ij].GetValue(this).ToString();
                            if (value.Length > length)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + value + " is " + value.Length.ToString() + ", de maximaal toegestane lengte is " + length.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                                return false;
                            }
                        }
                    }
                }
            }

            // TennantID is not in the column list. A duplicate on any unique key updates that
            // existing row instead. Booleans render as True or False, which MySQL reads as boolean
            // literals. Dates are inserted as MaakMySqlDatumTijd returns them, without added
            // quotes.
            var sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTennants" + "(TennantActief, TennantCode, TennantLastChangeDate, TennantLogAantekening, TennantLogComputer, TennantLogDatum, TennantLogGebruiker, TennantLogProgramVersion, TennantNaam) values (" + pubTennantActief.ToString() + ", " + "\"" + SqlTekst(pubTennantCode) + "\"" + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLastChangeDate, true) + ", " + "\"" + SqlTekst(pubTennantLogAantekening) + "\"" + ", " + "\"" + SqlTekst(pubTennantLogComputer) + "\"" + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLogDatum, true) + ", " + "\"" + SqlTekst(pubTennantLogGebruiker) + "\"" + ", " + "\"" + SqlTekst(pubTennantLogProgramVersion) + "\"" + ", " + "\"" + SqlTekst(pubTennantNaam) + "\"" + ")  on duplicate key update " + "TennantActief = " + " " + pubTennantActief.ToString() + ", " + "TennantCode = " + " " + "\"" + SqlTekst(pubTennantCode) + "\"" + ", " + "TennantLastChangeDate = " + " " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLastChangeDate, true) + ", " + "TennantLogAantekening = " + " " + "\"" + SqlTekst(pubTennantLogAantekening) + "\"" + ", " + "TennantLogComputer = " + " " + "\"" + SqlTekst(pubTennantLogComputer) + "\"" + ", " + "TennantLogDatum = " + " " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLogDatum, true) + ", " + "TennantLogGebruiker = " + " " + "\"" + SqlTekst(pubTennantLogGebruiker) + "\"" + ", " + "TennantLogProgramVersion = " + " " + "\"" + SqlTekst(pubTennantLogProgramVersion) + "\"" + ", " + "TennantNaam = " + " " + "\"" + SqlTekst(pubTennantNaam) + "\"";

            // An ID of -1 or lower keeps the INSERT above. An ID of 0 or higher replaces it with
            // an UPDATE of that ID.
            if (pubTennantID > -1)
            {
                sqlInsert = "Update " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "SPTennants" + " set " + "TennantActief = " + " " + pubTennantActief.ToString() + ", " + "TennantCode = " + " " + "\"" + SqlTekst(pubTennantCode) + "\"" + ", " + "TennantLastChangeDate = " + " " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLastChangeDate, true) + ", " + "TennantLogAantekening = " + " " + "\"" + SqlTekst(pubTennantLogAantekening) + "\"" + ", " + "TennantLogComputer = " + " " + "\"" + SqlTekst(pubTennantLogComputer) + "\"" + ", " + "TennantLogDatum = " + " " + ScriptaMySql.MaakMySqlDatumTijd(pubTennantLogDatum, true) + ", " + "TennantLogGebruiker = " + " " + "\"" + SqlTekst(pubTennantLogGebruiker) + "\"" + ", " + "TennantLogProgramVersion = " + " " + "\"" + SqlTekst(pubTennantLogProgramVersion) + "\"" + ", " + "TennantNaam = " + " " + "\"" + SqlTekst(pubTennantNaam) + "\"";
                sqlInsert = sqlInsert + " where TennantID = " + pubTennantID.ToString();
            }
            try
            {
                // Any exception from running the statement goes to the catch below, which shows
                // the whole SQL text to staff and a short notice to others.
                await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
            }
            catch
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert, "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Support, bewaren niet gelukt (onjuiste sql instructie)", "", MessageBoxButtons.OK, MessageBoxIcon.None, true);
                }
                return false;
            }

            // Resets and then reloads the static cache, so every instance sees the saved row.
            _dtSPTennants = new DataTable();
            await pubdtSPTennants(true);

            return true;
        }

        /// <summary>
        /// Per-instance cache of the active rows, taken from the shared table. It is not cleared
        /// when SaveDataGenerated refreshes the shared cache.
        /// </summary>
        private DataTable _dtSPTennantsActief = new DataTable();
        public async Task<DataTable> dtSPTennantsActief(bool RefreshDataTable = false)
        {
            if (_dtSPTennantsActief.Columns.Count == 0 || RefreshDataTable)
            {
                // Filters on the boolean TennantActief column of the shared cache.
                DataRow[] dr = (await pubdtSPTennants()).Select("TennantActief = true");

                // With no active rows, the whole shared table is cached and returned, inactive
                // rows included.
                if (dr.GetUpperBound(0) <= -1)
                {
                    _dtSPTennantsActief = await pubdtSPTennants();
                }
                else
                {
                    _dtSPTennantsActief = dr.CopyToDataTable();
                }
            }

            return _dtSPTennantsActief;
        }

        /// <summary>
        /// Filled either by a form save or by the first LaadDataToFormSync call. SaveDataGenerated
        /// reads it for its length checks.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        private DataTable pubdtFormulierVelden = new DataTable();

        static void CheckdtSPTennants(DataTable dtSPTennants)
        {
        }
        /// <summary>
        /// Fills blank log fields with the current user, machine name and time, then writes. When
        /// called directly, it checks lengths only against whatever dtFormulierVelden already
        /// holds.
        /// </summary>
        public async Task<bool> SaveData()
        {
            if (pubTennantLogGebruiker == "")
            {
                pubTennantLogGebruiker = ScriptaUtil.Program.Gebruiker;
            }

            if (pubTennantLogComputer == "")
            {
                pubTennantLogComputer = System.Environment.MachineName;
            }

            // new DateTime() equals DateTime.MinValue, which this class treats as an unset date.
            if (pubTennantLogDatum == new DateTime())
            {
                pubTennantLogDatum = DateTime.Now;
            }

            return await SaveDataGenerated();
        }
        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }
        /// <summary>
        /// IntPrimaryKey becomes pubTennantID before the row is loaded.
        /// </summary>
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
            return await LaadDataToFormSync(this, Formulier);
        }
        /// <summary>
        /// Loads a row into the given dossier and writes it to the form, using this instance's
        /// field table. That table is fetched only while it is empty, so later calls reuse the
        /// fields of the first form loaded.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(SPTennants SPTennantsDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }

            // The load result is not checked, so the form is written with the dossier's current
            // values in either case.
            await SPTennantsDossier.LaadDataGenerated();

            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, SPTennantsDossier);
        }
    }
}
