using System;
using System.Data;
using System.Data.OleDb;

namespace ScriptaUtil
{
    /// <summary>
    /// Toegang tot een MS Access-database via OleDb.
    /// </summary>
    public static class ScriptaMSAccess
    {
        /// <summary>
        /// Voert een select uit op de Access-database; bij een fout volgt een melding en een lege tabel.
        /// </summary>
        public static DataTable dtAlgemeen(string sql, string ConnectString)
        {
            DataTable dtTerug = new DataTable();
            try
            {
                using (OleDbConnection Verbinding = new OleDbConnection(ConnectString))
                using (OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, Verbinding))
                {
                    Adapter.Fill(dtTerug);
                }
            }
            catch (Exception ex)
            {
                ScriptaMySql.ToonFout("ScriptaMSAccess.dtAlgemeen", ex, sql);
                return new DataTable();
            }
            return dtTerug;
        }
    }
}
