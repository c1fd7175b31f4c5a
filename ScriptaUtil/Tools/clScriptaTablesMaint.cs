/*
 * Compares the library's expected tables with those present in the current database and creates
 * each missing one from a fixed column definition. Failures are collected instead of stopping the
 * run. A one-line result is written to the maintenance log table and shown to the user. Existing
 * tables are never altered; only their presence is checked. Because the log table is itself in the
 * list, a run against an empty database creates it before the closing insert needs it.
 * FrmScrrptaLogTableMaintenance shows the rows this log collects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoud van de eigen tabellen van de bibliotheek (bevoegdheden, formulier- en tabelvelden, systeemtabel,
    /// logs, help, CSV-import, export- en mailqueries): een tabel die in de database ontbreekt wordt aangemaakt.
    /// Elke uitvoering komt in MAccScriptaTabelOnderhoudLog.
    /// </summary>
    public static class clScriptaTablesMaint
    {
        /// <summary>
        /// Per tabel de kolommen en sleutels zoals de bibliotheek ze gebruikt.
        /// </summary>
        private static readonly string[,] Tabellen =
        {
            { "MAccBevoegdheidCategorieen", "BevoegdheidCategorie varchar(20) NOT NULL DEFAULT '', BevoegdheidCategorieOmschrijving varchar(100) DEFAULT '', PRIMARY KEY (BevoegdheidCategorie)" },
            { "MAccBevoegdheden", "BevoegdheidCode varchar(20) NOT NULL DEFAULT '', BevoegdheidCategorie varchar(20) DEFAULT '', BevoegdheidOmschrijving varchar(100) DEFAULT '', PRIMARY KEY (BevoegdheidCode), KEY BevoegdheidCategorie (BevoegdheidCategorie)" },
            { "MAccGebruikersBevoegdheden", "GebruikersBevoegdheidID int(11) NOT NULL AUTO_INCREMENT, Gebruikersnaam varchar(50) DEFAULT '', BevoegdheidCode varchar(20) DEFAULT '', LogGebruiker varchar(50) DEFAULT '', LogDatum datetime DEFAULT NULL, PRIMARY KEY (GebruikersBevoegdheidID), UNIQUE KEY GebruikerBevoegdheid (Gebruikersnaam,BevoegdheidCode)" },
            { "MAccSysteemTabelStandaard", "SysteemTabelNaam varchar(50) NOT NULL DEFAULT '', SysteemTabelStartWaarde int(11) DEFAULT 0, SysteemTabelOmschrijving varchar(255) DEFAULT '', PRIMARY KEY (SysteemTabelNaam)" },
            { "MAccFormulierVelden", "FormVeldID int(11) NOT NULL AUTO_INCREMENT, FormVeldFormulier varchar(100) DEFAULT '', FormVeldTabel varchar(100) DEFAULT '', FormVeldTabelVeld varchar(100) DEFAULT '', FormVeldControl varchar(100) DEFAULT '', FormVeldType varchar(20) DEFAULT '', FormVeldKey tinyint(1) DEFAULT 0, PRIMARY KEY (FormVeldID), KEY FormVeldFormulier (FormVeldFormulier,FormVeldTabel)" },
            { "MAccTabelVelden", "TabelVeldID int(11) NOT NULL AUTO_INCREMENT, TabelVeldTabel varchar(100) DEFAULT '', TabelVeldVeld varchar(100) DEFAULT '', TabelVeldOmschrijving text DEFAULT NULL, PRIMARY KEY (TabelVeldID)" },
            { "MAccUserMessages", "UserMessageID int(11) NOT NULL AUTO_INCREMENT, UserName varchar(50) DEFAULT '', UserMessageVestiging int(11) DEFAULT 0, UserMessageDatum datetime DEFAULT NULL, UserMessageTitel varchar(255) DEFAULT '', UserMessageTekst text DEFAULT NULL, UserMessageFormulier varchar(100) DEFAULT '', UserMessageComputer varchar(50) DEFAULT '', PRIMARY KEY (UserMessageID)" },
            { "MAccLogSQL", "LogSQLID int(11) NOT NULL AUTO_INCREMENT, LogSQLDatum datetime DEFAULT NULL, LogSQLInstructie text DEFAULT NULL, LogSQLFunctie varchar(255) DEFAULT '', LogSQLGebruiker varchar(50) DEFAULT '', LogSQLVestiging int(11) DEFAULT 0, LogSQLComputer varchar(50) DEFAULT '', LogSQLEnvironment text DEFAULT NULL, LogSQLFout text DEFAULT NULL, PRIMARY KEY (LogSQLID)" },
            { "MAccScriptaHelp", "ScriptaHelpID int(11) NOT NULL AUTO_INCREMENT, ScriptaHelpContextID varchar(255) DEFAULT '', ScriptaHelpVestiging int(11) DEFAULT 0, ScriptaHelpTekst text DEFAULT NULL, ScriptaHelpGebruiker varchar(50) DEFAULT '', ScriptaHelpLogGebruiker varchar(50) DEFAULT '', ScriptaHelpLogDatum datetime DEFAULT NULL, PRIMARY KEY (ScriptaHelpID), KEY ScriptaHelpContextID (ScriptaHelpContextID)" },
            { "MAccScriptaCSVImportMappings", "ImportMappingID int(11) NOT NULL AUTO_INCREMENT, ImportMappingNaam varchar(100) DEFAULT '', ImportMappingTabel varchar(100) DEFAULT '', ImportMappingUser varchar(50) DEFAULT '', ImportMappingDatum datetime DEFAULT NULL, PRIMARY KEY (ImportMappingID)" },
            { "MAccScriptaCSVImportMappingFields", "ImportMappingFieldID int(11) NOT NULL AUTO_INCREMENT, ImportMappingID int(11) DEFAULT 0, ImportMappingFieldCSV varchar(100) DEFAULT '', ImportMappingFieldVeld varchar(100) DEFAULT '', ImportMappingFieldLogUser varchar(50) DEFAULT '', ImportMappingFieldLogDatum datetime DEFAULT NULL, PRIMARY KEY (ImportMappingFieldID)" },
            { "MAccScriptaCSVImportActions", "ImportActionID int(11) NOT NULL AUTO_INCREMENT, ImportMappingID int(11) DEFAULT 0, ImportActionBestand varchar(255) DEFAULT '', ImportActionAantal int(11) DEFAULT 0, ImportActionUser varchar(50) DEFAULT '', ImportActionDatum datetime DEFAULT NULL, PRIMARY KEY (ImportActionID)" },
            { "MAccScriptaExportQueries", "ExportQueryID int(11) NOT NULL AUTO_INCREMENT, ExportQueryNaam varchar(100) DEFAULT '', ExportQuerySQL text DEFAULT NULL, PRIMARY KEY (ExportQueryID)" },
            { "MAccScriptaMailQueries", "MailQueryID int(11) NOT NULL AUTO_INCREMENT, MailQueryNaam varchar(100) DEFAULT '', MailQuerySQL text DEFAULT NULL, PRIMARY KEY (MailQueryID)" },
            { "MAccScriptaTabelOnderhoudLog", "TabelOnderhoudLogID int(11) NOT NULL AUTO_INCREMENT, TabelOnderhoudLogDatum datetime DEFAULT NULL, TabelOnderhoudLogGebruiker varchar(50) DEFAULT '', TabelOnderhoudLogComputer varchar(50) DEFAULT '', TabelOnderhoudLogVersie varchar(30) DEFAULT '', TabelOnderhoudLogResultaat text DEFAULT NULL, PRIMARY KEY (TabelOnderhoudLogID)" },
        };

        /// <summary>
        /// Maakt de ontbrekende tabellen aan, legt het resultaat vast en meldt het.
        /// </summary>
        public static async Task pubMaintenanceAllTables()
        {
            // All tables of the current schema are read in a single query, so the loop needs no
            // further lookups per table.
            DataTable dtAanwezig = await ScriptaMySql.dtAlgemeenAsync("Select TABLE_NAME from information_schema.TABLES where TABLE_SCHEMA = database()");
            // Names are compared without regard to case, so "maccLogSQL" already present counts as
            // MAccLogSQL and is skipped.
            HashSet<string> Aanwezig = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow Regel in dtAanwezig.Rows)
            {
                Aanwezig.Add(Regel[0].ToString());
            }

            List<string> Aangemaakt = new List<string>();
            List<string> Mislukt = new List<string>();
            // GetLength(0) is the number of rows in the array (15), each a name in column 0 and
            // its definition in column 1.
            for (int i = 0; i < Tabellen.GetLength(0); i++)
            {
                // Tables that already exist are skipped without checking their columns, so a
                // changed definition has no effect on a database that has the table.
                if (Aanwezig.Contains(Tabellen[i, 0]))
                {
                    continue;
                }
                try
                {
                    // The statement also says "if not exists", so a table created in the meantime
                    // by another session does not cause an error.
                    await ScriptaMySql.RunSQLAsync("Create table if not exists " + Tabellen[i, 0] + " (" + Tabellen[i, 1] + ") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4", "", true, true, "clScriptaTablesMaint");
                    Aangemaakt.Add(Tabellen[i, 0]);
                }
                catch (Exception)
                {
                    Mislukt.Add(Tabellen[i, 0]);
                }
            }

            // Example: nothing missing gives "Alle 15 tabellen aanwezig"; creating A while B fails
            // gives "Aangemaakt: A. Niet aangemaakt: B"; only A created gives "Aangemaakt: A. "
            // with a trailing space.
            string Resultaat = Aangemaakt.Count == 0 && Mislukt.Count == 0 ? "Alle " + Tabellen.GetLength(0) + " tabellen aanwezig"
                : (Aangemaakt.Count > 0 ? "Aangemaakt: " + string.Join(", ", Aangemaakt) + ". " : "") + (Mislukt.Count > 0 ? "Niet aangemaakt: " + string.Join(", ", Mislukt) : "");
            // The log row is written after the loop, so on a database that lacked
            // MAccScriptaTabelOnderhoudLog the loop has created it first. Trim removes the
            // trailing space left when nothing failed.
            await ScriptaMySql.RunSQLParameterAsync("Insert into MAccScriptaTabelOnderhoudLog (TabelOnderhoudLogDatum, TabelOnderhoudLogGebruiker, TabelOnderhoudLogComputer, TabelOnderhoudLogVersie, TabelOnderhoudLogResultaat) values (@Datum, @Gebruiker, @Computer, @Versie, @Resultaat)",
                true,
                new MySqlParameter("@Datum", DateTime.Now),
                new MySqlParameter("@Gebruiker", Program.Gebruiker ?? ""),
                new MySqlParameter("@Computer", Environment.MachineName),
                new MySqlParameter("@Versie", Program.VersieNummer ?? ""),
                new MySqlParameter("@Resultaat", Resultaat.Trim()));
            ScriptaMessageBoxNew.Show("Tabelonderhoud: " + Resultaat.Trim(), "Tabelonderhoud", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "clScriptaTablesMaint");
        }
    }

    /// <summary>
    /// Het logverslag van het tabelonderhoud (MAccScriptaTabelOnderhoudLog), nieuwste eerst.
    /// </summary>
    public class FrmScrrptaLogTableMaintenance : FrmScriptaTabelOnderhoud
    {
        public FrmScrrptaLogTableMaintenance()
            : base("", "MAccScriptaTabelOnderhoudLog", "", "TabelOnderhoudLogID desc", true, "Logverslag tabelonderhoud")
        {
        }
    }
}
