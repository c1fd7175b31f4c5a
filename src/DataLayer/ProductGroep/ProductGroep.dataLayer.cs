/*
 * Keeps one product-group record in step with its MySQL table and with the fields of a
 * ScriptaForm. Reading goes through a static cache of the whole table: LaadDataToForm sets the
 * key, LaadData filters the cached table for that key, LaadDataRegels copies the matching row into
 * the properties, and the form-field definitions then drive WritePropertiesToForm. Saving runs the
 * other way: SaveDataFromForm checks the last-change date and reads the form into the properties.
 * It then stamps a new date, and SaveData fills in the number, user and machine. Finally
 * SaveDataGenerated checks varchar lengths, sends one insert-or-update statement and reloads the
 * cache. The form-field table is kept in an instance field, so the length check in
 * SaveDataGenerated depends on SaveDataFromFormGenerated having filled it first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using ScriptaUtil;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.ProductGroep
{
    public class ProductGroep
    {
        /// <summary>
        /// When true, LaadDataGenerated does not show the staff message for an unset number of -1;
        /// it still returns false in that case.
        /// </summary>
        public bool pubNewProductGroep;
        private string prvArtikelNummer = "";
        /// <summary>
        /// The boolean fields start as true for a fresh object, but LaadDataRegels resets each one
        /// to false before reading the row. A loaded record therefore never keeps these defaults.
        /// </summary>
        private bool prvProductGroepActief = true;
        private string prvProductGroepCode = "";
        private string prvProductGroepComputer = "";
        private DateTime prvProductGroepDatum;
        private bool prvProductGroepDeclarabel = true;
        private string prvProductGroepGebruiker = "";
        private int prvProductGroepNummer;
        private string prvProductGroepOmschrijving = "";
        private int prvProductGroepKleur;
        private DateTime prvProductGroepLastChangeDate;
        private bool prvProductGroepToonDefaultFacturen = true;

        private int prvAdviesSoortNummer;
        /// <summary>
        /// Filled by SaveDataFromFormGenerated or LaadDataToFormSync and read by SaveDataGenerated,
        /// so the save steps share it. If SaveData is called on its own, this table may still be
        /// empty, and then no length check runs.
        /// </summary>
        private DataTable dtFormulierVelden = new DataTable();
        /// <summary>
        /// Filters the form-field definitions down to the rows for this form and the ProductGroep
        /// table. When nothing matches, CopyToDataTable throws on the empty row set, so the catch
        /// shows a message and returns null. Callers must handle that null.
        /// </summary>
        public static async System.Threading.Tasks.Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'ProductGroep'").CopyToDataTable();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Fabrikam Beheer");
                return null;
            }
        }
        public int pubAdviesSoortNummer
        {
            get => prvAdviesSoortNummer;
            set => prvAdviesSoortNummer = value;
        }
        public int pubSQLAdviesSoortNummer { get; set; }
        public int pubSQLMinAdviesSoortNummer { get; set; }
        public int pubSQLMaxAdviesSoortNummer { get; set; }
        public string pubArtikelNummer
        {
            get => prvArtikelNummer;
            set => prvArtikelNummer = value;
        }
        public string pubSQLArtikelNummer { get; set; }
        public bool pubProductGroepActief
        {
            get => prvProductGroepActief;
            set => prvProductGroepActief = value;
        }
        public bool pubSQLProductGroepActief { get; set; }
        public string pubProductGroepCode
        {
            get => prvProductGroepCode;
            set => prvProductGroepCode = value;
        }
        public string pubSQLProductGroepCode { get; set; }
        public string pubProductGroepComputer
        {
            get => prvProductGroepComputer;
            set => prvProductGroepComputer = value;
        }
        public string pubSQLProductGroepComputer { get; set; }
        public DateTime pubProductGroepDatum
        {
            get => prvProductGroepDatum;
            set => prvProductGroepDatum = value;
        }
        public DateTime pubSQLProductGroepDatum { get; set; }
        public DateTime pubSQLMinProductGroepDatum { get; set; }
        public DateTime pubSQLMaxProductGroepDatum { get; set; }
        public bool pubProductGroepDeclarabel
        {
            get => prvProductGroepDeclarabel;
            set => prvProductGroepDeclarabel = value;
        }
        public bool pubSQLProductGroepDeclarabel { get; set; }
        public string pubProductGroepGebruiker
        {
            get => prvProductGroepGebruiker;
            set => prvProductGroepGebruiker = value;
        }
        public string pubSQLProductGroepGebruiker { get; set; }
        public int pubProductGroepNummer
        {
            get => prvProductGroepNummer;
            set => prvProductGroepNummer = value;
        }
        public int pubSQLProductGroepNummer { get; set; }
        public int pubSQLMinProductGroepNummer { get; set; }
        public int pubSQLMaxProductGroepNummer { get; set; }
        public string pubProductGroepOmschrijving
        {
            get => prvProductGroepOmschrijving;
            set => prvProductGroepOmschrijving = value;
        }
        public string pubSQLProductGroepOmschrijving { get; set; }
        public int pubProductGroepKleur
        {
            get => prvProductGroepKleur;
            set => prvProductGroepKleur = value;
        }
        public int pubSQLProductGroepKleur { get; set; }
        public int pubSQLMinProductGroepKleur { get; set; }
        public int pubSQLMaxProductGroepKleur { get; set; }
        public DateTime pubProductGroepLastChangeDate
        {
            get => prvProductGroepLastChangeDate;
            set => prvProductGroepLastChangeDate = value;
        }
        public DateTime pubSQLProductGroepLastChangeDate { get; set; }
        public DateTime pubSQLMinProductGroepLastChangeDate { get; set; }
        public DateTime pubSQLMaxProductGroepLastChangeDate { get; set; }
        public bool pubProductGroepToonDefaultFacturen
        {
            get => prvProductGroepToonDefaultFacturen;
            set => prvProductGroepToonDefaultFacturen = value;
        }
        public bool pubSQLProductGroepToonDefaultFacturen { get; set; }
        /// <summary>
        /// Returns the whole table sorted by ProductGroepCode, held in a static field that every
        /// instance shares. A table with no columns means it was never loaded, so the first call
        /// queries the database and later calls reuse the copy. Passing true forces a reload.
        /// </summary>
        public static async System.Threading.Tasks.Task<DataTable> pubdtProductGroep(bool RefreshDataTable = false)
        {
            if (_dtProductGroep.Columns.Count == 0 || RefreshDataTable)
            {
                _dtProductGroep = await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "ProductGroep order by ProductGroepCode", "", "Terug", false);
                CheckdtProductGroep(_dtProductGroep);
            }

            return _dtProductGroep;
        }
        private async System.Threading.Tasks.Task<bool> LaadDataGenerated()
        {
            await System.Threading.Tasks.Task.Delay(1);
            // Minus one marks a record whose key was never set, so nothing is looked up. The staff
            // message is skipped for objects flagged as new.
            if (pubProductGroepNummer == -1)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewProductGroep)
                {
                    ScriptaMessageBoxNew.Show("pubProductGroepNummer is niet gezet, data niet geladen");
                }

                return false;
            }

            string SelectString = "ProductGroepNummer = " + pubProductGroepNummer.ToString();
            // Uses the shared cached table rather than a fresh query, so a row saved from another
            // program instance only shows up after a refresh.
            var drStamgegeven = (await pubdtProductGroep()).Select(SelectString);
            var dtStamgegeven = new DataTable();
            // GetUpperBound returns -1 for an empty array, and this guard is needed because
            // CopyToDataTable throws when it gets no rows. An empty result falls through to the
            // row-count check below and returns false.
            if (drStamgegeven.GetUpperBound(0) != -1)
            {
                dtStamgegeven = drStamgegeven.CopyToDataTable();
            }

            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor ProductGroepNummer " + pubProductGroepNummer.ToString());
                }

                return false;
            }

            // Reached only with at least one row, which matters because LaadDataRegels reads only
            // Rows[0].
            LaadDataRegels(dtStamgegeven);
            return true;
        }
        /// <summary>
        /// Copies the first row of the given table into the properties. Each column has its own try
        /// block, so a missing column or bad value leaves that property unchanged and the remaining
        /// columns still load.
        /// </summary>
        private void LaadDataRegels(DataTable pubdtProductGroep)
        {
            try
            {
                pubAdviesSoortNummer = Formulieren.ScriptaConvertToInt32(pubdtProductGroep.Rows[0]["AdviesSoortNummer"].ToString(), 0);
            }
            catch
            {
            }

            try
            {
                pubArtikelNummer = pubdtProductGroep.Rows[0]["ArtikelNummer"].ToString();
            }
            catch
            {
            }

            try
            {
                // Set to false before the conversion, so a null or unreadable value ends up as
                // false rather than keeping the earlier value.
                pubProductGroepActief = false;
                try
                {
                    pubProductGroepActief = Convert.ToBoolean(pubdtProductGroep.Rows[0]["ProductGroepActief"]);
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
                pubProductGroepCode = pubdtProductGroep.Rows[0]["ProductGroepCode"].ToString();
            }
            catch
            {
            }

            try
            {
                pubProductGroepComputer = pubdtProductGroep.Rows[0]["ProductGroepComputer"].ToString();
            }
            catch
            {
            }

            try
            {
                // An empty or null value resets the date to DateTime's default (year 1, January
                // 1). A non-empty value that fails to convert leaves the previous date in place.
                if (pubdtProductGroep.Rows[0]["ProductGroepDatum"].ToString() != "")
                {
                    try
                    {
                        pubProductGroepDatum = Convert.ToDateTime(pubdtProductGroep.Rows[0]["ProductGroepDatum"]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    pubProductGroepDatum = new DateTime();
                }
            }
            catch
            {
            }

            try
            {
                // Same pattern as ProductGroepActief: any failed conversion leaves false.
                pubProductGroepDeclarabel = false;
                try
                {
                    pubProductGroepDeclarabel = Convert.ToBoolean(pubdtProductGroep.Rows[0]["ProductGroepDeclarabel"]);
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
                pubProductGroepGebruiker = pubdtProductGroep.Rows[0]["ProductGroepGebruiker"].ToString();
            }
            catch
            {
            }

            try
            {
                // This overwrites the key with the value stored in the row itself.
                pubProductGroepNummer = Formulieren.ScriptaConvertToInt32(pubdtProductGroep.Rows[0]["ProductGroepNummer"].ToString(), 0);
            }
            catch
            {
            }

            try
            {
                pubProductGroepOmschrijving = pubdtProductGroep.Rows[0]["ProductGroepOmschrijving"].ToString();
            }
            catch
            {
            }

            try
            {
                pubProductGroepKleur = Formulieren.ScriptaConvertToInt32(pubdtProductGroep.Rows[0]["ProductGroepKleur"].ToString(), 0);
            }
            catch
            {
            }

            try
            {
                // Follows the same empty-versus-unparsable rule as ProductGroepDatum. This date is
                // the one SaveDataFromFormGenerated later compares against the database.
                if (pubdtProductGroep.Rows[0]["ProductGroepLastChangeDate"].ToString() != "")
                {
                    try
                    {
                        pubProductGroepLastChangeDate = Convert.ToDateTime(pubdtProductGroep.Rows[0]["ProductGroepLastChangeDate"]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    pubProductGroepLastChangeDate = new DateTime();
                }
            }
            catch
            {
            }

            try
            {
                // Same false-first pattern as the other booleans.
                pubProductGroepToonDefaultFacturen = false;
                try
                {
                    pubProductGroepToonDefaultFacturen = Convert.ToBoolean(pubdtProductGroep.Rows[0]["ProductGroepToonDefaultFacturen"]);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        private async System.Threading.Tasks.Task<bool> LaadDataToFormGenerated(ScriptaForm Formulier, int RegelNummer)
        {
            // The key must be set before LaadData, which looks the row up by
            // pubProductGroepNummer.
            pubProductGroepNummer = RegelNummer;
            try
            {
                await LaadData();
            }
            catch (Exception e)
            {
                // For other users the exception is swallowed, and the method goes on to write
                // whatever values the properties hold to the form.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaMessageBoxNew.Show("Fabrikam Beheer mededeling:\r\n" + e.Message);
                    return false;
                }
            }

            var i = await FormulierVelden(Formulier);
            // Covers both the null returned after a lookup failure and an empty definition table.
            if (i == null || i.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in ProductGroep, waarschuw Fabrikam Beheer");
                return false;
            }

            return DataLayersUtil.WritePropertiesToForm(Formulier, i, this);
        }
        /// <summary>
        /// Queries the table directly on every call and bypasses the static cache used by
        /// pubdtProductGroep.
        /// </summary>
        public async System.Threading.Tasks.Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "ProductGroep", "", "Terug", false);
        }
        private async System.Threading.Tasks.Task<bool> SaveDataFromFormGenerated(ScriptaForm frmFormulier)
        {
            // Only records that already have a positive number are checked against the stored
            // last-change date. New records (zero or negative) skip the check because there is no
            // stored row to compare with.
            if (pubProductGroepNummer > 0)
            {
                // A false result means the stored date no longer matches the date read at load
                // time, so another instance saved in between. The save stops before any form
                // values are copied.
                if (!await DataLayersUtil.CheckLastChangeDate(pubProductGroepNummer, "ProductGroepNummer", pubProductGroepLastChangeDate,
                        ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "ProductGroep", "ProductGroep"))
                {
                    ScriptaMessageBoxNew.Show("De door u gewijzigde gegevens kunnen niet bewaard worden omdat vanuit een andere instantie van " + ScriptaUtil.Program.Applicatie +
                                              " gegevens bewaard zijn nadat u ze heeft ingelezen\r\nLaad de gegevens opnieuw en voer de wijzigingen opnieuw door");
                    return false;
                }
            }

            // Stored in the instance field because SaveDataGenerated uses the same table for its
            // varchar length check.
            dtFormulierVelden = await FormulierVelden(frmFormulier);
            if (dtFormulierVelden == null)
            {
                return false;
            }

            if (!DataLayersUtil.LoadPropertiesFromForm(frmFormulier, dtFormulierVelden, this))
            {
                return false;
            }

            // Stamped before saving so the stored date equals the one this object holds. The next
            // save's CheckLastChangeDate then passes unless someone else writes in between.
            pubProductGroepLastChangeDate = DateTime.Now;

            if (pubProductGroepNummer == 0)
            {
                ScriptaMessageBoxNew.Show("ID is 0, dit komt waarschijnlijk doordat ID veld niet als standaardwaarde -1 heeft, corrigeer dit");
                ScriptaMessageBoxNew.Show("Zet code stop!");
            }

            // Stays false if SaveData throws, since that exception is swallowed below.
            var BewarenGelukt = false;
            try
            {
                BewarenGelukt = await SaveData();
            }
            catch
            {
            }

            try
            {
                // Writes the properties back to the form so it shows the number, user, machine and
                // change date that SaveData may have filled in. This happens even when the save
                // failed.
                DataLayersUtil.WritePropertiesToForm(frmFormulier, dtFormulierVelden, this);
            }
            catch
            {
            }

            return BewarenGelukt;
        }
        private static string SqlTekst(string waarde)
        {
            return waarde.Replace("\\", "\\\\").Replace("\"", "'");
        }
        private async System.Threading.Tasks.Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);

            // The column description is cached in DescribeTables and loaded only once, on the
            // first save.
            if (DescribeTables.dtDescribeProductGroep.Columns.Count == 0)
            {
                DescribeTables.dtDescribeProductGroep = await ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "ProductGroep", "", "Terug", false);
            }

            var PropertyList = GetType().GetProperties();
            // Validates only the fields that the form definitions list for this table. The first
            // value that is too long aborts the save before any SQL is sent.
            for (var count = 0; count < dtFormulierVelden.Rows.Count; count++)
            {
                if (dtFormulierVelden.Rows[count]["FormVeldTabel"].ToString() == "ProductGroep")
                {
                    var SelectString = "Field = '" + dtFormulierVelden.Rows[count]["FormVeldTabelVeld"] + "'";
                    var drDescribeVelden = DescribeTables.dtDescribeProductGroep.Select(SelectString);
                    // Fields that have no column in the describe result are skipped without a
                    // message.
                    if (drDescribeVelden.GetUpperBound(0) > -1)
                    {
                        var PropertyNumber = -1;
                        for (var nr = 0; nr <= PropertyList.GetUpperBound(0); nr++)
                        {
                            // Maps a table column to the property named "pub" plus that column,
                            // using an exact, case-sensitive comparison.
                            if (PropertyList[nr].Name == "pub" + dtFormulierVelden.Rows[count]["FormVeldTabelVeld"])
                            {
                                PropertyNumber = nr;
                                break;
                            }
                        }

                        // An unmatched property only produces a message; the length check below is
                        // skipped for it.
                        if (PropertyNumber == -1)
                        {
                            ScriptaMessageBoxNew.Show("veld " + SelectString + " niet gevonden in datatabel, meest voorkomende oorzaak is hoofdletterverschil", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                        }

                        var Type = drDescribeVelden[0]["Type"].ToString();
                        if (Type.Contains("varchar"))
                        {
                            if (PropertyNumber > -1)
                            {
                                // "varchar(" is eight characters, so the length sits between index
                                // 8 and the last closing bracket. For example, "varchar(50)" has
                                // ")" at index 10, giving Substring(8, 2) = "50", so MaxLength is
                                // 50.
                                var MaxLength = Convert.ToInt32(Type.Substring(8, Type.LastIndexOf(")") - 8));
                                var PropertyWaarde = PropertyList[PropertyNumber].GetValue(this).ToString();
                                // With MaxLength 50, a 51-character value shows the message and
                                // returns false, so nothing is written.
                                if (PropertyWaarde.Length > MaxLength)
                                {
                                    ScriptaMessageBoxNew.Show("Ingevulde waarde " + PropertyWaarde + " is " + PropertyWaarde.Length + ", de maximaal toegestane lengte is " +
                                                              MaxLength);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // One statement inserts the row, or updates every column when the key already exists,
            // so the same path serves both new and existing records. Boolean properties are
            // concatenated as True or False, which MySQL reads as its TRUE and FALSE keywords.
            var sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "ProductGroep(";
            sqlInsert = sqlInsert + "AdviesSoortNummer, ArtikelNummer, ProductGroepActief, ProductGroepCode, ProductGroepComputer, ProductGroepDatum, ProductGroepDeclarabel, ProductGroepGebruiker, ProductGroepNummer, ProductGroepOmschrijving, ProductGroepKleur, ProductGroepLastChangeDate, ProductGroepToonDefaultFacturen) values (";
            sqlInsert = sqlInsert + pubAdviesSoortNummer + ", \"" + SqlTekst(pubArtikelNummer) + "\", " + pubProductGroepActief + ", \"" + SqlTekst(pubProductGroepCode) + "\", \"" + SqlTekst(pubProductGroepComputer) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubProductGroepDatum, true) + ", " + pubProductGroepDeclarabel + ", \"" + SqlTekst(pubProductGroepGebruiker) + "\", " + pubProductGroepNummer + ", \"" + SqlTekst(pubProductGroepOmschrijving) + "\", " + pubProductGroepKleur + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubProductGroepLastChangeDate, true) + ", " + pubProductGroepToonDefaultFacturen + ") ";
            sqlInsert = sqlInsert + " on duplicate key update ";
            sqlInsert = sqlInsert + "AdviesSoortNummer =  " + pubAdviesSoortNummer + ", ArtikelNummer =  \"" + SqlTekst(pubArtikelNummer) + "\", ProductGroepActief =  " + pubProductGroepActief + ", ProductGroepCode =  \"" + SqlTekst(pubProductGroepCode) + "\", ProductGroepComputer =  \"" + SqlTekst(pubProductGroepComputer) + "\", ProductGroepDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubProductGroepDatum, true) + ", ProductGroepDeclarabel =  " + pubProductGroepDeclarabel + ", ProductGroepGebruiker =  \"" + SqlTekst(pubProductGroepGebruiker) + "\", ProductGroepNummer =  " + pubProductGroepNummer + ", ProductGroepOmschrijving =  \"" + SqlTekst(pubProductGroepOmschrijving) + "\", ProductGroepKleur =  " + pubProductGroepKleur + ", ProductGroepLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubProductGroepLastChangeDate, true) + ", ProductGroepToonDefaultFacturen =  " + pubProductGroepToonDefaultFacturen;

            try
            {
                // Any failure here returns false. Staff see the full statement, while other users
                // get a general message.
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
                    ScriptaMessageBoxNew.Show("Waarschuw Fabrikam Beheer, bewaren niet gelukt (onjuiste sql instructie)");
                }

                return false;
            }

            // Clears the shared cache and reloads it so that later LaadData calls in any instance
            // see the saved row.
            _dtProductGroep = new DataTable();
            await pubdtProductGroep(true);
            return true;
        }
        static DataTable _dtProductGroep = new DataTable();
        /// <summary>
        /// Returns the active rows, cached per instance rather than statically, and rebuilt only
        /// when empty or when a refresh is asked for. The cache is built from the shared full
        /// table, so it reflects whatever that cache held at the time.
        /// </summary>
        public async System.Threading.Tasks.Task<DataTable> dtProductGroepActief(bool RefreshDataTable = false)
        {
            if (_dtProductGroepActief.Columns.Count == 0 || RefreshDataTable)
            {
                var drProductGroep = (await pubdtProductGroep()).Select("ProductGroepActief = true");
                if (drProductGroep.GetUpperBound(0) > -1)
                {
                    // Guarded because CopyToDataTable throws on an empty row set.
                    _dtProductGroepActief = drProductGroep.CopyToDataTable();
                }
                else
                {
                    // When no row is active, the full table is cached and returned in place of an
                    // empty result.
                    var dt = await pubdtProductGroep();
                    _dtProductGroepActief = dt;
                }
            }

            return _dtProductGroepActief;
        }
        DataTable _dtProductGroepActief = new DataTable();
        DataTable pubdtFormulierVelden = new DataTable();
        private static void CheckdtProductGroep(DataTable dtProductGroep)
        {
        }
        /// <summary>
        /// Fills in values that a new or incomplete record lacks, then delegates the length check
        /// and upsert to SaveDataGenerated.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SaveData()
        {
            // Any number below 1 counts as a new record and gets a number through the SysteemTabel
            // call, which is given the branch and the name ProductGroepNummer. This replaces the
            // -1 marker that LaadDataGenerated treats as unset.
            if (pubProductGroepNummer < 1)
            {
                pubProductGroepNummer = await SysteemTabel.HaalSysteemTabelIntOpNaamAsync(ScriptaUtil.Program.Vestiging, "ProductGroepNummer", 1);
            }

            // User and machine are filled only when blank, so a loaded record keeps the values it
            // was first saved with.
            if (pubProductGroepGebruiker == "")
            {
                pubProductGroepGebruiker = ScriptaUtil.Program.Gebruiker;
            }

            if (pubProductGroepComputer == "")
            {
                pubProductGroepComputer = Environment.MachineName;
            }

            return await SaveDataGenerated();
        }
        public async System.Threading.Tasks.Task<bool> SaveDataFromForm(ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }
        public async System.Threading.Tasks.Task<bool> LaadDataToForm(ScriptaForm frmLaad, int IntPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, IntPrimaryKey);
        }
        public async System.Threading.Tasks.Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }
        private async System.Threading.Tasks.Task<bool> LaadDataToFormSync(ScriptaForm Formulier)
        {
            return await LaadDataToFormSync(this, Formulier);
        }
        /// <summary>
        /// Loads the given object's data and writes it to the form. The form-field definitions are
        /// cached in this instance's field, so they are fetched only on the first call. The result
        /// of LaadDataGenerated is ignored, and the form gets whatever values the object holds
        /// either way.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> LaadDataToFormSync(ProductGroep ProductGroepDossier, ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }

            await ProductGroepDossier.LaadDataGenerated();
            return DataLayersUtil.WritePropertiesToForm(Formulier, dtFormulierVelden, ProductGroepDossier);
        }
    }
}
