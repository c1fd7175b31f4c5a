/*
 * Writes one row to the branch's registrant log table from the public fields, which the caller
 * fills before calling BewaarLogEntry. Text values pass through SqlTekst; the event and note first
 * have their quotes turned into backticks. BewaarLogEntry returns false when the insert throws and
 * true otherwise. After a successful insert, the shared user-alert table is loaded if it has not
 * been loaded yet.
 */
namespace BelvoBex.Torroro20
{
    using ScriptaUtil;
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    internal class Torroro20BewaarRegistrantenLogboek
    {
        public int pubRegistrant;

        public async Task<bool> BewaarLogEntry()
        {
            // The empty-event warning appears only when ScriptaMedewerker is set, and it does not
            // stop the insert.
            if ((this.pubGebeurtenis == "") && BelvoBex.Program.ScriptaMedewerker)
            {
                ScriptaMessageBoxNew.Show("Gebeurtenis nog niet ingevuld", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
            }
            // The table name is MA plus VestigingString plus TorroroRegistrantenLogboek. For
            // example, a note O'Brien becomes O`Brien. The event and note values are written with
            // a space right after their opening quote.
            string sql = "Insert into MA" + BelvoBex.Program.VestigingString + "TorroroRegistrantenLogboek (TorroroLogRegistrant, TorroroLogDatum, TorroroLogEvent, TorroroLogAantekening, TorroroLogGebruiker, TorroroLogComputer, TorroroLogOrder, TorroroLogFactuur, TorroroLogGebeurtenis ) values ( " + this.pubRegistrant.ToString() + ", " + ScriptaMySql.MaakMySqlDatumTijd(this.pubDatum, true) + ", ' " + SqlTekst(this.pubEvent.Replace("\"", "`").Replace("'", "`")) + "', ' " + SqlTekst(this.pubAantekening.Replace("\"", "`").Replace("'", "`")) + "', '" + SqlTekst(ScriptaUtil.Program.Gebruiker) + "', '" + SqlTekst(System.Environment.MachineName) + "', '" + SqlTekst(this.pubOrder) + "', '" + SqlTekst(this.pubFactuurNummer) + "', '" + SqlTekst(this.pubGebeurtenis) + "')";
            try
            {
                await ScriptaMySql.RunSQLAsync(sql, "", true, false, "Aanroepende functie niet ingesteld");
            }
            catch
            {
                return false;
            }
            // Zero columns means the alert table was never loaded. Once it is loaded, it is not
            // refreshed here, even if it has no rows.
            if (Torroro20UserAlerts.dtTorroroLogboekUserAlerts.Columns.Count == 0)
            {
                Torroro20UserAlerts.dtTorroroLogboekUserAlerts = ScriptaMySql.dtAlgemeen("Select * from MA" + BelvoBex.Program.VestigingString + "TorroroLogboekUserAlerts where TorroroUserAlertsActief = true", "", "", true);
            }
            return true;
        }

        /// <summary>
        /// Null gives an empty string. Otherwise backslashes and single quotes are doubled, so
        /// a\b'c becomes a\\b''c.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            if (waarde == null)
            {
                return "";
            }
            return waarde.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Defaults apply when the caller leaves a field unset: invoice nvt, order -1, event "niet
        /// gedefinieerd", and the moment the object was created.
        /// </summary>
        public string pubFactuurNummer = "nvt";
        public string pubEvent = "";
        public string pubAantekening = "";
        public string pubOrder = "-1";
        public string pubGebeurtenis = "niet gedefinieerd";
        public DateTime pubDatum = DateTime.Now;
    }
}
