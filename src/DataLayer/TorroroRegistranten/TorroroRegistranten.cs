/*
 * Maps one row of the MySQL table whose name ends in TorroroRegistranten onto typed properties,
 * and moves those values between that row and a ScriptaForm. A static DataTable caches the whole
 * table for every instance. Loading refreshes that cache, filters it on pubID and copies the
 * single row's columns into the properties one by one. Saving reads the properties from the form,
 * checks that no other session saved the row after it was read, checks varchar lengths against a
 * DESCRIBE of the table, then writes every column with one insert-or-update statement and reloads
 * the cache. Which form controls belong to which columns comes from a form-field table filtered on
 * the form's name and this table's name.
 */
using ScriptaUtil;
using ScriptaUtil.DataLayer;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Reflection;

namespace BelvoBex.DataLayer.TorroroRegistranten
{
    /// <summary>
    /// Each instance holds one registrant row. It also has its own form-field list and its own
    /// filtered "active" table, while the full table is cached once for all instances. Loading and
    /// saving both go through pubID, so it must be set before LaadData and may be assigned during
    /// SaveData.
    /// </summary>
    public class TorroroRegistranten
    {
        #region "Public Property's met Backingfields"
        /// <summary>
        /// Only LaadDataGenerated reads this flag. There it stops the "pubID is niet gezet" message
        /// when pubID is -1 for a record that is meant to be new; loading still returns false in
        /// that case.
        /// </summary>
        public bool pubNewTorroroRegistranten = false;
        private DateTime prvAanvraagDatum;
        /// <summary>
        /// Every pubX property below is a plain pass-through to its prvX field. Save builds its SQL
        /// from these pubX values, and load, WritePropertiesToForm and LoadPropertiesFromForm read
        /// and write them. Property names must stay "pub" plus the exact column name, because
        /// SaveDataGenerated finds them by reflection with a case-sensitive name compare.
        /// </summary>
        public DateTime pubAanvraagDatum
        {
            get { return this.prvAanvraagDatum; }
            set { this.prvAanvraagDatum = value; }
        }
        /// <summary>
        /// The pubSQL, pubSQLMin and pubSQLMax auto-properties keep their own values apart from the
        /// matching pubX property. No method in this class reads or writes them.
        /// </summary>
        public DateTime pubSQLAanvraagDatum { get; set; }
        public DateTime pubSQLMinAanvraagDatum { get; set; }
        public DateTime pubSQLMaxAanvraagDatum { get; set; }
        /// <summary>
        /// String backing fields start as "" rather than null, so MySqlTekst and the ToString call
        /// in the length check have a value to work on for columns that were never loaded.
        /// </summary>
        private string prvAchternaam = "";
        public string pubAchternaam
        {
            get { return this.prvAchternaam; }
            set { this.prvAchternaam = value; }
        }
        public string pubSQLAchternaam { get; set; }
        private string prvBedrijfsHuisnummer = "";
        public string pubBedrijfsHuisnummer
        {
            get { return this.prvBedrijfsHuisnummer; }
            set { this.prvBedrijfsHuisnummer = value; }
        }
        public string pubSQLBedrijfsHuisnummer { get; set; }
        private string prvBedrijfsKenmerk = "";
        public string pubBedrijfsKenmerk
        {
            get { return this.prvBedrijfsKenmerk; }
            set { this.prvBedrijfsKenmerk = value; }
        }
        public string pubSQLBedrijfsKenmerk { get; set; }
        private string prvBedrijfsMail = "";
        public string pubBedrijfsMail
        {
            get { return this.prvBedrijfsMail; }
            set { this.prvBedrijfsMail = value; }
        }
        public string pubSQLBedrijfsMail { get; set; }
        private string prvBedrijfsNaam = "";
        public string pubBedrijfsNaam
        {
            get { return this.prvBedrijfsNaam; }
            set { this.prvBedrijfsNaam = value; }
        }
        public string pubSQLBedrijfsNaam { get; set; }
        private string prvBedrijfsPlaats = "";
        public string pubBedrijfsPlaats
        {
            get { return this.prvBedrijfsPlaats; }
            set { this.prvBedrijfsPlaats = value; }
        }
        public string pubSQLBedrijfsPlaats { get; set; }
        private string prvBedrijfsPostcode = "";
        public string pubBedrijfsPostcode
        {
            get { return this.prvBedrijfsPostcode; }
            set { this.prvBedrijfsPostcode = value; }
        }
        public string pubSQLBedrijfsPostcode { get; set; }
        private string prvBedrijfsStraat = "";
        public string pubBedrijfsStraat
        {
            get { return this.prvBedrijfsStraat; }
            set { this.prvBedrijfsStraat = value; }
        }
        public string pubSQLBedrijfsStraat { get; set; }
        private string prvBedrijfsToevoeging = "";
        public string pubBedrijfsToevoeging
        {
            get { return this.prvBedrijfsToevoeging; }
            set { this.prvBedrijfsToevoeging = value; }
        }
        public string pubSQLBedrijfsToevoeging { get; set; }
        private string prvCertificaat = "";
        public string pubCertificaat
        {
            get { return this.prvCertificaat; }
            set { this.prvCertificaat = value; }
        }
        public string pubSQLCertificaat { get; set; }
        /// <summary>
        /// Boolean columns are written into the SQL as C# bool text, "True" or "False", which MySQL
        /// accepts as its TRUE and FALSE keywords.
        /// </summary>
        private bool prvCertificaatVerwerkt;
        public bool pubCertificaatVerwerkt
        {
            get { return this.prvCertificaatVerwerkt; }
            set { this.prvCertificaatVerwerkt = value; }
        }
        public bool pubSQLCertificaatVerwerkt { get; set; }
        private string prvCompetentieNiveau = "";
        public string pubCompetentieNiveau
        {
            get { return this.prvCompetentieNiveau; }
            set { this.prvCompetentieNiveau = value; }
        }
        public string pubSQLCompetentieNiveau { get; set; }
        /// <summary>
        /// Date fields left unset hold default(DateTime), 1 January 0001. The load code also gives
        /// a column this value when the database returns it empty or NULL.
        /// </summary>
        private DateTime prvDatumConcept;
        public DateTime pubDatumConcept
        {
            get { return this.prvDatumConcept; }
            set { this.prvDatumConcept = value; }
        }
        public DateTime pubSQLDatumConcept { get; set; }
        public DateTime pubSQLMinDatumConcept { get; set; }
        public DateTime pubSQLMaxDatumConcept { get; set; }
        private DateTime prvDatumExamen;
        public DateTime pubDatumExamen
        {
            get { return this.prvDatumExamen; }
            set { this.prvDatumExamen = value; }
        }
        public DateTime pubSQLDatumExamen { get; set; }
        public DateTime pubSQLMinDatumExamen { get; set; }
        public DateTime pubSQLMaxDatumExamen { get; set; }
        private DateTime prvDatumLaattsteImport;
        public DateTime pubDatumLaattsteImport
        {
            get { return this.prvDatumLaattsteImport; }
            set { this.prvDatumLaattsteImport = value; }
        }
        public DateTime pubSQLDatumLaattsteImport { get; set; }
        public DateTime pubSQLMinDatumLaattsteImport { get; set; }
        public DateTime pubSQLMaxDatumLaattsteImport { get; set; }
        private DateTime prvDatumRegistratie;
        public DateTime pubDatumRegistratie
        {
            get { return this.prvDatumRegistratie; }
            set { this.prvDatumRegistratie = value; }
        }
        public DateTime pubSQLDatumRegistratie { get; set; }
        public DateTime pubSQLMinDatumRegistratie { get; set; }
        public DateTime pubSQLMaxDatumRegistratie { get; set; }
        private DateTime prvDatumStap7;
        public DateTime pubDatumStap7
        {
            get { return this.prvDatumStap7; }
            set { this.prvDatumStap7 = value; }
        }
        public DateTime pubSQLDatumStap7 { get; set; }
        public DateTime pubSQLMinDatumStap7 { get; set; }
        public DateTime pubSQLMaxDatumStap7 { get; set; }
        private string prvDebiteurAV = "";
        public string pubDebiteurAV
        {
            get { return this.prvDebiteurAV; }
            set { this.prvDebiteurAV = value; }
        }
        public string pubSQLDebiteurAV { get; set; }
        /// <summary>
        /// Integer columns are loaded through ScriptaConvertToInt32 on the cell's string, and are
        /// put into the SQL as plain numbers without quotes.
        /// </summary>
        private int prvDebiteurStatus;
        public int pubDebiteurStatus
        {
            get { return this.prvDebiteurStatus; }
            set { this.prvDebiteurStatus = value; }
        }
        public int pubSQLDebiteurStatus { get; set; }
        public int pubSQLMinDebiteurStatus { get; set; }
        public int pubSQLMaxDebiteurStatus { get; set; }
        private DateTime prvEinddatum;
        public DateTime pubEinddatum
        {
            get { return this.prvEinddatum; }
            set { this.prvEinddatum = value; }
        }
        public DateTime pubSQLEinddatum { get; set; }
        public DateTime pubSQLMinEinddatum { get; set; }
        public DateTime pubSQLMaxEinddatum { get; set; }
        private DateTime prvEinddatumRegistratie;
        public DateTime pubEinddatumRegistratie
        {
            get { return this.prvEinddatumRegistratie; }
            set { this.prvEinddatumRegistratie = value; }
        }
        public DateTime pubSQLEinddatumRegistratie { get; set; }
        public DateTime pubSQLMinEinddatumRegistratie { get; set; }
        public DateTime pubSQLMaxEinddatumRegistratie { get; set; }
        private string prvEmail = "";
        public string pubEmail
        {
            get { return this.prvEmail; }
            set { this.prvEmail = value; }
        }
        public string pubSQLEmail { get; set; }
        /// <summary>
        /// Starts at 0. LaadDataGenerated treats only -1 as "not set", while SaveData treats any
        /// value below 1 as a new record and fetches an ID before writing.
        /// </summary>
        private int prvID;
        public int pubID
        {
            get { return this.prvID; }
            set { this.prvID = value; }
        }
        public int pubSQLID { get; set; }
        public int pubSQLMinID { get; set; }
        public int pubSQLMaxID { get; set; }
        private DateTime prvLastChangeDate;
        public DateTime pubLastChangeDate
        {
            get { return this.prvLastChangeDate; }
            set { this.prvLastChangeDate = value; }
        }
        public DateTime pubSQLLastChangeDate { get; set; }
        public DateTime pubSQLMinLastChangeDate { get; set; }
        public DateTime pubSQLMaxLastChangeDate { get; set; }
        private string prvPostAdres = "";
        public string pubPostAdres
        {
            get { return this.prvPostAdres; }
            set { this.prvPostAdres = value; }
        }
        public string pubSQLPostAdres { get; set; }
        private string prvPostHuisnummer = "";
        public string pubPostHuisnummer
        {
            get { return this.prvPostHuisnummer; }
            set { this.prvPostHuisnummer = value; }
        }
        public string pubSQLPostHuisnummer { get; set; }
        private string prvPostPlaats = "";
        public string pubPostPlaats
        {
            get { return this.prvPostPlaats; }
            set { this.prvPostPlaats = value; }
        }
        public string pubSQLPostPlaats { get; set; }
        private string prvPostPostcode = "";
        public string pubPostPostcode
        {
            get { return this.prvPostPostcode; }
            set { this.prvPostPostcode = value; }
        }
        public string pubSQLPostPostcode { get; set; }
        private string prvPostToevoeging = "";
        public string pubPostToevoeging
        {
            get { return this.prvPostToevoeging; }
            set { this.prvPostToevoeging = value; }
        }
        public string pubSQLPostToevoeging { get; set; }
        /// <summary>
        /// Defaults to true for a new, unsaved record, but LaadDataRegels first sets it to false on
        /// every load. A cell that does not convert therefore ends up inactive.
        /// </summary>
        private bool prvRegActief = true;
        public bool pubRegActief
        {
            get { return this.prvRegActief; }
            set { this.prvRegActief = value; }
        }
        public bool pubSQLRegActief { get; set; }
        /// <summary>
        /// Acts as the concurrency stamp. SaveDataFromFormGenerated compares it with the stored
        /// value before saving, and SaveDataGenerated sets it to the current time just before it
        /// builds the SQL.
        /// </summary>
        private DateTime prvRegLastChangeDate;
        public DateTime pubRegLastChangeDate
        {
            get { return this.prvRegLastChangeDate; }
            set { this.prvRegLastChangeDate = value; }
        }
        public DateTime pubSQLRegLastChangeDate { get; set; }
        public DateTime pubSQLMinRegLastChangeDate { get; set; }
        public DateTime pubSQLMaxRegLastChangeDate { get; set; }
        private string prvRegNotitie = "";
        public string pubRegNotitie
        {
            get { return this.prvRegNotitie; }
            set { this.prvRegNotitie = value; }
        }
        public string pubSQLRegNotitie { get; set; }
        private string prvTelefoonnummer = "";
        public string pubTelefoonnummer
        {
            get { return this.prvTelefoonnummer; }
            set { this.prvTelefoonnummer = value; }
        }
        public string pubSQLTelefoonnummer { get; set; }
        private string prvTussenvoegsel = "";
        public string pubTussenvoegsel
        {
            get { return this.prvTussenvoegsel; }
            set { this.prvTussenvoegsel = value; }
        }
        public string pubSQLTussenvoegsel { get; set; }
        private string prvVoornaam = "";
        public string pubVoornaam
        {
            get { return this.prvVoornaam; }
            set { this.prvVoornaam = value; }
        }
        public string pubSQLVoornaam { get; set; }
        #endregion

