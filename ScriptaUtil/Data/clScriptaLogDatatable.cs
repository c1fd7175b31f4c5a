/*
 * Stores a snapshot of a DataTable. Its rows are serialised to XML with their schema and inserted,
 * together with source, description, SQL, row count, user, computer and local time, into the
 * branch log table through RunSQLParameterAsync.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Legt de inhoud van een DataTable vast met de SQL waarmee hij gevuld is, in
    /// [prefix][vestiging]ScriptaLogDatatable.
    /// </summary>
    public static class clScriptaLogDatatable
    {
        /// <summary>
        /// Schrijft bron, omschrijving, sql, aantal regels en de regels zelf (als XML).
        /// </summary>
        public static async Task LogDatatable(string Bron, string Omschrijving, string sql, DataTable dt)
        {
            string Inhoud = "";
            int AantalRegels = 0;
            // A null table is still logged, with count 0 and empty content.
            if (dt != null)
            {
                AantalRegels = dt.Rows.Count;
                // The fallback name goes on a copy, so the caller's table is never renamed;
                // WriteXml refuses a table without a name.
                DataTable dtKopie = dt.Copy();
                if (string.IsNullOrEmpty(dtKopie.TableName))
                {
                    dtKopie.TableName = "Regels";
                }
                using (StringWriter Schrijver = new StringWriter())
                {
                    // WriteSchema puts the column definitions before the rows, so the logged text
                    // can be read back into a DataTable with ReadXml.
                    dtKopie.WriteXml(Schrijver, XmlWriteMode.WriteSchema);
                    Inhoud = Schrijver.ToString();
                }
            }

            await ScriptaMySql.RunSQLParameterAsync("Insert into " + Program.ApplicatiePrefix + Program.VestigingString + "ScriptaLogDatatable" +
                " (LogDatatableBron, LogDatatableOmschrijving, LogDatatableSQL, LogDatatableAantalRegels, LogDatatableInhoud, LogDatatableGebruiker, LogDatatableComputer, LogDatatableDatum)" +
                " values (@Bron, @Omschrijving, @SQL, @Aantal, @Inhoud, @Gebruiker, @Computer, @Datum)",
                true,
                new MySqlParameter("@Bron", Bron ?? ""),
                new MySqlParameter("@Omschrijving", Omschrijving ?? ""),
                new MySqlParameter("@SQL", sql ?? ""),
                new MySqlParameter("@Aantal", AantalRegels),
                new MySqlParameter("@Inhoud", Inhoud),
                new MySqlParameter("@Gebruiker", Program.Gebruiker ?? ""),
                new MySqlParameter("@Computer", Environment.MachineName),
                new MySqlParameter("@Datum", DateTime.Now)).ConfigureAwait(false);
        }
    }
}
