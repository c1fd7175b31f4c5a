/*
 * Writes one row per call to the event table named by the application prefix, the branch string
 * and ScriptaEvents, on the default connect string through RunSQLParameterAsync.
 */
using System;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Legt gebeurtenissen van de applicatie vast in [prefix][vestiging]ScriptaEvents.
    /// </summary>
    public static class clScriptaEvents
    {
        /// <summary>
        /// Schrijft een gebeurtenis (bron, code, omschrijving) met gebruiker, computer en tijdstip.
        /// </summary>
        public static async Task SaveEvent(string Bron, string EventCode, string Omschrijving)
        {
            // Null texts become empty strings so every parameter has a value; a failed insert
            // shows the database message and yields -1, which is ignored here, so the error does
            // not reach the caller.
            await ScriptaMySql.RunSQLParameterAsync("Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "ScriptaEvents" +
                " (EventsBron, EventsCode, EventsOmschrijving, EventsUser, EventsComputer, EventsDatum, EventsProgramVersion) values (@Bron, @Code, @Omschrijving, @Gebruiker, @Computer, @Datum, @Versie)",
                true,
                new MySqlParameter("@Bron", Bron ?? ""),
                new MySqlParameter("@Code", EventCode ?? ""),
                new MySqlParameter("@Omschrijving", Omschrijving ?? ""),
                new MySqlParameter("@Gebruiker", Program.Gebruiker ?? ""),
                new MySqlParameter("@Computer", Environment.MachineName),
                new MySqlParameter("@Datum", DateTime.Now),
                new MySqlParameter("@Versie", Program.VersieNummer ?? "")).ConfigureAwait(false);
        }
    }
}