        /// <summary>
        /// Returns the rows of the shared form-field table for this form and this table. The filter
        /// uses the form's Name, so the field definitions must be stored under that exact name.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaUtil.ScriptaForm Formulier)
        {
            try
            {
                // CopyToDataTable throws when the filter matches no rows. That exception, like one
                // from a form name containing a quote that breaks the filter expression, ends in
                // the catch below.
                return (await ScriptaUtil.Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name +
                                                                        "'  and  FormVeldTabel = 'TorroroRegistranten'")
                    .CopyToDataTable();
            }
            catch
            {
                // After the message the method returns null. Callers must handle null, which means
                // "no field definitions", and not only an empty table.
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " +
                                          Formulier.Name + ", waarschuw Voorbeeld Software");
                return null;
            }
        }

        /// <summary>
        /// The form-field list for this instance. SaveDataFromFormGenerated fills it, and
        /// SaveDataGenerated reads it afterwards for the length check. If SaveData is called
        /// without going through a form, it is still an empty table and the length check loop does
        /// nothing.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();

        /// <summary>
        /// Cache behind dtTorroroRegistrantenActief. It is per instance, so each object filters the
        /// shared table on its own first call.
        /// </summary>
        private DataTable _dtTorroroRegistrantenActief = new DataTable();
        private DataTable pubdtFormulierVelden = new DataTable();

