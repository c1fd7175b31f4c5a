/*
 * Reads, caches and saves single rows of the LIContacten table, whose name is built from the
 * application prefix and the vestiging string, and moves their values between a ScriptaForm and
 * typed properties. Loading runs LaadData, which selects the row by ContactID, then
 * LaadDataRegels, which copies each column into its pub property; the form paths then write those
 * properties to the controls listed in the form-field definitions. Saving runs SaveDataFromForm,
 * which checks the last change date, reads the form into the properties and stamps a new date;
 * SaveData then checks varchar lengths and runs an update or insert. A static list caches one
 * instance per ContactID, and the form paths fill dtFormulierVelden, which the save step reads for
 * its length check.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.DataLayer.LIContacten
{
    /// <summary>
    /// Each instance holds one contact row: the prv fields keep the loaded or edited values, and
    /// the pub properties with the same suffix expose them to reflection in DataLayersUtil and in
    /// SaveDataGenerated.
    /// </summary>
    public class LIContacten
    {
        /// <summary>
        /// Text fields start as empty strings, not null, so SqlTekst can be called on them before
        /// any load.
        /// </summary>
        private string prvContactAchternaam = "";
        /// <summary>
        /// A new, unloaded instance counts as active; a load overwrites this and sets it to false
        /// first, so a column that cannot be converted still leaves false.
        /// </summary>
        private bool prvContactActief = true;
        private string prvContactEmail = "";
        private string prvContactGeslacht = "";
        /// <summary>
        /// Stays 0 until set, while the load and save code treat -1 as "no row yet";
        /// SaveDataFromFormGenerated warns when it is still 0.
        /// </summary>
        private int prvContactID;
        private DateTime prvContactLastChangeDate;
        private DateTime prvContactLinkedInConnectie;
        private DateTime prvContactLinkedInGezocht;
        private DateTime prvContactLinkedInUitgenodigd;
        private DateTime prvContactNonActiefDatum;
        private string prvContactNonActiefReden = "";
        private string prvContactTitels = "";
        private string prvContactVoornaam = "";
        private string prvContactVoorvoegsel = "";
        private int prvContactOrgID;

        /// <summary>
        /// Holds the rows returned by the last LaadDataGenerated call; only row 0 is copied into
        /// the properties.
        /// </summary>
        public DataTable pubdtLIContacten = new DataTable();
        /// <summary>
        /// Form-field definitions for this table, filled by SaveDataFromFormGenerated or
        /// LaadDataToFormSync and read by SaveDataGenerated; on a new instance it has no rows, so
        /// the length check in SaveDataGenerated loops over nothing.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        /// <summary>
        /// When true, LaadDataGenerated skips the "pubContactID is niet gezet" message for an ID of
        /// -1.
        /// </summary>
        public bool pubNewLIContacten;
        private DataTable pubdtFormulierVelden = new DataTable();

        public LIContacten()
        {
        }

        /// <summary>
        /// Returns the form-field definitions that belong to this form and to the LIContacten
        /// table, or null when none can be selected.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                // CopyToDataTable throws when the Select yields no rows, so a form with no
                // definitions ends up in the catch and returns null, never an empty table.
                return (await Formulieren.dtFormulierVeldenAsync()).Select($"FormVeldFormulier = '{Formulier.Name}'  and  FormVeldTabel = 'LIContacten'").CopyToDataTable<DataRow>();
            }
            catch
            {
                // Any failure, including the no-rows case above, only shows a message; callers
                // must handle the null.
                ScriptaMessageBoxNew.Show($"Catch, waarschijnlijk geen formuliervelden gedefinieerd voor {Formulier.Name}, waarschuw Voorbeeld Advies");
                return null;
            }
        }

        /// <summary>
        /// Every pub property without SQL in its name reads and writes its prv field directly, with
        /// no validation or change tracking.
        /// </summary>
        public string pubContactAchternaam
        {
            get => prvContactAchternaam;
            set => prvContactAchternaam = value;
        }

        /// <summary>
        /// The pubSQL properties, and their Min and Max variants for numbers and dates, are plain
        /// auto-properties that hold no link to the loaded values or to the prv fields.
        /// </summary>
        public string pubSQLContactAchternaam { get; set; }

        public bool pubContactActief
        {
            get => prvContactActief;
            set => prvContactActief = value;
        }

        public bool pubSQLContactActief { get; set; }

        public string pubContactEmail
        {
            get => prvContactEmail;
            set => prvContactEmail = value;
        }

        public string pubSQLContactEmail { get; set; }

        public string pubContactGeslacht
        {
            get => prvContactGeslacht;
            set => prvContactGeslacht = value;
        }

        public string pubSQLContactGeslacht { get; set; }

        public int pubContactID
        {
            get => prvContactID;
            set => prvContactID = value;
        }

        public int pubSQLContactID { get; set; }
        public int pubSQLMinContactID { get; set; }
        public int pubSQLMaxContactID { get; set; }

        public DateTime pubContactLastChangeDate
        {
            get => prvContactLastChangeDate;
            set => prvContactLastChangeDate = value;
        }

        public DateTime pubSQLContactLastChangeDate { get; set; }
        public DateTime pubSQLMinContactLastChangeDate { get; set; }
        public DateTime pubSQLMaxContactLastChangeDate { get; set; }

        public DateTime pubContactLinkedInConnectie
        {
            get => prvContactLinkedInConnectie;
            set => prvContactLinkedInConnectie = value;
        }

        public DateTime pubSQLContactLinkedInConnectie { get; set; }
        public DateTime pubSQLMinContactLinkedInConnectie { get; set; }
        public DateTime pubSQLMaxContactLinkedInConnectie { get; set; }

        public DateTime pubContactLinkedInGezocht
        {
            get => prvContactLinkedInGezocht;
            set => prvContactLinkedInGezocht = value;
        }

        public DateTime pubSQLContactLinkedInGezocht { get; set; }
        public DateTime pubSQLMinContactLinkedInGezocht { get; set; }
        public DateTime pubSQLMaxContactLinkedInGezocht { get; set; }

        public DateTime pubContactLinkedInUitgenodigd
        {
            get => prvContactLinkedInUitgenodigd;
            set => prvContactLinkedInUitgenodigd = value;
        }

        public DateTime pubSQLContactLinkedInUitgenodigd { get; set; }
        public DateTime pubSQLMinContactLinkedInUitgenodigd { get; set; }
        public DateTime pubSQLMaxContactLinkedInUitgenodigd { get; set; }

        public DateTime pubContactNonActiefDatum
        {
            get => prvContactNonActiefDatum;
            set => prvContactNonActiefDatum = value;
        }

        public DateTime pubSQLContactNonActiefDatum { get; set; }
        public DateTime pubSQLMinContactNonActiefDatum { get; set; }
        public DateTime pubSQLMaxContactNonActiefDatum { get; set; }

        public string pubContactNonActiefReden
        {
            get => prvContactNonActiefReden;
            set => prvContactNonActiefReden = value;
        }

        public string pubSQLContactNonActiefReden { get; set; }

        public string pubContactTitels
        {
            get => prvContactTitels;
            set => prvContactTitels = value;
        }

        public string pubSQLContactTitels { get; set; }

        public string pubContactVoornaam
        {
            get => prvContactVoornaam;
            set => prvContactVoornaam = value;
        }

        public string pubSQLContactVoornaam { get; set; }

        public string pubContactVoorvoegsel
        {
            get => prvContactVoorvoegsel;
            set => prvContactVoorvoegsel = value;
        }

        public string pubSQLContactVoorvoegsel { get; set; }

        public int pubContactOrgID
        {
            get => prvContactOrgID;
            set => prvContactOrgID = value;
        }

        public int pubSQLContactOrgID { get; set; }
        public int pubSQLMinContactOrgID { get; set; }
        public int pubSQLMaxContactOrgID { get; set; }

        /// <summary>
        /// Returns the cached instance for ZoekDossier, or creates, loads and caches a new one;
        /// repeated calls with the same ID return the same object.
        /// </summary>
        public static async Task<LIContacten> LIContactenDossier(int ZoekDossier)
        {
            // Find returns the first instance whose pubContactID matches, so an instance whose ID
            // changes after it is cached is looked up under the new ID.
            LIContacten Dossier = LIContactenDossiers.Find(x => x.pubContactID == ZoekDossier);
            if (Dossier == null)
            {
                Dossier = new LIContacten();
                Dossier.pubContactID = ZoekDossier;
                // The result of LaadData is not checked: an ID with no row, or -1, still gets
                // cached with default property values.
                await Dossier.LaadData();
                LIContactenDossiers.Add(Dossier);
            }

            return Dossier;
        }

        /// <summary>
        /// Process-wide cache shared by all callers; entries stay until LIContactenDossierWissen
        /// removes them.
        /// </summary>
        public static List<LIContacten> LIContactenDossiers = new List<LIContacten>();

        /// <summary>
        /// Removes the first cached instance with this ID so the next LIContactenDossier call
        /// reloads it from the database.
        /// </summary>
        public static bool LIContactenDossierWissen(int ZoekDossier)
        {
            LIContacten i = LIContactenDossiers.Find(x => x.pubContactID == ZoekDossier);
            if (i != null)
            {
                LIContactenDossiers.Remove(i);
            }

            // Returns true whether or not an instance was found.
            return true;
        }

        /// <summary>
        /// Loads the row for pubContactID and copies it into the properties; returns false for ID
        /// -1 or when no row exists.
        /// </summary>
        private async Task<bool> LaadDataGenerated()
        {
            // Makes the method yield once before its synchronous checks, so callers always get an
            // awaited task.
            await Task.Delay(1);
            // -1 marks a record that has not been stored yet, so no query is run for it.
            if (pubContactID == -1)
            {
                // The message is only for users with ScriptaMedewerker set, and not for records
                // that are flagged as new.
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewLIContacten)
                {
                    ScriptaMessageBoxNew.Show("pubContactID is niet gezet, data niet geladen");
                }

                return false;
            }

            // The table name is the application prefix plus the vestiging string plus
            // "LIContacten", the same name the save code uses.
            DataTable dtString = await ScriptaMySql.dtAlgemeenAsync("Select * from " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString +
                                       "LIContacten where ContactID = " +
                                       pubContactID);
            // Replaces the previous table even when the new one is empty, so pubdtLIContacten
            // always reflects the last query.
            pubdtLIContacten = dtString;
            if (pubdtLIContacten.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor ContactID " + pubContactID);
                }

                return false;
            }

            LaadDataRegels(pubdtLIContacten);
            return true;
        }

        /// <summary>
        /// Copies row 0 into the properties one column at a time; each column has its own try, so a
        /// missing column or an unconvertible value leaves only that property unchanged and the
        /// rest still load.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtLIContacten)
        {
            try
            {
                pubContactAchternaam = pubdtLIContacten.Rows[0]["ContactAchternaam"].ToString();
            }
            catch
            {
            }

            try
            {
                // Reset before converting, so a value that Convert.ToBoolean rejects leaves the
                // contact inactive and not the earlier value.
                pubContactActief = false;
                try
                {
                    pubContactActief = Convert.ToBoolean(pubdtLIContacten.Rows[0]["ContactActief"]);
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
                pubContactEmail = pubdtLIContacten.Rows[0]["ContactEmail"].ToString();
            }
            catch
            {
            }

            try
            {
                pubContactGeslacht = pubdtLIContacten.Rows[0]["ContactGeslacht"].ToString();
            }
            catch
            {
            }

            try
            {
                // ContactID is read back from the row as well, passing through
                // Formulieren.ScriptaConvertToInt32.
                pubContactID = Formulieren.ScriptaConvertToInt32(pubdtLIContacten.Rows[0]["ContactID"].ToString());
            }
            catch
            {
            }

            try
            {
                // A database NULL gives an empty string from ToString, which maps to
                // default(DateTime); a non-empty value that cannot be parsed keeps the earlier
                // date. The same rule holds for the four date columns below.
                if (pubdtLIContacten.Rows[0]["ContactLastChangeDate"].ToString() != "")
                    try
                    {
                        pubContactLastChangeDate = Convert.ToDateTime(pubdtLIContacten.Rows[0]["ContactLastChangeDate"]);
                    }
                    catch
                    {
                    }
                else
                    pubContactLastChangeDate = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtLIContacten.Rows[0]["ContactLinkedInConnectie"].ToString() != "")
                    try
                    {
                        pubContactLinkedInConnectie =
                            Convert.ToDateTime(pubdtLIContacten.Rows[0]["ContactLinkedInConnectie"]);
                    }
                    catch
                    {
                    }
                else
                    pubContactLinkedInConnectie = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtLIContacten.Rows[0]["ContactLinkedInGezocht"].ToString() != "")
                    try
                    {
                        pubContactLinkedInGezocht = Convert.ToDateTime(pubdtLIContacten.Rows[0]["ContactLinkedInGezocht"]);
                    }
                    catch
                    {
                    }
                else
                    pubContactLinkedInGezocht = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtLIContacten.Rows[0]["ContactLinkedInUitgenodigd"].ToString() != "")
                    try
                    {
                        pubContactLinkedInUitgenodigd =
                            Convert.ToDateTime(pubdtLIContacten.Rows[0]["ContactLinkedInUitgenodigd"]);
                    }
                    catch
                    {
                    }
                else
                    pubContactLinkedInUitgenodigd = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtLIContacten.Rows[0]["ContactNonActiefDatum"].ToString() != "")
                    try
                    {
                        pubContactNonActiefDatum = Convert.ToDateTime(pubdtLIContacten.Rows[0]["ContactNonActiefDatum"]);
                    }
                    catch
                    {
                    }
                else
                    pubContactNonActiefDatum = default(DateTime);
            }
            catch
            {
            }

            try
            {
                pubContactNonActiefReden = pubdtLIContacten.Rows[0]["ContactNonActiefReden"].ToString();
            }
            catch
            {
            }

            try
            {
                pubContactTitels = pubdtLIContacten.Rows[0]["ContactTitels"].ToString();
            }
            catch
            {
            }

            try
            {
                pubContactVoornaam = pubdtLIContacten.Rows[0]["ContactVoornaam"].ToString();
            }
            catch
            {
            }

            try
            {
                pubContactVoorvoegsel = pubdtLIContacten.Rows[0]["ContactVoorvoegsel"].ToString();
            }
            catch
            {
            }

            try
            {
                // The organisation ID goes through the same integer conversion as ContactID.
                pubContactOrgID = Formulieren.ScriptaConvertToInt32(pubdtLIContacten.Rows[0]["ContactOrgID"].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the ID, loads the row and writes the properties into the form's controls through
        /// the form-field definitions for this form.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            pubContactID = RegelNummer;
            try
            {
                // A false result from LaadData, for a missing row for example, is not checked; the
                // form is still filled with whatever the properties hold.
                await LaadData();
            }
            catch (Exception ex)
            {
                // Only for ScriptaMedewerker or debug users does an exception stop the method; for
                // others it is swallowed and the form is still filled.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Voorbeeld Advies mededeling:\r\n" + ex.Message);
                    return false;
                }
            }

            // The definitions are fetched into a local here and not into dtFormulierVelden, so a
            // later SaveDataGenerated does not see them unless SaveDataFromForm fetches them
            // again.
            DataTable dt = await FormulierVelden(Formulier);
            if (dt == null || dt.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in LIContacten, waarschuw Voorbeeld Advies");
                return false;
            }

            // The result of WritePropertiesToForm becomes the method's result.
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dt, this);

        }

        /// <summary>
        /// Returns every row of the table; the name is built from the fixed "MA" prefix and the
        /// vestiging string, not from ApplicatiePrefix as the other queries are.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "LIContacten");
        }

        /// <summary>
        /// Saves the form's values: conflict check, form to properties, new change date, SaveData,
        /// then the properties go back to the form.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Only stored records (ID above 0) are compared; CheckLastChangeDate receives the date
            // that was loaded, so this must run before the date is overwritten below.
            if (pubContactID > 0)
            {
                if (!await ScriptaUtil.DataLayer.DataLayersUtil.CheckLastChangeDate(pubContactID, "ContactID", pubContactLastChangeDate,
                    ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "LIContacten",
                    "Contact"))
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " +
                    ScriptaUtil.Program.Applicatie +
                    " gegevens bewaard zijn nadat u ze heeft ingelezen\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door");
                    return false;
                }
            }

            // Stored in the field, not in a local, because SaveDataGenerated reads
            // dtFormulierVelden for its varchar length check.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }

            // Copies control values into the pub properties; a false result stops the save before
            // anything is written.
            if (!ScriptaUtil.DataLayer.DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }

            // Stamped after the conflict check, so the next save from another instance sees this
            // newer date.
            pubContactLastChangeDate = DateTime.Now;

            // An ID of 0 gives two warnings but does not stop the save; with 0 the update branch
            // runs with "where ContactID = 0".
            if (pubContactID == 0)
            {
                ScriptaMessageBoxNew.Show(@"ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit");
                ScriptaMessageBoxNew.Show(@"Zet code stop!");
            }

            bool BewarenGelukt = false;
            try
            {
                // An exception from SaveData is swallowed and counts as a failed save.
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }

            try
            {
                // Writes the properties back so the form shows the new change date and any values
                // set during the save.
                ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }

            return BewarenGelukt;
        }

        /// <summary>
        /// Prepares text for a value inside double quotes: each backslash is doubled and each
        /// double quote becomes a single quote, so a"b\c becomes a'b\\c. waarde must not be null.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }

        /// <summary>
        /// Checks text lengths against the column definitions, then runs one update or insert
        /// statement built from all the properties.
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now,true);

            // Controleren of tabel DescribeLIContacten gevuld is, zo niet dan vullen
            if (DescribeTables.dtDescribeLIContacten.Columns.Count == 0)
            {
                // The Describe result is cached in a static table and fetched only the first time,
                // so column changes made while the program runs are not seen.
                DescribeTables.dtDescribeLIContacten = await ScriptaMySql.dtAlgemeenAsync("Describe " +
                ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "LIContacten");
            }
            PropertyInfo[] myPropertyInfo;

            // Get the properties of 'Type' class object.
            myPropertyInfo = GetType().GetProperties();

            // Only definitions for this table, whose column also appears in the Describe output,
            // take part in the check.
            for (int i = 0; i < dtFormulierVelden.Rows.Count; i++)
            {
                if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "LIContacten")
                {
                    // Describe returns one row per column with its name in "Field" and its type in
                    // "Type".
                    string filter = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString() + "'";
                    DataRow[] foundRows;
                    foundRows = DescribeTables.dtDescribeLIContacten.Select(filter);
                    if (foundRows.GetUpperBound(0) > -1 )
                    {
                        int iProperty = -1;
                        for (int x = 0; x <= myPropertyInfo.GetUpperBound(0); x++)
                        {
                            // The property is found by name: "pub" plus the column name, so
                            // ContactEmail maps to pubContactEmail.
                            if (myPropertyInfo[x].Name ==
                                "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString())
                            {
                                iProperty = x;
                                break;
                            }
                        }
                        // Only varchar columns get a length check; other types pass through.
                        string StringType = foundRows[0]["Type"].ToString();
                        if (StringType.Contains("varchar"))
                        {
                            // The length is read between "varchar(" and the last ")": for
                            // "varchar(50)" the ")" is at index 10, so Substring(8, 2) gives "50".
                            int varcharLength = Convert.ToInt32(StringType.Substring(8, StringType.LastIndexOf(")") - 8));
                            string waarde = myPropertyInfo[iProperty].GetValue(this).ToString();
                            // The first value that is too long stops the whole save and shows its
                            // length and the limit.
                            if (waarde.Length > varcharLength)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + waarde + " is " + waarde.Length +
                                                  ", de maximaal toegestane lengte is " + varcharLength);
                                return false;
                            }
                        }
                    }
                }
            }

            // Insert with an on-duplicate update; ContactID is not listed, so the key comes from
            // the database. This statement is kept only when pubContactID is below 0.
            string sqlInsert =
                "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString +
                "LIContacten(ContactAchternaam, ContactActief, ContactEmail, ContactGeslacht, ContactLastChangeDate, ContactLinkedInConnectie, ContactLinkedInGezocht, ContactLinkedInUitgenodigd, ContactNonActiefDatum, ContactNonActiefReden, ContactTitels, ContactVoornaam, ContactVoorvoegsel, ContactOrgID) values (\"" +
                SqlTekst(pubContactAchternaam) + "\", " + pubContactActief + ", \"" + SqlTekst(pubContactEmail) + "\", \"" + SqlTekst(pubContactGeslacht) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLastChangeDate, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInConnectie, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInGezocht, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInUitgenodigd, true) + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubContactNonActiefDatum, true) + ", \"" + SqlTekst(pubContactNonActiefReden) + "\", \"" + SqlTekst(pubContactTitels) + "\", \"" + SqlTekst(pubContactVoornaam) + "\", \"" + SqlTekst(pubContactVoorvoegsel) + "\", " + pubContactOrgID + ")  on duplicate key update ContactAchternaam =  \"" + SqlTekst(pubContactAchternaam) + "\", ContactActief =  " + pubContactActief + ", ContactEmail =  \"" + SqlTekst(pubContactEmail) + "\", ContactGeslacht =  \"" + SqlTekst(pubContactGeslacht) + "\", ContactLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLastChangeDate, true) + ", ContactLinkedInConnectie =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInConnectie, true) + ", ContactLinkedInGezocht =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInGezocht, true) + ", ContactLinkedInUitgenodigd =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInUitgenodigd, true) + ", ContactNonActiefDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactNonActiefDatum, true) + ", ContactNonActiefReden =  \"" + SqlTekst(pubContactNonActiefReden) + "\", ContactTitels =  \"" + SqlTekst(pubContactTitels) + "\", ContactVoornaam =  \"" + SqlTekst(pubContactVoornaam) + "\", ContactVoorvoegsel =  \"" + SqlTekst(pubContactVoorvoegsel) + "\", ContactOrgID =  " + pubContactOrgID;
            // Any ID of 0 or above gets a plain update; nothing here reads a new key back, so
            // after an insert the instance still has pubContactID -1.
            if (pubContactID > -1)
            {
                sqlInsert = "Update " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString +
                "LIContacten set ContactAchternaam =  \"" + SqlTekst(pubContactAchternaam) + "\", ContactActief =  " + pubContactActief + ", ContactEmail =  \"" + SqlTekst(pubContactEmail) + "\", ContactGeslacht =  \"" + SqlTekst(pubContactGeslacht) + "\", ContactLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLastChangeDate, true) + ", ContactLinkedInConnectie =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInConnectie, true) + ", ContactLinkedInGezocht =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInGezocht, true) + ", ContactLinkedInUitgenodigd =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactLinkedInUitgenodigd, true) + ", ContactNonActiefDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubContactNonActiefDatum, true) + ", ContactNonActiefReden =  \"" + SqlTekst(pubContactNonActiefReden) + "\", ContactTitels =  \"" + SqlTekst(pubContactTitels) + "\", ContactVoornaam =  \"" + SqlTekst(pubContactVoornaam) + "\", ContactVoorvoegsel =  \"" + SqlTekst(pubContactVoorvoegsel) + "\", ContactOrgID =  " + pubContactOrgID;
                // The bool is joined as True or False, which MySQL reads as boolean literals;
                // dates are formatted by MaakMySqlDatumTijd.
                sqlInsert = sqlInsert + " where ContactID = " + pubContactID;
            }

            try
            {
                // Any exception from the database call is caught below and turns into a false
                // result.
                await ScriptaMySql.RunSQLAsync(sqlInsert, "", true);
            }
            catch
            {
                // ScriptaMedewerker users see the full statement; others get a general message.
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                }
                else
                {
                    ScriptaMessageBoxNew.Show("Waarschuw Voorbeeld Advies, bewaren niet gelukt (onjuiste sql instructie)");
                }

                return false;
            }

            return true;
        }

        private static void CheckdtLIContacten(DataTable dtLIContacten)
        {
        }

        /// <summary>
        /// Public entry points; each forwards to its private counterpart and returns that result
        /// unchanged.
        /// </summary>
        public async Task<bool> SaveData()
        {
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

        /// <summary>
        /// Form loader for this instance itself; it forwards to the public overload with this as
        /// the record.
        /// </summary>
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            LIContacten LIContactenDossier = this;
            return await LaadDataToFormSync(LIContactenDossier, Formulier);
        }

        /// <summary>
        /// Reloads LIContactenDossier and writes it into the form, reusing definitions already held
        /// by this instance.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(LIContacten LIContactenDossier, ScriptaForm Formulier)
        {
            // Definitions are fetched only when this instance has none, so a second call with
            // another form reuses the first form's definitions.
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }

            // The load result is ignored; if no row is found, the form gets the instance's current
            // property values.
            await LIContactenDossier.LaadDataGenerated();
            
            // dtFormulierVelden belongs to this instance, while the values come from
            // LIContactenDossier, which may be a different object.
            return ScriptaUtil.DataLayer.DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, LIContactenDossier);

        }
    }
}
