using System;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// MySQL-toegang van de hele applicatie. Een lege connectstring betekent Program.ConnectString.
    /// De async varianten wachten nooit op de UI-context (ConfigureAwait(false)), zodat een aanroeper
    /// die op .Result blokkeert niet vastloopt.
    /// </summary>
    public static class ScriptaMySql
    {
        static readonly CultureInfo Nederlands = new CultureInfo("nl-NL");

        static readonly string[] DatumFormaten =
        {
            "dd-MM-yyyy", "d-M-yyyy", "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd", "yyyy/MM/dd", "dd-MM-yy", "d-M-yy", "ddMMyyyy"
        };

        static readonly string[] DatumTijdFormaten =
        {
            "dd-MM-yyyy HH:mm:ss", "d-M-yyyy H:mm:ss", "dd-MM-yyyy HH:mm", "d-M-yyyy H:mm",
            "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd HH:mm",
            "yyyy-MM-ddTHH:mm:ss"
        };

        // ************************************************************
        // Datums
        // ************************************************************

        /// <summary>
        /// Datum als MySQL-datum. MetQuotes (standaard) geeft '2024-01-31' om direct in SQL te plakken,
        /// een lege datum (DateTime.MinValue) wordt dan null. Zonder quotes: 2024-01-31 of "".
        /// </summary>
        public static string MaakMySqlDatum(DateTime Datum, bool MetQuotes = true)
        {
            if (IsLegeDatum(Datum))
            {
                return MetQuotes ? "null" : "";
            }
            string Waarde = Datum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return MetQuotes ? "'" + Waarde + "'" : Waarde;
        }

        /// <summary>
        /// Datum uit een (invoer)tekst zoals 31-01-2024 als '2024-01-31'; leeg of ongeldig wordt null.
        /// </summary>
        public static string MaakMySqlDatum(string Datum)
        {
            return MaakMySqlDatum(MaakDatumVanString(Datum), true);
        }

        /// <summary>
        /// Datum en tijd als MySQL-datetime. MetQuotes (standaard) geeft '2024-01-31 13:45:00',
        /// een lege datum wordt dan null. Zonder quotes: 2024-01-31 13:45:00 of "".
        /// </summary>
        public static string MaakMySqlDatumTijd(DateTime DatumTijd, bool MetQuotes = true)
        {
            if (IsLegeDatum(DatumTijd))
            {
                return MetQuotes ? "null" : "";
            }
            string Waarde = DatumTijd.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return MetQuotes ? "'" + Waarde + "'" : Waarde;
        }

        /// <summary>
        /// Datum/tijd uit een tekst als '2024-01-31 13:45:00'; leeg of ongeldig wordt null.
        /// </summary>
        public static string MaakMySqlDatumTijd(string DatumTijd)
        {
            return MaakMySqlDatumTijd(MaakDatumVanString(DatumTijd), true);
        }

        /// <summary>
        /// Leest een datum (met of zonder tijd) uit een tekst: 31-01-2024, 31-01-2024 13:45:00,
        /// 2024-01-31 of de Nederlandse notatie. Leeg, 00-00-0000 of ongeldig geeft DateTime.MinValue.
        /// </summary>
        public static DateTime MaakDatumVanString(string Datum)
        {
            if (Datum == null)
            {
                return DateTime.MinValue;
            }
            string Tekst = Datum.Trim();
            if (Tekst == "" || Tekst.StartsWith("00-00-0000") || Tekst.StartsWith("0000-00-00"))
            {
                return DateTime.MinValue;
            }
            DateTime Resultaat;
            if (DateTime.TryParseExact(Tekst, DatumTijdFormaten, CultureInfo.InvariantCulture, DateTimeStyles.None, out Resultaat))
            {
                return Resultaat;
            }
            if (DateTime.TryParseExact(Tekst, DatumFormaten, CultureInfo.InvariantCulture, DateTimeStyles.None, out Resultaat))
            {
                return Resultaat;
            }
            // Een datum die een formulier zelf met ToShortDateString schreef (cultuur van de computer).
            if (DateTime.TryParse(Tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out Resultaat))
            {
                return Resultaat;
            }
            if (DateTime.TryParse(Tekst, Nederlands, DateTimeStyles.None, out Resultaat))
            {
                return Resultaat;
            }
            return DateTime.MinValue;
        }

        static bool IsLegeDatum(DateTime Datum)
        {
            return Datum.Year < 1000;
        }

        // ************************************************************
        // Select
        // ************************************************************

        /// <summary>
        /// Voert een select uit en geeft de regels terug (nooit null). Bij een fout wordt de melding
        /// getoond, tenzij UseForgivingMode; dan komt er stil een lege tabel terug.
        /// </summary>
        public static DataTable dtAlgemeen(string sql, string ConnectString = "", string TabelNaam = "", bool UseForgivingMode = false)
        {
            DataTable dtTerug = new DataTable(TabelNaam ?? "");
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString(ConnectString)))
                using (MySqlDataAdapter Adapter = new MySqlDataAdapter(sql, Verbinding))
                {
                    Adapter.Fill(dtTerug);
                }
            }
            catch (Exception ex)
            {
                if (!UseForgivingMode)
                {
                    ToonFout("dtAlgemeen", ex, sql);
                }
                return new DataTable(TabelNaam ?? "");
            }
            return dtTerug;
        }

        /// <summary>
        /// Async select, zie dtAlgemeen.
        /// </summary>
        public static async Task<DataTable> dtAlgemeenAsync(string sql, string ConnectString = "", string TabelNaam = "", bool UseForgivingMode = false)
        {
            DataTable dtTerug = new DataTable(TabelNaam ?? "");
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString(ConnectString)))
                using (MySqlDataAdapter Adapter = new MySqlDataAdapter(sql, Verbinding))
                {
                    await Adapter.FillAsync(dtTerug).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (!UseForgivingMode)
                {
                    ToonFout("dtAlgemeenAsync", ex, sql);
                }
                return new DataTable(TabelNaam ?? "");
            }
            return dtTerug;
        }

        /// <summary>
        /// Select met MySqlParameters (@naam in de SQL) op de standaard connectstring.
        /// Bij een fout: melding als ToonFoutmelding, lege tabel terug.
        /// </summary>
        public static async Task<DataTable> dtParameterAsync(string sql, bool ToonFoutmelding, params MySqlParameter[] Parameters)
        {
            DataTable dtTerug = new DataTable();
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString("")))
                using (MySqlCommand Opdracht = new MySqlCommand(sql, Verbinding))
                using (MySqlDataAdapter Adapter = new MySqlDataAdapter(Opdracht))
                {
                    Opdracht.Parameters.AddRange(Parameters ?? new MySqlParameter[0]);
                    await Adapter.FillAsync(dtTerug).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (ToonFoutmelding)
                {
                    ToonFout("dtParameterAsync", ex, sql);
                }
                return new DataTable();
            }
            return dtTerug;
        }

        // ************************************************************
        // Insert / update / delete
        // ************************************************************

        /// <summary>
        /// Voert een opdracht synchroon uit en geeft het aantal geraakte regels, -1 bij een fout
        /// (de fout wordt getoond als ToonFoutmelding).
        /// </summary>
        public static int RunSQL(string sql, string ConnectString = "", bool ToonFoutmelding = true)
        {
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString(ConnectString)))
                using (MySqlCommand Opdracht = new MySqlCommand(sql, Verbinding))
                {
                    Verbinding.Open();
                    return Opdracht.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                if (ToonFoutmelding)
                {
                    ToonFout("RunSQL", ex, sql);
                }
                return -1;
            }
        }

        /// <summary>
        /// Voert een opdracht async uit en geeft het aantal geraakte regels. LogSQL legt de opdracht
        /// vast in het SQL-log (MAccLogSQL) met de aanroepende functie. Bij een fout wordt die getoond
        /// (als ToonFoutmelding) en daarna doorgegeven aan de aanroeper.
        /// </summary>
        public static async Task<int> RunSQLAsync(string sql, string ConnectString = "", bool ToonFoutmelding = true, bool LogSQL = true, string AanroependeFunctie = "")
        {
            int Aantal;
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString(ConnectString)))
                using (MySqlCommand Opdracht = new MySqlCommand(sql, Verbinding))
                {
                    await Verbinding.OpenAsync().ConfigureAwait(false);
                    Aantal = await Opdracht.ExecuteNonQueryAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (ToonFoutmelding)
                {
                    ToonFout(AanroependeFunctie == "" ? "RunSQLAsync" : AanroependeFunctie, ex, sql);
                }
                throw;
            }

            if (LogSQL)
            {
                await SchrijfLogSQL(sql, AanroependeFunctie).ConfigureAwait(false);
            }
            return Aantal;
        }

        /// <summary>
        /// Voert een insert (of andere opdracht) uit en geeft LAST_INSERT_ID() terug
        /// (0 als er geen autonummer is gemaakt, -1 bij een fout; de fout wordt getoond).
        /// </summary>
        public static async Task<int> RunSQLAutonummer(string sql)
        {
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString("")))
                using (MySqlCommand Opdracht = new MySqlCommand(sql, Verbinding))
                {
                    await Verbinding.OpenAsync().ConfigureAwait(false);
                    await Opdracht.ExecuteNonQueryAsync().ConfigureAwait(false);
                    return Convert.ToInt32(Opdracht.LastInsertedId);
                }
            }
            catch (Exception ex)
            {
                ToonFout("RunSQLAutonummer", ex, sql);
                return -1;
            }
        }

        /// <summary>
        /// Opdracht met MySqlParameters (@naam in de SQL) op de standaard connectstring; geeft het aantal
        /// geraakte regels, -1 bij een fout (getoond als ToonFoutmelding).
        /// </summary>
        public static async Task<int> RunSQLParameterAsync(string sql, bool ToonFoutmelding, params MySqlParameter[] Parameters)
        {
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString("")))
                using (MySqlCommand Opdracht = new MySqlCommand(sql, Verbinding))
                {
                    Opdracht.Parameters.AddRange(Parameters ?? new MySqlParameter[0]);
                    await Verbinding.OpenAsync().ConfigureAwait(false);
                    return await Opdracht.ExecuteNonQueryAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (ToonFoutmelding)
                {
                    ToonFout("RunSQLParameterAsync", ex, sql);
                }
                return -1;
            }
        }

        /// <summary>
        /// Voert de opdrachten na elkaar uit in één transactie op de standaard connectstring: alle of
        /// geen. Bij een fout wordt alles teruggedraaid, de fout getoond en false teruggegeven.
        /// </summary>
        public static async Task<bool> RunSQLTransactieAsync(System.Collections.Generic.List<string> Opdrachten)
        {
            string sql = "";
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(BepaalConnectString("")))
                {
                    await Verbinding.OpenAsync().ConfigureAwait(false);
                    using (MySqlTransaction Transactie = Verbinding.BeginTransaction())
                    {
                        foreach (string Opdracht in Opdrachten)
                        {
                            sql = Opdracht;
                            using (MySqlCommand Commando = new MySqlCommand(sql, Verbinding, Transactie))
                            {
                                await Commando.ExecuteNonQueryAsync().ConfigureAwait(false);
                            }
                        }
                        Transactie.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                ToonFout("RunSQLTransactieAsync", ex, sql);
                return false;
            }
            return true;
        }

        // ************************************************************
        // Hulpfuncties
        // ************************************************************

        internal static string BepaalConnectString(string ConnectString)
        {
            if (!string.IsNullOrEmpty(ConnectString))
            {
                return ConnectString;
            }
            if (string.IsNullOrEmpty(Program.ConnectString))
            {
                throw new InvalidOperationException("Geen connectstring ingesteld (ScriptaUtil.Program.ConnectString is leeg)");
            }
            return Program.ConnectString;
        }

        /// <summary>
        /// Legt een uitgevoerde opdracht vast in MAccLogSQL; een fout daarbij wordt niet getoond.
        /// </summary>
        static async Task SchrijfLogSQL(string sql, string AanroependeFunctie)
        {
            string Omgeving = "";
            if (Program.EnvironmentVeldinLogSQL)
            {
                Omgeving = Environment.MachineName + ", " + Environment.UserName + ", " + Environment.OSVersion + ", versie " + Program.VersieNummer;
            }
            await RunSQLParameterAsync("Insert into MAccLogSQL (LogSQLDatum, LogSQLInstructie, LogSQLFunctie, LogSQLGebruiker, LogSQLVestiging, LogSQLComputer, LogSQLEnvironment) values (@Datum, @Instructie, @Functie, @Gebruiker, @Vestiging, @Computer, @Omgeving)",
                false,
                new MySqlParameter("@Datum", DateTime.Now),
                new MySqlParameter("@Instructie", sql),
                new MySqlParameter("@Functie", AanroependeFunctie ?? ""),
                new MySqlParameter("@Gebruiker", Program.LogSQLBevatGebruiker ? (Program.Gebruiker ?? "") : ""),
                new MySqlParameter("@Vestiging", Program.LogSQLBevatVestiging ? (Program.VestigingString ?? "") : ""),
                new MySqlParameter("@Computer", Environment.MachineName),
                new MySqlParameter("@Omgeving", Omgeving)).ConfigureAwait(false);
        }

        /// <summary>
        /// Toont een databasefout; Scripta-medewerkers zien ook de SQL. Vanaf een andere thread wordt de
        /// melding zonder te wachten naar de UI-thread gestuurd.
        /// </summary>
        internal static void ToonFout(string Bron, Exception ex, string sql)
        {
            string Tekst = "Fout bij database opdracht (" + Bron + "):\r\n" + ex.Message;
            if (Program.ScriptaMedewerker)
            {
                Tekst += "\r\n\r\n" + sql;
            }
            ToonMelding(Tekst, "Database");
        }

        internal static void ToonMelding(string Tekst, string Titel)
        {
            Form Hoofdformulier = null;
            try
            {
                if (Application.OpenForms.Count > 0)
                {
                    Hoofdformulier = Application.OpenForms[0];
                }
            }
            catch
            {
            }

            if (Hoofdformulier != null && Hoofdformulier.InvokeRequired)
            {
                Hoofdformulier.BeginInvoke(new Action(() => ScriptaMessageBoxNew.Show(Tekst, Titel, MessageBoxButtons.OK, MessageBoxIcon.Error, false, "", "ScriptaUtil")));
            }
            else
            {
                ScriptaMessageBoxNew.Show(Tekst, Titel, MessageBoxButtons.OK, MessageBoxIcon.Error, false, "", "ScriptaUtil");
            }
        }
    }
}