        /// <summary>
        /// Static, so all instances share one copy of the full table. An empty table with zero
        /// columns means "not loaded yet".
        /// </summary>
        private static DataTable _dtTorroroRegistranten = new DataTable();

        /// <summary>
        /// Returns the cached full table, ordered by ID, and queries the database only when the
        /// cache has no columns yet or the caller asks for a refresh.
        /// </summary>
        public static async Task<DataTable> pubdtTorroroRegistranten(bool RefreshDataTable = false)
        {
            // Columns.Count rather than Rows.Count is the test. An empty result still has columns,
            // so an empty table counts as loaded and is not queried again until a refresh.
            if (_dtTorroroRegistranten.Columns.Count == 0 || RefreshDataTable)
            {
                // The table name is built from the literal "MA" plus VestigingString, so each
                // Vestiging reads its own table.
                _dtTorroroRegistranten = await ScriptaMySql.dtAlgemeenAsync(
                    "Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroRegistranten order by ID", "",
                    "Terug", false);
                // Runs after every reload. Its body is empty, so the table passes through
                // unchanged.
                CheckdtTorroroRegistranten(_dtTorroroRegistranten);
            }

            return _dtTorroroRegistranten;
        }


        /// <summary>
        /// Loads the row whose ID equals pubID into the properties. It returns false when pubID is
        /// -1 or no row matches, and true after the columns have been copied.
        /// </summary>
        private async Task<bool> LaadDataGenerated()
        {
            // Yields once before doing any work, so the rest of the method always runs as a
            // continuation.
            await Task.Delay(1);
            // Only -1 is caught here. An ID of 0 goes on to the filter, finds no row in a normal
            // table and returns false below.
            if (pubID == -1)
            {
                // The message is shown only to ScriptaMedewerker users, and not for a record
                // flagged as new. Other users get just the false result.
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewTorroroRegistranten)
                {
                    ScriptaMessageBoxNew.Show("pubID is niet gezet, data niet geladen");
                }

                return false;
            }

