/*
 * Loads, caches and saves one StatusTijdbesteding row (ID, active flag, last-change date, project
 * ID, project leader, week and hours) and moves its values between a ScriptaForm and the database.
 * Loading reads the row by ID into pubdtStatusTijdbesteding, and LaadDataRegels then copies the
 * first row into the properties. The form methods push those properties onto the form's controls
 * through a field list looked up for the form's name. Saving runs in this order: check the stored
 * last-change date against the one read, pull the form values into the properties, write them with
 * a SQL string, then write the properties back to the form. A static list holds loaded records
 * keyed by ID and is shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using ScriptaUtil;


namespace BelvoBex.DataLayer.StatusTijdbesteding
{
    public class StatusTijdbesteding
    {
        /// <summary>
        /// Fetches every form-field definition, then keeps only the rows whose FormVeldFormulier
        /// equals the form's Name and whose FormVeldTabel is 'StatusTijdbesteding'. CopyToDataTable
        /// throws when no row matches, so an unmatched form ends in the catch, shows a message and
        /// returns null. Callers therefore test for null rather than for an empty table.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                DataTable dt = await Formulieren.dtFormulierVeldenAsync();
                DataTable dtFormulierVelden = dt.Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'StatusTijdbesteding'").CopyToDataTable();
                return dtFormulierVelden;
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeldbureau");
                return null;
            }
        }

        //*****************************************
        // Alle veldgegevens
        //*****************************************
        private int prvStatusTijdbestedingID;
        /// <summary>
        /// Primary key of the row. The value -1 means unset, and LaadDataGenerated refuses to load
        /// with it. On save, a value above 0 triggers the last-change check, and a value above -1
        /// makes SaveDataGenerated issue an UPDATE. The default 0 takes the UPDATE path but skips
        /// the check.
        /// </summary>
        public int pubStatusTijdbestedingID
        {
            get
            {
                return prvStatusTijdbestedingID;
            }
            set
            {
                prvStatusTijdbestedingID = value;
            }
        }
        public int pubSQLStatusTijdbestedingID { get; set; }
        public int pubSQLMinStatusTijdbestedingID { get; set; }
        public int pubSQLMaxStatusTijdbestedingID { get; set; }

        /// <summary>
        /// Starts as true on a new object. LaadDataRegels resets it to false before converting, so
        /// a stored value that cannot be converted ends as false rather than keeping the old value.
        /// </summary>
        private bool prvStatusTijdbestedingActief = true;
        public bool pubStatusTijdbestedingActief
        {
            get { return prvStatusTijdbestedingActief; }
            set { prvStatusTijdbestedingActief = value; }
        }
        public bool pubSQLStatusTijdbestedingActief { get; set; }

        /// <summary>
        /// SaveDataGenerated stamps this with DateTime.Now before writing.
        /// SaveDataFromFormGenerated compares it with the stored column to detect a save from
        /// another instance after this object was read. A NULL column loads as DateTime.MinValue.
        /// </summary>
        private DateTime prvStatusTijdbestedingLastChangeDate;
        public DateTime pubStatusTijdbestedingLastChangeDate
        {
            get
            {
                return prvStatusTijdbestedingLastChangeDate;
            }
            set
            {
                prvStatusTijdbestedingLastChangeDate = value;
            }
        }
        public DateTime pubSQLStatusTijdbestedingLastChangeDate { get; set; }
        public DateTime pubSQLMinStatusTijdbestedingLastChangeDate { get; set; }
        public DateTime pubSQLMaxStatusTijdbestedingLastChangeDate { get; set; }

        private int prvStatusTijdbestedingProjectID;
        public int pubStatusTijdbestedingProjectID
        {
            get
            {
                return prvStatusTijdbestedingProjectID;
            }
            set
            {
                prvStatusTijdbestedingProjectID = value;
            }
        }
        public int pubSQLStatusTijdbestedingProjectID { get; set; }
        public int pubSQLMinStatusTijdbestedingProjectID { get; set; }
        public int pubSQLMaxStatusTijdbestedingProjectID { get; set; }

        /// <summary>
        /// Starts as an empty string. On save, backslashes are doubled and double quotes are turned
        /// into single quotes before the value is wrapped in double quotes. For example, a\b"c is
        /// written as "a\\b'c".
        /// </summary>
        private string prvStatusTijdbestedingProjectLeider = "";
        public string pubStatusTijdbestedingProjectLeider
        {
            get { return prvStatusTijdbestedingProjectLeider; }
            set { prvStatusTijdbestedingProjectLeider = value; }
        }
        public string pubSQLStatusTijdbestedingProjectLeider { get; set; }

        private int prvStatusTijdbestedingWeek;
        public int pubStatusTijdbestedingWeek
        {
            get
            {
                return prvStatusTijdbestedingWeek;
            }
            set
            {
                prvStatusTijdbestedingWeek = value;
            }
        }
        public int pubSQLStatusTijdbestedingWeek { get; set; }
        public int pubSQLMinStatusTijdbestedingWeek { get; set; }
        public int pubSQLMaxStatusTijdbestedingWeek { get; set; }

        /// <summary>
        /// Written with the invariant culture so the SQL always gets a dot as the decimal
        /// separator. For example, 7.5 becomes 7.5 and not 7,5 under a Dutch culture.
        /// </summary>
        private double prvStatusTijdbestedingUren;
        public double pubStatusTijdbestedingUren
        {
            get
            {
                return prvStatusTijdbestedingUren;
            }
            set
            {
                prvStatusTijdbestedingUren = value;
            }
        }
        public double pubSQLStatusTijdbestedingUren { get; set; }
        public double pubSQLMinStatusTijdbestedingUren { get; set; }
        public double pubSQLMaxStatusTijdbestedingUren { get; set; }

        //********* Class StatusTijdbesteding

        /// <summary>
        /// Geeft het StatusTijdbesteding dossier met het opgegeven ID; laadt het en bewaart het in de lijst indien het er nog niet in staat.
        /// </summary>
        public static async Task<StatusTijdbesteding> StatusTijdbestedingDossier(int ZoekDossier)
        {
            // Find returns the first cached entry with this ID. On a miss, a new object is built
            // and loaded, then added to the list whatever LaadData returned. A later call for an
            // ID without a database row therefore returns the cached object without querying
            // again.
            StatusTijdbesteding Dossier = StatusTijdbestedingDossiers.Find(x => x.pubStatusTijdbestedingID == ZoekDossier);
            if (Dossier == null)
            {
                Dossier = new StatusTijdbesteding
                {
                    pubStatusTijdbestedingID = ZoekDossier
                };
                await Dossier.LaadData();

                StatusTijdbestedingDossiers.Add(Dossier);
            }
            return Dossier;
        }

        /// <summary>
        /// Geef hier de Dossiercode die je wilt wissen op
        /// </summary>
        public static bool StatusTijdbestedingDossierWissen(int ZoekDossier)
        {
            // Removes the entry only from the in-memory list and leaves the database untouched. It
            // returns true whether or not an entry was found.
            StatusTijdbesteding Dossier = StatusTijdbestedingDossiers.Find(x => x.pubStatusTijdbestedingID == ZoekDossier);
            if (Dossier != null)
            {
                StatusTijdbestedingDossiers.Remove(Dossier);
            }

            return true;
        }

        //*****************************************
        // Einde Velddefinities
        //*****************************************
        static public List<StatusTijdbesteding> StatusTijdbestedingDossiers = new List<StatusTijdbesteding>();
        /// <summary>
        /// When true, the "ID not set" message in LaadDataGenerated is not shown, even for Scripta
        /// staff.
        /// </summary>
        public bool pubNewStatusTijdbesteding;

        /// <summary>
        /// Holds the result set of the last load; each load replaces it.
        /// </summary>
        public DataTable pubdtStatusTijdbesteding = new DataTable();
        /// <summary>
        /// Field list reused by LaadDataToFormSync. It starts empty, so the first call fetches it
        /// and later calls on the same instance keep it.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        private DataTable pubdtFormulierVelden = new DataTable();

        public StatusTijdbesteding()
        {
        }

        //*****************************************
        // Alle Succedures (Task met return type Task)
        //*****************************************

        //*****************************************
        // Alle Functions (Task met return type <> Task)
        //*****************************************

        //*****************************************
        // Alle Generated Function (Task met return type Task)
        //*****************************************
        private async Task<bool> LaadDataGenerated()
        {
            // The one-millisecond delay gives the method an await point before the synchronous
            // checks below.
            await Task.Delay(1);
            // An ID of -1 means no row was chosen. The message appears only for Scripta staff and
            // only when the object is not marked as new.
            if (pubStatusTijdbestedingID == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewStatusTijdbesteding)
                    ScriptaMessageBoxNew.Show("pubStatusTijdbestedingID is niet gezet, data niet geladen");
                return false;
            }

            // The table name is built from ApplicatiePrefix, VestigingString and
            // "StatusTijdbesteding". The ID is an int, so only digits are appended to the WHERE
            // clause.
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync("Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusTijdbesteding where StatusTijdbestedingID = " + pubStatusTijdbestedingID.ToString(), "", "Terug", false);
            pubdtStatusTijdbesteding = dt;

            // With no matching row the method returns false, and the properties keep their
            // previous values.
            if (pubdtStatusTijdbesteding.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor StatusTijdbestedingID " + pubStatusTijdbestedingID.ToString());
                return false;
            }

            // voer de velden uit de datatable in obv veldnaam en veldtype naar de ScriptaVeld
            LaadDataRegels(pubdtStatusTijdbesteding);

            return true;
        }

        /// <summary>
        /// Deze subroutine wordt gebruikt om opnieuw bij te werken
        /// </summary>
        private void LaadDataRegels(DataTable pubdtStatusTijdbesteding)
        {
            // Only the first row is read. Each column has its own try, so a missing column or a
            // bad value affects only that property, and the remaining properties still load.
            try
            {
                pubStatusTijdbestedingID = Formulieren.ScriptaConvertToInt32(pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingID"].ToString(), 0);
            }
            catch { }
            try
            {
                // Setting false first means a failed conversion in the inner try leaves false and
                // not the value from an earlier load.
                pubStatusTijdbestedingActief = false;
                try
                {
                    pubStatusTijdbestedingActief = Convert.ToBoolean(pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingActief"]);
                }
                catch { }
            }
            catch { }
            try
            {
                // DBNull converts to an empty string, so a NULL date becomes DateTime.MinValue. A
                // non-empty value that fails to convert leaves the previous date in place.
                if (pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingLastChangeDate"].ToString() != "")
                {
                    try
                    {
                        pubStatusTijdbestedingLastChangeDate = Convert.ToDateTime(pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingLastChangeDate"]);
                    }
                    catch { }
                }
                else
                    pubStatusTijdbestedingLastChangeDate = DateTime.MinValue;
            }
            catch { }
            try
            {
                pubStatusTijdbestedingProjectID = Formulieren.ScriptaConvertToInt32(pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingProjectID"].ToString(), 0);
            }
            catch { }
            try
            {
                pubStatusTijdbestedingProjectLeider = pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingProjectLeider"].ToString();
            }
            catch { }
            try
            {
                pubStatusTijdbestedingWeek = Formulieren.ScriptaConvertToInt32(pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingWeek"].ToString(), 0);
            }
            catch { }
            try
            {
                // i starts as "0", so a missing column yields 0. The value is turned into text and
                // parsed back with the current culture on both sides; for example, 7.5 becomes
                // "7,5" under a Dutch culture and parses back to 7.5.
                string i = "0";
                try
                {
                    i = pubdtStatusTijdbesteding.Rows[0]["StatusTijdbestedingUren"].ToString();
                }
                catch { }
                pubStatusTijdbestedingUren = Convert.ToDouble(i);
            }
            catch { }

        }

        /// <summary>
        /// Sets the key from RegelNummer and loads. The boolean result of LaadData is not checked,
        /// so a missing row still writes the current property values to the form. An exception from
        /// LaadData ends the method only for staff or when debug messages are on; otherwise it
        /// falls through.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            pubStatusTijdbestedingID = RegelNummer;

            DataTable dtFormulierVelden;
            try
            {
                await LaadData();
            }
            catch (Exception Fout)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Voorbeeldbureau mededeling:" + Environment.NewLine + Fout.Message);
                    return false;
                }
            }

            // A null result already showed a message inside FormulierVelden; an empty table shows
            // this one. Either way the method returns false before touching the form.
            dtFormulierVelden = await FormulierVelden(Formulier);
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in StatusTijdbesteding, waarschuw Voorbeeldbureau");
                return false;
            }

            // voer de velden uit de datatable in obv veldnaam en veldtype naar de ScriptaVeld
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);

        }

        /// <summary>
        /// Returns every row of the table for the current VestigingString, using the fixed "MA"
        /// prefix and no filter.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "StatusTijdbesteding", "", "Terug", false);
        }

        /// <summary>
        /// Checks for a conflicting save, gets the form's field list, copies the form values into
        /// the properties, saves, and then writes the properties back to the form. Exceptions from
        /// the save and from the write-back are swallowed, so a save that threw returns false.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            if (pubStatusTijdbestedingID > 0)
            {
                // Runs only for IDs above 0, so objects with ID 0 or -1 skip the check. The
                // comparison uses the LastChangeDate held since the last load or save.
                if (!await ScriptaUtil.DataLayer.DataLayersUtil.CheckLastChangeDate(pubStatusTijdbestedingID, "StatusTijdbestedingID", pubStatusTijdbestedingLastChangeDate,
                                                                       ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusTijdbesteding", "StatusTijdbesteding"))
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie + " gegevens bewaard zijn nadat u ze heeft ingelezen" + Environment.NewLine +
                                           "Laad de gegevens opnieuw en voer de wijzigingen opnieuw door");
                    return false;
                }
            }

            // A null field list stops here without a second message, because FormulierVelden has
            // already shown one.
            DataTable dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
                return false;
            // voer de velden uit het formulier naar de ScriptaVeld
            if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
                return false;

            bool BewarenGelukt = false;
            try
            {
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }
            try
            {
                // Writing back lets the form show the stored state, including the new
                // LastChangeDate. This step runs even when saving failed.
                ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }
            return BewarenGelukt;
        }

        /// <summary>
        /// Stamps LastChangeDate first, so the value written and the value held in memory match,
        /// and the next save from this instance passes CheckLastChangeDate. bool.ToString gives
        /// True or False, which MySQL reads as boolean literals.
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {
            pubStatusTijdbestedingLastChangeDate = DateTime.Now;
            // This INSERT ... ON DUPLICATE KEY UPDATE leaves out StatusTijdbestedingID. It is only
            // sent when the ID is -1 or lower, because the branch below replaces it otherwise.
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusTijdbesteding(StatusTijdbestedingActief, " +
                                                               "StatusTijdbestedingLastChangeDate, " +
                                                               "StatusTijdbestedingProjectID, " +
                                                               "StatusTijdbestedingProjectLeider, " +
                                                               "StatusTijdbestedingWeek, " +
                                                                "StatusTijdbestedingUren)" +
                                                               " values (" + pubStatusTijdbestedingActief.ToString() + ", " +
                                                                      ScriptaMySql.MaakMySqlDatumTijd(pubStatusTijdbestedingLastChangeDate, true) + ", " +
                                                                      pubStatusTijdbestedingProjectID.ToString() + ", " +
                                                                      "\"" + pubStatusTijdbestedingProjectLeider.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                      pubStatusTijdbestedingWeek.ToString() + ", " +
                                                                      "" + pubStatusTijdbestedingUren.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") " +
                                                                      " on duplicate key update" +
                                                                   " StatusTijdbestedingActief =  " + pubStatusTijdbestedingActief.ToString() + ", " +
                                                                   " StatusTijdbestedingLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusTijdbestedingLastChangeDate, true) + ", " +
                                                                   " StatusTijdbestedingProjectID =  " + pubStatusTijdbestedingProjectID.ToString() + ", " +
                                                                   " StatusTijdbestedingProjectLeider =  " + "\"" + pubStatusTijdbestedingProjectLeider.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                   " StatusTijdbestedingWeek =  " + pubStatusTijdbestedingWeek.ToString() + ", " +
                                                                   " StatusTijdbestedingUren =  " + pubStatusTijdbestedingUren.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Any ID from 0 upward switches to a plain UPDATE limited to that ID. With ID 0 and no
            // such row, nothing is changed, but no error is raised.
            if (pubStatusTijdbestedingID > -1)
            {
                sqlInsert = "Update " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "StatusTijdbesteding set " +
                                                                       "StatusTijdbestedingActief = " + pubStatusTijdbestedingActief.ToString() + ", " +
                                                                       "StatusTijdbestedingLastChangeDate = " + ScriptaMySql.MaakMySqlDatumTijd(pubStatusTijdbestedingLastChangeDate, true) + ", " +
                                                                       "StatusTijdbestedingProjectID = " + pubStatusTijdbestedingProjectID.ToString() + ", " +
                                                                       "StatusTijdbestedingProjectLeider = " + "\"" + pubStatusTijdbestedingProjectLeider.Replace("\\", "\\\\").Replace("\"", "'") + "\", " +
                                                                       "StatusTijdbestedingWeek = " + pubStatusTijdbestedingWeek.ToString() + ", " +
                                                                       "StatusTijdbestedingUren = " + pubStatusTijdbestedingUren.ToString(System.Globalization.CultureInfo.InvariantCulture);

                sqlInsert += " where StatusTijdbestedingID = " + pubStatusTijdbestedingID.ToString();
            }
            try
            {
                // On an exception, staff see the full SQL, other users see a generic message, and
                // the method returns false. Without an exception, it returns true.
                await ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
            }
            catch
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Voorbeeldbureau, bewaren niet gelukt (onjuiste sql instructie)");
                }
                return false;
            }
            return true;
        }

        private static void CheckdtStatusTijdbesteding(DataTable dtStatusTijdbesteding)
        {
        }

        //*****************************************
        // Eind Generated Function (Task met return type Task)
        //*****************************************

        public async Task<bool> SaveData()
        {
            // Public entry point for saving the current property values, with no form involved.
            return await SaveDataGenerated();

        }

        /// <summary>
        /// These public wrappers pass straight through to the generated methods above.
        /// </summary>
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

        /// <summary>
        /// Uses this object as both the field-list owner and the record to load.
        /// </summary>
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            StatusTijdbesteding StatusTijdbestedingDossier = this;
            return await LaadDataToFormSync(StatusTijdbestedingDossier, Formulier);
        }

        /// <summary>
        /// Fetches the field list only while this instance's cached list is empty, then reloads the
        /// given record from the database on every call. The record's ID must already be set. The
        /// load result is ignored, and the method returns whatever WritePropertiesToForm returns.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(StatusTijdbesteding StatusTijdbestedingDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }

            await StatusTijdbestedingDossier.LaadDataGenerated();

            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, StatusTijdbestedingDossier);

        }

    }
}
