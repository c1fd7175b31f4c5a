/*
 * Loads, edits and saves rows of a per-branch administrations table in MySQL, one row per code,
 * through an object whose properties mirror the columns. A static DataTable caches the whole table
 * for all instances. Loading picks the row for pubAVAdmCode from that cache, and each column is
 * copied into a property by LaadDataRegels. Form methods first read the form-field definitions for
 * the given form; DataLayersUtil then moves values between the form controls and the properties.
 * Saving fills empty log fields, checks varchar lengths against a cached DESCRIBE of the table,
 * runs one insert-or-update statement and then reloads the static cache.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System;
using System.Threading.Tasks;
using ScriptaUtil;
using ScriptaUtil.DataLayer;

namespace BelvoBex.DataLayer.TorroroAVAdministraties
{
    /// <summary>
    /// Holds one row of the table as properties, each backed by a prv field whose initializer gives
    /// the value a new object starts with, for example active and empty strings.
    /// </summary>
    public class TorroroAVAdministraties
    {
        #region defines
        /// <summary>
        /// Set to true for a record being created, so that loading with an empty code shows no
        /// message to staff users.
        /// </summary>
        public bool pubNewTorroroAVAdministraties = false;

        private bool prvAVAdmActief = true;
        private string prvAVAdmCode = "";
        private bool prvAVAdmDefault;
        private int prvAVAdmJaar;
        private System.DateTime prvAVAdmLastChangeDate;
        private string prvAVAdmLogAantekening = "";
        private string prvAVAdmLogComputer = "";
        private System.DateTime prvAVAdmLogDatum;
        private string prvAVAdmLogGebruiker = "";
        private string prvAVAdmLogProgramVersion = "";
        private string prvAVAdmOmschrijving = "";
        private string prvAVAdmVerzamel = "";
        private string prvAVAdmTransactID = "";
        #endregion
        #region formulier velden
        /// <summary>
        /// Form-field definitions last fetched by a save or by LaadDataToFormSync;
        /// SaveDataGenerated reads it to choose which fields to length-check.
        /// </summary>
        DataTable dtFormulierVelden = new DataTable();
        /// <summary>
        /// Filters the shared form-field table to rows for this form and this table.
        /// CopyToDataTable throws when no row matches, so a form without definitions reaches the
        /// catch, shows a message and returns null instead of an empty table.
        /// </summary>
        public static async Task<DataTable> FormulierVelden(ScriptaForm Formulier)
        {
            try
            {
                return (await Formulieren.dtFormulierVeldenAsync()).Select("FormVeldFormulier = '" + Formulier.Name + "'  and  FormVeldTabel = 'TorroroAVAdministraties'").CopyToDataTable();
            }
            catch
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Catch, waarschijnlijk geen formuliervelden gedefinieerd voor " + Formulier.Name + ", waarschuw Voorbeeldbedrijf");
                return null;
            }
        }
        #endregion
        #region props
        public bool pubAVAdmActief
        {
            get { return prvAVAdmActief; }
            set { prvAVAdmActief = value; }
        }
        public bool pubSQLAVAdmActief { get; set; }
        public string pubAVAdmCode
        {
            get { return prvAVAdmCode; }
            set { prvAVAdmCode = value; }
        }
        public string pubSQLAVAdmCode { get; set; }
        public bool pubAVAdmDefault
        {
            get { return prvAVAdmDefault; }
            set { prvAVAdmDefault = value; }
        }
        public bool pubSQLAVAdmDefault { get; set; }
        public int pubAVAdmJaar
        {
            get { return prvAVAdmJaar; }
            set { prvAVAdmJaar = value; }
        }
        public int pubSQLAVAdmJaar { get; set; }
        public int pubSQLMinAVAdmJaar { get; set; }
        public int pubSQLMaxAVAdmJaar { get; set; }
        public System.DateTime pubAVAdmLastChangeDate
        {
            get { return prvAVAdmLastChangeDate; }
            set { prvAVAdmLastChangeDate = value; }
        }
        public System.DateTime pubSQLAVAdmLastChangeDate { get; set; }
        public System.DateTime pubSQLMinAVAdmLastChangeDate { get; set; }
        public System.DateTime pubSQLMaxAVAdmLastChangeDate { get; set; }
        public string pubAVAdmLogAantekening
        {
            get { return prvAVAdmLogAantekening; }
            set { prvAVAdmLogAantekening = value; }
        }
        public string pubSQLAVAdmLogAantekening { get; set; }
        public string pubAVAdmLogComputer
        {
            get { return prvAVAdmLogComputer; }
            set { prvAVAdmLogComputer = value; }
        }
        public string pubSQLAVAdmLogComputer { get; set; }
        public System.DateTime pubAVAdmLogDatum
        {
            get { return prvAVAdmLogDatum; }
            set { prvAVAdmLogDatum = value; }
        }
        public System.DateTime pubSQLAVAdmLogDatum { get; set; }
        public System.DateTime pubSQLMinAVAdmLogDatum { get; set; }
        public System.DateTime pubSQLMaxAVAdmLogDatum { get; set; }
        public string pubAVAdmLogGebruiker
        {
            get { return prvAVAdmLogGebruiker; }
            set { prvAVAdmLogGebruiker = value; }
        }
        public string pubSQLAVAdmLogGebruiker { get; set; }
        public string pubAVAdmLogProgramVersion
        {
            get { return prvAVAdmLogProgramVersion; }
            set { prvAVAdmLogProgramVersion = value; }
        }
        public string pubSQLAVAdmLogProgramVersion { get; set; }
        public string pubAVAdmOmschrijving
        {
            get { return prvAVAdmOmschrijving; }
            set { prvAVAdmOmschrijving = value; }
        }
        public string pubSQLAVAdmOmschrijving { get; set; }
        public string pubAVAdmVerzamel
        {
            get { return prvAVAdmVerzamel; }
            set { prvAVAdmVerzamel = value; }
        }
        public string pubSQLAVAdmVerzamel { get; set; }
        public string pubAVAdmTransactID
        {
            get { return prvAVAdmTransactID; }
            set { prvAVAdmTransactID = value; }
        }
        public string pubSQLAVAdmTransactID { get; set; }
        #endregion
        #region new
        /// <summary>
        /// Static, so every instance shares one cached copy of the whole table; an empty column set
        /// means it was never filled or was cleared after a save.
        /// </summary>
        static DataTable _dtTorroroAVAdministraties = new DataTable();
        /// <summary>
        /// Queries the table again only when the cache has no columns or a refresh is asked for;
        /// otherwise it returns the cached table. Rows come back ordered by code.
        /// </summary>
        public static async Task<DataTable> pubdtTorroroAVAdministraties(bool RefreshDataTable = false)
        {
            if (_dtTorroroAVAdministraties.Columns.Count == 0 || RefreshDataTable)
            {
                _dtTorroroAVAdministraties = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroAVAdministraties order by AVAdmCode", "", "Terug", false);
                CheckdtTorroroAVAdministraties(_dtTorroroAVAdministraties);
            }
            return _dtTorroroAVAdministraties;
        }

        /// <summary>
        /// Finds the row for pubAVAdmCode and copies it into the properties. It returns false
        /// without touching the properties when the code is empty or no row matches.
        /// </summary>
        async Task<bool> LaadDataGenerated()
        {
            await Task.Delay(1);
            if (pubAVAdmCode == "")
            {
                // Staff users are told the key is missing, except while a new record is being
                // made, where an empty code is expected.
                if (ScriptaUtil.Program.ScriptaMedewerker && !pubNewTorroroAVAdministraties)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("pubAVAdmCode is niet gezet, data niet geladen");
                }
                return false;
            }

            // Quotes are doubled for the DataTable filter expression, so a code O'Neil becomes
            // AVAdmCode = 'O''Neil'.
            string SelectString = "AVAdmCode = '" + pubAVAdmCode.Replace("'", "''") + "'";
            // Passing true forces a fresh read from the database, so a load always sees rows saved
            // by other instances or other users.
            System.Data.DataRow[] _dr = ((await pubdtTorroroAVAdministraties(true)).Select(SelectString));
            DataTable dtStamgegeven = new DataTable();

            if (_dr.GetUpperBound(0) != -1)
            {
                dtStamgegeven = _dr.CopyToDataTable();
            }

            if (dtStamgegeven.Rows.Count == 0)
            {
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Geen gegevens aangetroffen voor AVAdmCode " + pubAVAdmCode);
                }
                return false;
            }
            LaadDataRegels(dtStamgegeven);
            return true;
        }

        /// <summary>
        /// Each column sits in its own try block, so a missing column or a value that won't convert
        /// leaves only that property unchanged while the rest still load. Only the first row is
        /// read.
        /// </summary>
        void LaadDataRegels(DataTable pubdtTorroroAVAdministraties)
        {
            try
            {
                {
                    // Reset first, so a value that can't be converted leaves the flag false rather
                    // than keeping the earlier record's value.
                    pubAVAdmActief = false;
                    try { pubAVAdmActief = Convert.ToBoolean(pubdtTorroroAVAdministraties.Rows[0]["AVAdmActief"]); } catch { }
                }
            }
            catch { }
            try { pubAVAdmCode = pubdtTorroroAVAdministraties.Rows[0]["AVAdmCode"].ToString(); } catch { }
            try
            {
                {
                    pubAVAdmDefault = false;
                    try { pubAVAdmDefault = Convert.ToBoolean(pubdtTorroroAVAdministraties.Rows[0]["AVAdmDefault"]); } catch { }
                }
            }
            catch { }
            try { pubAVAdmJaar = pubdtTorroroAVAdministraties.Rows[0]["AVAdmJaar"].ToString().ScriptaConvertToInt32(); } catch { }
            try
            {
                // An empty or NULL date is stored as DateTime's default value. SaveData treats
                // that default as "not set" for the log date.
                if (pubdtTorroroAVAdministraties.Rows[0]["AVAdmLastChangeDate"].ToString() != "")
                {
                    try { pubAVAdmLastChangeDate = Convert.ToDateTime(pubdtTorroroAVAdministraties.Rows[0]["AVAdmLastChangeDate"]); }
                    catch { }
                }
                else
                {
                    pubAVAdmLastChangeDate = new DateTime();
                }
            }
            catch { }

            try { pubAVAdmLogAantekening = pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogAantekening"].ToString(); } catch { }
            try { pubAVAdmLogComputer = pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogComputer"].ToString(); } catch { }
            try
            {
                if (pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogDatum"].ToString() != "")
                {
                    try { pubAVAdmLogDatum = Convert.ToDateTime(pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogDatum"]); }
                    catch { }
                }
                else
                {
                    pubAVAdmLogDatum = new DateTime();
                }
            }
            catch { }

            try { pubAVAdmLogGebruiker = pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogGebruiker"].ToString(); } catch { }
            try { pubAVAdmLogProgramVersion = pubdtTorroroAVAdministraties.Rows[0]["AVAdmLogProgramVersion"].ToString(); } catch { }
            try { pubAVAdmOmschrijving = pubdtTorroroAVAdministraties.Rows[0]["AVAdmOmschrijving"].ToString(); } catch { }
            try { pubAVAdmVerzamel = pubdtTorroroAVAdministraties.Rows[0]["AVAdmVerzamel"].ToString(); } catch { }
            try { pubAVAdmTransactID = pubdtTorroroAVAdministraties.Rows[0]["AVAdmTransactID"].ToString(); } catch { }
        }

        /// <summary>
        /// Makes RegelNummer the key, loads that row, and writes the properties into the form's
        /// controls according to the form-field definitions.
        /// </summary>
        async Task<bool> LaadDataToFormGenerated(ScriptaUtil.ScriptaForm Formulier, string RegelNummer)
        {
            pubAVAdmCode = RegelNummer;

            try
            {
                await LaadData();
            }
            catch (Exception ex)
            {
                // Only staff or debug sessions get the message and a false result; for other users
                // the method goes on to the form fields.
                if (ScriptaUtil.Program.ScriptaMedewerker || Program.ShowDebugMessages)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Voorbeeldbedrijf mededeling:" + Environment.NewLine + ex.Message);
                    return false;
                }
            }

            DataTable _dtFormulierVelden = await FormulierVelden(Formulier);

            if (_dtFormulierVelden == null || _dtFormulierVelden.Rows.Count == 0)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Geen formuliervelden gedefinieerd voor " + Formulier.Name + " in TorroroAVAdministraties, waarschuw Voorbeeldbedrijf");
                return false;
            }

            return DataLayersUtil.WritePropertiesToForm((Formulier as Form), _dtFormulierVelden, this);
        }
        /// <summary>
        /// Returns the full table straight from the database, without the ordering and without
        /// using or updating the static cache.
        /// </summary>
        public async Task<DataTable> DataLayerDataTable()
        {
            return await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "TorroroAVAdministraties", "", "Terug", false);
        }

        /// <summary>
        /// Copies the form's control values into the properties, saves, then writes the properties
        /// back to the form. That last step lets the form show values SaveData filled in, such as
        /// the log user, computer and date.
        /// </summary>
        async Task<bool> SaveDataFromFormGenerated(ScriptaUtil.ScriptaForm frmFormulier)
        {
            dtFormulierVelden = await FormulierVelden(frmFormulier);

            if (dtFormulierVelden == null)
            {
                return false;
            }

            // A false result from reading the controls stops the save before any database work.
            if (!DataLayersUtil.LoadPropertiesFromForm((frmFormulier as Form), dtFormulierVelden, this))
            {
                return false;
            }

            if (pubAVAdmCode == "")
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("ID is leeg, dat kan niet bij een string-key, corrigeer dit");
                ScriptaUtil.ScriptaMessageBoxNew.Show("Zet code stop!");
                return false;
            }

            // An exception during the save is caught, so the form is still refreshed and the
            // method reports false.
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
                DataLayersUtil.WritePropertiesToForm((frmFormulier as Form), dtFormulierVelden, this);
            }
            catch
            {
            }
            return BewarenGelukt;
        }

        /// <summary>
        /// Checks the length of each text field listed for this form against its MySQL column, then
        /// saves with one insert-or-update statement. When dtFormulierVelden is empty, for example
        /// when SaveData is called without a form, no length check runs.
        /// </summary>
        async Task<bool> SaveDataGenerated()
        {
            ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
            // The DESCRIBE result is cached in a static holder, so the column types are fetched
            // once and then reused.
            if (DescribeTables.dtDescribeTorroroAVAdministraties.Columns.Count == 0)
            {
                DescribeTables.dtDescribeTorroroAVAdministraties = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync("Describe " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroAVAdministraties", "", "Terug", false);
            }

            PropertyInfo[] pubProperties = this.GetType().GetProperties();

            for (int i = 0; i <= dtFormulierVelden.Rows.Count - 1; i++)
            {
                if (dtFormulierVelden.Rows[i]["FormVeldTabel"].ToString() == "TorroroAVAdministraties")
                {
                    // Finds the DESCRIBE row for the column that this form field maps to.
                    string srtSel = "Field = '" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString() + "'";
                    DataRow[] drDescribe = DescribeTables.dtDescribeTorroroAVAdministraties.Select(srtSel);
                    if (drDescribe.GetUpperBound(0) > -1)
                    {
                        int PropertyNummer = -1;
                        // The matching property is found by name: column AVAdmCode maps to
                        // property pubAVAdmCode.
                        for (int v = 0; v <= pubProperties.GetUpperBound(0); v++)
                        {
                            if (pubProperties[v].Name == "pub" + dtFormulierVelden.Rows[i]["FormVeldTabelVeld"].ToString())
                            {
                                PropertyNummer = v;
                                break;
                            }
                        }

                        string DescribeType = drDescribe[0]["Type"].ToString();
                        if (DescribeType.Contains("varchar"))
                        {
                            // For a type of varchar(50), ")" is at index 10, so Substring(8, 2)
                            // gives "50" as the maximum length.
                            int MaxLength = Convert.ToInt32(DescribeType.Substring(8, DescribeType.LastIndexOf(")") - 8));
                            string WaardeInhoud = pubProperties[PropertyNummer].GetValue(this).ToString();
                            if (WaardeInhoud.Length > MaxLength)
                            {
                                ScriptaUtil.ScriptaMessageBoxNew.Show("Ingevulde waarde " + WaardeInhoud + " is " + WaardeInhoud.Length + ", de maximaal toegestane lengte is " + MaxLength);
                                return false;
                            }
                        }
                    }
                }
            }
            // On a key that already exists, the on-duplicate-key clause turns the insert into an
            // update of every column. The bools are written as True or False, which MySQL reads as
            // boolean literals, and text values go through SqlTekst inside double quotes.
            string sqlInsert = "Insert into " + ScriptaUtil.Program.ApplicatiePrefix + ScriptaUtil.Program.VestigingString + "TorroroAVAdministraties(AVAdmActief, AVAdmCode, AVAdmDefault, AVAdmJaar, AVAdmLastChangeDate, AVAdmLogAantekening, AVAdmLogComputer, AVAdmLogDatum, AVAdmLogGebruiker, AVAdmLogProgramVersion, AVAdmOmschrijving, AVAdmVerzamel, AVAdmTransactID) values (" + pubAVAdmActief + ", \"" + SqlTekst(pubAVAdmCode) + "\", " + pubAVAdmDefault + ", " + pubAVAdmJaar + ", " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdmLastChangeDate, true) + ", \"" + SqlTekst(pubAVAdmLogAantekening) + "\", \"" + SqlTekst(pubAVAdmLogComputer) + "\", " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdmLogDatum, true) + ", \"" + SqlTekst(pubAVAdmLogGebruiker) + "\", \"" + SqlTekst(pubAVAdmLogProgramVersion) + "\", \"" + SqlTekst(pubAVAdmOmschrijving) + "\", \"" + SqlTekst(pubAVAdmVerzamel) + "\", \"" + SqlTekst(pubAVAdmTransactID) + "\")  on duplicate key update AVAdmActief =  " + pubAVAdmActief + ", AVAdmCode =  \"" + SqlTekst(pubAVAdmCode) + "\", AVAdmDefault =  " + pubAVAdmDefault + ", AVAdmJaar =  " + pubAVAdmJaar + ", AVAdmLastChangeDate =  " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdmLastChangeDate, true) + ", AVAdmLogAantekening =  \"" + SqlTekst(pubAVAdmLogAantekening) + "\", AVAdmLogComputer =  \"" + SqlTekst(pubAVAdmLogComputer) + "\", AVAdmLogDatum =  " + ScriptaMySql.MaakMySqlDatumTijd(pubAVAdmLogDatum, true) + ", AVAdmLogGebruiker =  \"" + SqlTekst(pubAVAdmLogGebruiker) + "\", AVAdmLogProgramVersion =  \"" + SqlTekst(pubAVAdmLogProgramVersion) + "\", AVAdmOmschrijving =  \"" + SqlTekst(pubAVAdmOmschrijving) + "\", AVAdmVerzamel =  \"" + SqlTekst(pubAVAdmVerzamel) + "\", AVAdmTransactID =  \"" + SqlTekst(pubAVAdmTransactID) + "\"";
            try
            {
                await ScriptaUtil.ScriptaMySql.RunSQLAsync(sqlInsert, "", true, true, "Aanroepende functie niet ingesteld");
            }
            catch
            {
                // Staff users see the full statement; other users see a general message. Either
                // way the save reports false and the cache is left as it was.
                if (ScriptaUtil.Program.ScriptaMedewerker)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Onjuiste SQL: " + sqlInsert);

                }
                else
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show("Waarschuw Voorbeeldbedrijf, bewaren niet gelukt (onjuiste sql instructie)");
                }
                return false;
            }
            // The cache is cleared and then filled again, so every instance sees the saved row on
            // its next read.
            _dtTorroroAVAdministraties = new DataTable();
            await pubdtTorroroAVAdministraties(true); //opnieuw ophalen van de data
                                                    //na refresh is het datatable weer gevuld
            return true;
        }

        /// <summary>
        /// Per-instance cache of active rows, built from the shared table.
        /// </summary>
        DataTable _dtTorroroAVAdministratiesActief = new DataTable();
        /// <summary>
        /// Filters the shared table to active rows and caches the result on this instance. When no
        /// row is active, the full table is cached instead of an empty one.
        /// </summary>
        public async Task<DataTable> dtTorroroAVAdministratiesActief(bool RefreshDataTable = false)
        {
            if (_dtTorroroAVAdministratiesActief.Columns.Count == 0 || RefreshDataTable)
            {
                System.Data.DataRow[] drActief = (await pubdtTorroroAVAdministraties()).Select("AVAdmActief = true");
                if (drActief.GetUpperBound(0) > -1)
                {
                    _dtTorroroAVAdministratiesActief = drActief.CopyToDataTable();
                }
                else
                {
                    _dtTorroroAVAdministratiesActief = await pubdtTorroroAVAdministraties();
                }
            }
            return _dtTorroroAVAdministratiesActief;
        }

        DataTable pubdtFormulierVelden = new DataTable();

        private static void CheckdtTorroroAVAdministraties(DataTable dtTorroroAVAdministraties)
        {
        }

        /// <summary>
        /// Doubles backslashes and turns double quotes into single quotes, so the value can sit
        /// inside the double-quoted SQL literals. For example, a"b\c becomes a'b\\c. Null becomes
        /// an empty string.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("\"", "'");
        }

        /// <summary>
        /// Refuses an empty key, then fills the log user, computer and date only where they are
        /// still empty or default. A value that was already set is kept as it is.
        /// </summary>
        public async Task<bool> SaveData()
        {
            if (pubAVAdmCode == "")
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Keyveld is niet gevuld, gegevens worden niet bewaard. Waarschuw Voorbeeldbedrijf");
                return false;
            }

            if (pubAVAdmLogGebruiker == "")
            {
                pubAVAdmLogGebruiker = ScriptaUtil.Program.Gebruiker;
            }
            if (pubAVAdmLogComputer == "")
            {
                pubAVAdmLogComputer = Environment.MachineName;
            }
            if (pubAVAdmLogDatum == new DateTime())
            {
                pubAVAdmLogDatum = System.DateTime.Now;
            }

            return await SaveDataGenerated();
        }
        public async Task<bool> SaveDataFromForm(ScriptaUtil.ScriptaForm frmSave)
        {
            return await SaveDataFromFormGenerated(frmSave);
        }

        public async Task<bool> LaadDataToForm(ScriptaUtil.ScriptaForm frmLaad, string strPrimaryKey)
        {
            return await LaadDataToFormGenerated(frmLaad, strPrimaryKey);
        }

        public async Task<bool> LaadData()
        {
            return await LaadDataGenerated();
        }



        /// <summary>
        /// Loads this instance's own record into the form.
        /// </summary>
        private async Task<bool> LaadDataToFormSync(ScriptaUtil.ScriptaForm Formulier)
        {
            return await LaadDataToFormSync(this, Formulier);
        }

        /// <summary>
        /// Loads the record for the given object's pubAVAdmCode into the form. The form-field
        /// definitions are cached on this instance and fetched only while that cache is empty.
        /// Whether the load succeeded is not checked, so the form always receives the object's
        /// current property values.
        /// </summary>
        public async Task<bool> LaadDataToFormSync(TorroroAVAdministraties TorroroAVAdministratiesDossier, ScriptaUtil.ScriptaForm Formulier)
        {
            if (dtFormulierVelden.Rows.Count == 0)
            {
                dtFormulierVelden = await FormulierVelden(Formulier);
            }
            await TorroroAVAdministratiesDossier.LaadDataGenerated();

            return DataLayersUtil.WritePropertiesToForm((Formulier as Form), dtFormulierVelden, TorroroAVAdministratiesDossier);
        }

        #endregion

    }

}