            // For example, pubID 42 gives the filter "ID = 42". The refresh below means every load
            // reads the database again instead of using a cached copy.
            var SelectString = "ID = " + pubID;
            // Passing true forces a fresh query, so the loaded values reflect the database at this
            // moment. The concurrency check on save depends on that.
            var i = (await pubdtTorroroRegistranten(true)).Select(SelectString);
            var dtStamgegeven = new DataTable();
            // GetUpperBound(0) is -1 for an empty array. The guard keeps CopyToDataTable, which
            // throws on no rows, from being called, and leaves an empty table instead.
            if (i.GetUpperBound(0) != -1) dtStamgegeven = i.CopyToDataTable();

            // The message appears only for ScriptaMedewerker users. Either way the properties keep
            // whatever values they had before.
            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor ID " + pubID);

                return false;
            }

            // Only row 0 is used. If ID is not unique in the table, any later rows that match are
            // ignored.
            LaadDataRegels(dtStamgegeven);
            return true;
        }

        /// <summary>
        /// Copies each column of row 0 into its property. Every column has its own try block, so a
        /// missing column or a value that does not convert leaves only that property at its
        /// previous value, and the rest still load.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtTorroroRegistranten)
        {
            try
            {
                // A NULL cell comes back as DBNull, whose ToString is "", so NULL and empty dates
                // both become default(DateTime). A value that is present but cannot be parsed is
                // swallowed by the inner catch and keeps the old value.
                if (pubdtTorroroRegistranten.Rows[0]["AanvraagDatum"].ToString() != "")
                    try
                    {
                        pubAanvraagDatum =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["AanvraagDatum"]);
                    }
                    catch
                    {
                    }
                else
                    pubAanvraagDatum = default(DateTime);
            }
            catch
            {
            }

            try
            {
                // Plain text columns take the cell's ToString directly, so NULL becomes "".
                pubAchternaam = pubdtTorroroRegistranten.Rows[0]["Achternaam"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsHuisnummer = pubdtTorroroRegistranten.Rows[0]["BedrijfsHuisnummer"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsKenmerk = pubdtTorroroRegistranten.Rows[0]["BedrijfsKenmerk"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsMail = pubdtTorroroRegistranten.Rows[0]["BedrijfsMail"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsNaam = pubdtTorroroRegistranten.Rows[0]["BedrijfsNaam"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsPlaats = pubdtTorroroRegistranten.Rows[0]["BedrijfsPlaats"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsPostcode = pubdtTorroroRegistranten.Rows[0]["BedrijfsPostcode"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsStraat = pubdtTorroroRegistranten.Rows[0]["BedrijfsStraat"].ToString();
            }
            catch
            {
            }

            try
            {
                pubBedrijfsToevoeging = pubdtTorroroRegistranten.Rows[0]["BedrijfsToevoeging"].ToString();
            }
            catch
            {
            }

            try
            {
                pubCertificaat = pubdtTorroroRegistranten.Rows[0]["Certificaat"].ToString();
            }
            catch
            {
            }

            try
            {
                // Reset first, so that a failed conversion just below leaves false and not the
                // value from an earlier load.
                pubCertificaatVerwerkt = false;
                try
                {
                    // Convert.ToBoolean accepts bool cells and numeric cells, where 0 is false and
                    // anything else is true. A DBNull cell throws and so stays false.
                    pubCertificaatVerwerkt =
                        Convert.ToBoolean(pubdtTorroroRegistranten.Rows[0]["CertificaatVerwerkt"]);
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
                pubCompetentieNiveau = pubdtTorroroRegistranten.Rows[0]["CompetentieNiveau"].ToString();
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["DatumConcept"].ToString() != "")
                    try
                    {
                        pubDatumConcept =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["DatumConcept"]);
                    }
                    catch
                    {
                    }
                else
                    pubDatumConcept = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["DatumExamen"].ToString() != "")
                    try
                    {
                        pubDatumExamen =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["DatumExamen"]);
                    }
                    catch
                    {
                    }
                else
                    pubDatumExamen = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["DatumLaattsteImport"].ToString() != "")
                    try
                    {
                        pubDatumLaattsteImport =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["DatumLaattsteImport"]);
                    }
                    catch
                    {
                    }
                else
                    pubDatumLaattsteImport = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["DatumRegistratie"].ToString() != "")
                    try
                    {
                        pubDatumRegistratie =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["DatumRegistratie"]);
                    }
                    catch
                    {
                    }
                else
                    pubDatumRegistratie = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["DatumStap7"].ToString() != "")
                    try
                    {
                        pubDatumStap7 = Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["DatumStap7"]);
                    }
                    catch
                    {
                    }
                else
                    pubDatumStap7 = default(DateTime);
            }
            catch
            {
            }

            try
            {
                pubDebiteurAV = pubdtTorroroRegistranten.Rows[0]["DebiteurAV"].ToString();
            }
            catch
            {
            }

            try
            {
                // Goes through the cell's string with ScriptaConvertToInt32 rather than casting
                // the cell, so the column's storage type does not matter here.
                pubDebiteurStatus =
                    pubdtTorroroRegistranten.Rows[0]["DebiteurStatus"].ToString().ScriptaConvertToInt32();
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["Einddatum"].ToString() != "")
                    try
                    {
                        pubEinddatum = Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["Einddatum"]);
                    }
                    catch
                    {
                    }
                else
                    pubEinddatum = default(DateTime);
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["EinddatumRegistratie"].ToString() != "")
                    try
                    {
                        pubEinddatumRegistratie =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["EinddatumRegistratie"]);
                    }
                    catch
                    {
                    }
                else
                    pubEinddatumRegistratie = default(DateTime);
            }
            catch
            {
            }

            try
            {
                pubEmail = pubdtTorroroRegistranten.Rows[0]["Email"].ToString();
            }
            catch
            {
            }

            try
            {
                // pubID is overwritten with the ID stored in the row itself. That is the same
                // value that was used for the filter.
                pubID = pubdtTorroroRegistranten.Rows[0]["ID"].ToString().ScriptaConvertToInt32();
            }
            catch
            {
            }

            try
            {
                if (pubdtTorroroRegistranten.Rows[0]["LastChangeDate"].ToString() != "")
                    try
                    {
                        pubLastChangeDate = Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["LastChangeDate"]);
                    }
                    catch
                    {
                    }
                else
                    pubLastChangeDate = default(DateTime);
            }
            catch
            {
            }

            try
            {
                pubPostAdres = pubdtTorroroRegistranten.Rows[0]["PostAdres"].ToString();
            }
            catch
            {
            }

            try
            {
                pubPostHuisnummer = pubdtTorroroRegistranten.Rows[0]["PostHuisnummer"].ToString();
            }
            catch
            {
            }

            try
            {
                pubPostPlaats = pubdtTorroroRegistranten.Rows[0]["PostPlaats"].ToString();
            }
            catch
            {
            }

            try
            {
                pubPostPostcode = pubdtTorroroRegistranten.Rows[0]["PostPostcode"].ToString();
            }
            catch
            {
            }

            try
            {
                pubPostToevoeging = pubdtTorroroRegistranten.Rows[0]["PostToevoeging"].ToString();
            }
            catch
            {
            }

            try
            {
                // Same reset pattern as CertificaatVerwerkt. Even though the field starts as true,
                // a loaded record whose RegActief does not convert ends up false.
                pubRegActief = false;
                try
                {
                    pubRegActief = Convert.ToBoolean(pubdtTorroroRegistranten.Rows[0]["RegActief"]);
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
                if (pubdtTorroroRegistranten.Rows[0]["RegLastChangeDate"].ToString() != "")
                    try
                    {
                        pubRegLastChangeDate =
                            Convert.ToDateTime(pubdtTorroroRegistranten.Rows[0]["RegLastChangeDate"]);
                    }
                    catch
                    {
                    }
                else
                    pubRegLastChangeDate = default(DateTime);
            }
            catch
            {
            }

            try
            {
                pubRegNotitie = pubdtTorroroRegistranten.Rows[0]["RegNotitie"].ToString();
            }
            catch
            {
            }

            try
            {
                pubTelefoonnummer = pubdtTorroroRegistranten.Rows[0]["Telefoonnummer"].ToString();
            }
            catch
            {
            }

            try
            {
                pubTussenvoegsel = pubdtTorroroRegistranten.Rows[0]["Tussenvoegsel"].ToString();
            }
            catch
            {
            }

            try
            {
                pubVoornaam = pubdtTorroroRegistranten.Rows[0]["Voornaam"].ToString();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Sets pubID, loads that row and writes the properties into the form's controls, using the
        /// form-field list for this form. It returns false when the field list is missing or, for
        /// privileged users, when loading throws.
        /// </summary>
        private async Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            // RegelNummer is used as the ID. Passing -1 makes LaadDataGenerated skip the query.
            pubID = RegelNummer;
            try
            {
                // The bool from LaadData is not used here. Only an exception can end this method
                // early.
                await LaadData();
            }
            catch (Exception ex)
            {
                // An exception ends the method only for ScriptaMedewerker users or when debug
                // messages are on. For other users execution goes on to fill the form with
                // whatever the properties hold.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Voorbeeld Software mededeling:\r\n" + ex.Message);
                    return false;
                }
            }

            // This local variable is separate from the dtFormulierVelden field, so loading a form
            // leaves the field list used by SaveDataGenerated untouched.
            var dtFormulierVelden = await FormulierVelden(Formulier);
            // Null comes from FormulierVelden when no rows matched. The Count check covers an
            // empty table returned by a successful lookup.
            if (dtFormulierVelden == null || dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name +
                                          " in TorroroRegistranten, waarschuw Voorbeeld Software");
                return false;
            }

            // Whatever WritePropertiesToForm reports becomes this method's result.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, this);
        }



        /// <summary>
        /// Runs a fresh unsorted query on every call. It neither reads nor updates the shared
        /// cache.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            var sql = "Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroRegistranten";

            return await
                ScriptaMySql.dtAlgemeenAsync(sql, "", "Terug", false);
        }

        /// <summary>
        /// Saves the values shown on the form. It first checks that no other session saved the row
        /// after it was read, then copies the form's controls into the properties, writes them, and
        /// puts the resulting values back on the form.
        /// </summary>
        private async Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Only existing records, with pubID above 0, are checked. The stored Reg column is
            // compared with pubRegLastChangeDate, which holds the value read at load time or the
            // time of this instance's last save.
            if (pubID > 0)
                if (!await DataLayersUtil.CheckLastChangeDate(pubID, "ID", pubRegLastChangeDate,
                    ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroRegistranten", "Reg"))
                {
                    ScriptaMessageBoxNew.Show(
                        "De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " +
                        ScriptaUtil.Program.Applicatie +
                        " gegevens bewaard zijn nadat u ze heeft ingelezen\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door");
                    return false;
                }

            // Stored in the field, not a local variable, because SaveDataGenerated reads the same
            // list for its length check.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null) return false;

            // The form's values overwrite the properties here. If this fails nothing is saved.
            if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this)) return false;
            // LastChangeDate is set in memory before saving. RegLastChangeDate, the column used
            // for the concurrency check, is set separately in SaveDataGenerated.
            pubLastChangeDate = DateTime.Now;
            // Both messages appear when pubID is still 0, but execution goes on. SaveData then
            // fetches a new ID because 0 is below 1.
            if (pubID == 0)
            {
                ScriptaMessageBoxNew.Show(
                    "ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit");
                ScriptaMessageBoxNew.Show("Zet code stop!");
            }

            // Stays false if SaveData throws. A thrown error, for example from the length check,
            // is therefore reported as a failed save and not passed on.
            var BewarenGelukt = false;
            try
            {
                // SaveData may assign a new pubID before writing, so the form update below shows
                // it.
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }

            try
            {
                // Writes the properties back after saving, so the form shows the assigned ID and
                // the new change dates. It also runs after a failed save.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }

            return BewarenGelukt;
        }


        /// <summary>
        /// Stamps the record, checks varchar lengths and writes all columns in one
        /// insert-or-update, then reloads the shared cache. It returns false when a value is too
        /// long or the SQL fails.
        /// </summary>
        private async Task<bool> SaveDataGenerated()
        {
            var Now = DateTime.Now;
            // Both the SQL and the in-memory stamp get this time, so this instance's next
            // concurrency check matches the stored value.
            pubRegLastChangeDate = Now;
            // The DESCRIBE result is kept in DescribeTables and fetched only while it has no
            // columns, so it is read once per process. Its table name uses ApplicatiePrefix, while
            // the queries above use the literal "MA".
            if (DescribeTables.dtDescribeTorroroRegistranten.Columns.Count == 0)
                DescribeTables.dtDescribeTorroroRegistranten =
                    await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroRegistranten","","Terug",false);
            
            // Public properties of this class, searched by name below to find the value that
            // matches each form field.
            var Props = this.GetType().GetProperties();
            //Property's are case sensitive; lookup pubdtTorroroRegistranten; voor elk veld van de describetabel; zorg dat de velden uit describetabel bestaan
            for (var j = 0; j < dtFormulierVelden.Rows.Count; j++)
                if (dtFormulierVelden.Rows[j]["FormVeldTabel"].ToString() == "TorroroRegistranten")
                {
                    // Each form-field row names a column in FormVeldTabelVeld. The DESCRIBE result
                    // has one row per column, with the column name in Field.
                    var strFilter = "Field = '" +
                                    dtFormulierVelden.Rows[j]["FormVeldTabelVeld"] + "'";
                    var r = DescribeTables.dtDescribeTorroroRegistranten.Select(strFilter);
                    if (r.GetUpperBound(0) > -1) //found!; controleer op lengte
                    {
                        // Index into Props of the property named "pub" plus the column name,
                        // matched case-sensitively.
                        var PropCtr = -1; //property counter van de mysql records
                        for (var i = 0; i <= Props.GetUpperBound(0); i++) //loop door alle properties
                            if (Props[i].Name == "pub" + dtFormulierVelden.Rows[j]["FormVeldTabelVeld"])
                            {
                                PropCtr = i;
                                break; //exit for; lees describetabel (alleen pubVeldnamen) en vergelijk met mysql tabel
                            }

                        // The Type cell of the DESCRIBE row, such as "varchar(50)" or "int(11)".
                        // Only the varchar case is checked further.
                        var VeldSoort =
                            r[0]["Type"]
                                .ToString(); //haal type uit describetaberecord; lengte is opgetekend na type, haal die ook uit tabelrecord
                        // Columns of other types, including text, date and int, pass without a
                        // length check.
                        if (VeldSoort.Contains("varchar"))
                        {
                            //bepaalde waarde kunnen niet {gecheckt worden, bijv. SerieNummer wat dan een int is; ingevuld etc.}
                            var MaxLengte =
                                Convert.ToInt32(VeldSoort.Substring(8, VeldSoort.LastIndexOf(")") - 8));
                            var InvWaarde = Props[PropCtr].GetValue(this).ToString();
                            // For example, Type "varchar(50)": LastIndexOf(")") is 10, so
                            // Substring(8, 2) yields "50". A 51-character value then shows the
                            // message and stops the save before any SQL runs.
                            if (InvWaarde.Length > MaxLengte)
                            {
                                ScriptaMessageBoxNew.Show("Ingevulde waarde " + InvWaarde + " is " +
                                                          InvWaarde.Length +
                                                          ", de maximaal toegestane lengte is " +
                                                          MaxLengte);
                                return false;
                            }
                        }
                    }
                }

            // One statement inserts the row or, when the insert hits an existing unique key,
            // updates every column in place, so the same SQL serves new and existing records. Text
            // goes between double quotes after MySqlTekst, dates go through MaakMySqlDatumTijd,
            // bools become True or False and ints go in as plain numbers. The column list and the
            // update list must stay in the same column order as the values.
            var sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroRegistranten" +
                            "(AanvraagDatum, Achternaam, BedrijfsHuisnummer, BedrijfsKenmerk, BedrijfsMail, BedrijfsNaam, BedrijfsPlaats, BedrijfsPostcode, BedrijfsStraat, BedrijfsToevoeging, Certificaat, CertificaatVerwerkt, CompetentieNiveau, DatumConcept, DatumExamen, DatumLaattsteImport, DatumRegistratie, DatumStap7, DebiteurAV, DebiteurStatus, Einddatum, EinddatumRegistratie, Email, ID, LastChangeDate, PostAdres, PostHuisnummer, PostPlaats, PostPostcode, PostToevoeging, RegActief, RegLastChangeDate, RegNotitie, Telefoonnummer, Tussenvoegsel, Voornaam) values (" +
                            ScriptaMySql.MaakMySqlDatumTijd(pubAanvraagDatum) +
                            ", \"" + MySqlTekst(pubAchternaam) + "\", \"" +
                            MySqlTekst(pubBedrijfsHuisnummer) + "\", \"" +
                            MySqlTekst(pubBedrijfsKenmerk) + "\", \"" + MySqlTekst(pubBedrijfsMail) +
                            "\", \"" + MySqlTekst(pubBedrijfsNaam) + "\", \"" +
                            MySqlTekst(pubBedrijfsPlaats) + "\", \"" +
                            MySqlTekst(pubBedrijfsPostcode) + "\", \"" +
                            MySqlTekst(pubBedrijfsStraat) + "\", \"" +
                            MySqlTekst(pubBedrijfsToevoeging) + "\", \"" + MySqlTekst(pubCertificaat) +
                            "\", " + pubCertificaatVerwerkt + ", \"" + MySqlTekst(pubCompetentieNiveau) +
                            "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubDatumConcept) +
                            ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDatumExamen) +
                            ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDatumLaattsteImport) +
                            ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDatumRegistratie) +
                            ", " + ScriptaMySql.MaakMySqlDatumTijd(pubDatumStap7) + ", \"" +
                            MySqlTekst(pubDebiteurAV) + "\", " + pubDebiteurStatus + ", " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubEinddatum) + ", " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubEinddatumRegistratie) + ", \"" +
                            MySqlTekst(pubEmail) + "\", " + pubID + ", " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubLastChangeDate) + ", \"" +
                            MySqlTekst(pubPostAdres) + "\", \"" + MySqlTekst(pubPostHuisnummer) +
                            "\", \"" + MySqlTekst(pubPostPlaats) + "\", \"" +
                            MySqlTekst(pubPostPostcode) + "\", \"" + MySqlTekst(pubPostToevoeging) +
                            "\", " + pubRegActief + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubRegLastChangeDate) +
                            ", \"" + MySqlTekst(pubRegNotitie) + "\", \"" +
                            MySqlTekst(pubTelefoonnummer) + "\", \"" + MySqlTekst(pubTussenvoegsel) +
                            "\", \"" + MySqlTekst(pubVoornaam) +
                            "\")  on duplicate key update AanvraagDatum =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubAanvraagDatum) + ", Achternaam =  \"" +
                            MySqlTekst(pubAchternaam) + "\", BedrijfsHuisnummer =  \"" +
                            MySqlTekst(pubBedrijfsHuisnummer) + "\", BedrijfsKenmerk =  \"" +
                            MySqlTekst(pubBedrijfsKenmerk) + "\", BedrijfsMail =  \"" +
                            MySqlTekst(pubBedrijfsMail) +
                            "\", BedrijfsNaam =  \"" + MySqlTekst(pubBedrijfsNaam) + "\", BedrijfsPlaats =  \"" +
                            MySqlTekst(pubBedrijfsPlaats) + "\", BedrijfsPostcode =  \"" +
                            MySqlTekst(pubBedrijfsPostcode) + "\", BedrijfsStraat =  \"" +
                            MySqlTekst(pubBedrijfsStraat) + "\", BedrijfsToevoeging =  \"" +
                            MySqlTekst(pubBedrijfsToevoeging) + "\", Certificaat =  \"" +
                            MySqlTekst(pubCertificaat) +
                            "\", CertificaatVerwerkt =  " + pubCertificaatVerwerkt + ", CompetentieNiveau =  \"" +
                            MySqlTekst(pubCompetentieNiveau) + "\", DatumConcept =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubDatumConcept) + ", DatumExamen =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubDatumExamen) + ", DatumLaattsteImport =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubDatumLaattsteImport) + ", DatumRegistratie =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubDatumRegistratie) + ", DatumStap7 =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubDatumStap7) + ", DebiteurAV =  \"" +
                            MySqlTekst(pubDebiteurAV) + "\", DebiteurStatus =  " + pubDebiteurStatus +
                            ", Einddatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubEinddatum) +
                            ", EinddatumRegistratie =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubEinddatumRegistratie) + ", Email =  \"" +
                            MySqlTekst(pubEmail) +
                            "\", ID =  " + pubID + ", LastChangeDate =  " +
                            ScriptaMySql.MaakMySqlDatumTijd(pubLastChangeDate) + ", PostAdres =  \"" +
                            MySqlTekst(pubPostAdres) + "\", PostHuisnummer =  \"" +
                            MySqlTekst(pubPostHuisnummer) + "\", PostPlaats =  \"" +
                            MySqlTekst(pubPostPlaats) + "\", PostPostcode =  \"" +
                            MySqlTekst(pubPostPostcode) + "\", PostToevoeging =  \"" +
                            MySqlTekst(pubPostToevoeging) + "\", RegActief =  " + pubRegActief +
                            ", RegLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubRegLastChangeDate) +
                            ", RegNotitie =  \"" + MySqlTekst(pubRegNotitie) + "\", Telefoonnummer =  \"" +
                            MySqlTekst(pubTelefoonnummer) + "\", Tussenvoegsel =  \"" +
                            MySqlTekst(pubTussenvoegsel) + "\", Voornaam =  \"" +
                            MySqlTekst(pubVoornaam) + "\"";
            // A failing statement returns false without touching the cache. The exception is not
            // passed on.
            try
            {
                await ScriptaMySql.RunSQLAsync(sqlInsert);
            }
            catch
            {
                // Privileged users see the full SQL text to diagnose the failure. Others see only
                // a short warning.
                if (ScriptaUtil.Program.ScriptaMedewerker)
                    ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);
                else
                    ScriptaMessageBoxNew.Show(
                        "Waarschuw Voorbeeld Software, bewaren niet gelukt (onjuiste sql instructie)");
                return false;
            }

            // The cache is cleared and then reloaded with a refresh, so all instances see the
            // saved row.
            _dtTorroroRegistranten = new DataTable();
            await pubdtTorroroRegistranten(true);
            return true;
        }

        /// <summary>
        /// Returns the shared table's rows where RegActief is true, cached per instance. If no row
        /// is active it returns the full shared table object itself, not a filtered copy.
        /// </summary>
        public async Task<DataTable> dtTorroroRegistrantenActief(bool RefreshDataTable = false)
        {
            if (_dtTorroroRegistrantenActief.Columns.Count == 0 || RefreshDataTable)
            {
                // Uses the shared cache without a refresh. A save made after the first call shows
                // up here only when RefreshDataTable is true.
                var i = (await pubdtTorroroRegistranten()).Select("RegActief = true");
                // CopyToDataTable needs at least one row, so an empty match takes the fallback to
                // the full table.
                if (i.GetUpperBound(0) > -1) _dtTorroroRegistrantenActief = i.CopyToDataTable();
                else _dtTorroroRegistrantenActief = await pubdtTorroroRegistranten();
            }

            return _dtTorroroRegistrantenActief;
        }

        /// <summary>
        /// Called after every reload in pubdtTorroroRegistranten. With an empty body the table is
        /// not changed.
        /// </summary>
        private static void CheckdtTorroroRegistranten(DataTable dtTorroroRegistranten)
        {
        }

        /// <summary>
        /// Prepares text for the double-quoted string literals in the save SQL. It doubles
        /// backslashes and turns every double quote into a single quote, so O"Brien\x becomes
        /// O'Brien\\x. Null input throws, which the string backing fields avoid by starting as "".
        /// </summary>
        private static string MySqlTekst(string Waarde)
        {
            return Waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }

        #region "Public functions met Generated"

        /// <summary>
        /// Public save without a form. It assigns an ID when needed and then writes the current
        /// property values.
        /// </summary>
        public async Task<bool> SaveData()
        {
            // Any pubID below 1, including 0 and -1, counts as new. The ID comes from the system
            // table entry named "ID" for the current Vestiging and is kept in pubID, so later
            // saves update the same row.
            if (pubID < 1) pubID = await SysteemTabel.HaalSysteemTabelIntOpNaamAsync(ScriptaUtil.Program.Vestiging, "ID", 1, "");
            return await SaveDataGenerated();
        }

        /// <summary>
        /// Public entry for saving from a form, including the concurrency and length checks.
        /// </summary>
        public async Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }

        /// <summary>
        /// Public entry that loads the row with IntPrimaryKey and fills the form's controls.
        /// </summary>
        public async Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }

        /// <summary>
        /// Public load by pubID. Set pubID first, because the default 0 normally matches no row.
        /// </summary>
        public async Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }

        /// <summary>
        /// Shortcut that loads this instance itself into the form.
        /// </summary>
        private async Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            return await LaadDataToFormSync(this, Formulier);
        }

        /// <summary>
        /// Loads the given instance by its own pubID and writes it to the form, using this
        /// instance's field list. That list is fetched only while it has no rows, so later calls
        /// with a different form reuse the first form's list.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(TorroroRegistranten TorroroRegistrantenDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0) dtFormulierVelden = await FormulierVelden(Formulier);
            // The bool from the load is not checked. The form is filled with the dossier's
            // properties whether or not a row was found.
            await TorroroRegistrantenDossier.LaadDataGenerated();
            // The properties are written from the dossier passed in, not from this instance, even
            // when the two are different objects.
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, TorroroRegistrantenDossier);
        }

        #endregion
    }
}
