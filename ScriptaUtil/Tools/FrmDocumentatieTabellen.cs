/*
 * Lists every column of the current database's tables, limited to a table-name prefix, next to its
 * description from a separate description table. The left join to information_schema.COLUMNS lets
 * columns without a stored description appear with an empty one. Saving updates each changed
 * description row, or inserts one when no row matched, and then reads the list again.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Documentatie van de tabellen: elk veld van elke tabel in de database met zijn type en de omschrijving
    /// uit de tabelveldentabel (TabelVeldTabel, TabelVeldVeld, TabelVeldOmschrijving). De omschrijving is te
    /// wijzigen; Bewaar schrijft de gewijzigde omschrijvingen terug.
    /// </summary>
    public class FrmDocumentatieTabellen : FrmScriptaTabelOnderhoud
    {
        private readonly string privTabelVeldenTabel;
        private readonly string privBeginTabelNaam;

        /// <summary>
        /// BeginTabelNaam toont alleen de tabellen waarvan de naam zo begint ("" = alle tabellen).
        /// </summary>
        public FrmDocumentatieTabellen(string TabelVeldenTabel, string ConnectString, string Applicatie, string BeginTabelNaam)
            : base(ConnectString, TabelVeldenTabel, "", "", false, "Documentatie tabellen " + Applicatie)
        {
            privTabelVeldenTabel = TabelVeldenTabel;
            // The prefix feeds the LIKE pattern in LeesRegelsAsync, so "MAcc" becomes "MAcc%"; an
            // underscore or percent sign in it acts as a wildcard.
            privBeginTabelNaam = BeginTabelNaam ?? "";
            knScriptaNieuw.Visible = false;
            dgvSelect.AllowUserToDeleteRows = false;
            // Columns are generated anew on every data binding, so the read-only flags are set
            // again after each bind.
            dgvSelect.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn Kolom in dgvSelect.Columns)
                {
                    Kolom.ReadOnly = Kolom.Name != "Omschrijving";
                }
            };
        }

        protected override async Task<DataTable> LeesRegelsAsync()
        {
            string Sql = "Select C.TABLE_NAME as Tabel, C.COLUMN_NAME as Veld, C.COLUMN_TYPE as Type, T.TabelVeldOmschrijving as Omschrijving" +
                " from information_schema.COLUMNS as C left join " + privTabelVeldenTabel + " as T on T.TabelVeldTabel = C.TABLE_NAME and T.TabelVeldVeld = C.COLUMN_NAME" +
                " where C.TABLE_SCHEMA = database() and C.TABLE_NAME like @Begin order by C.TABLE_NAME, C.ORDINAL_POSITION";
            DataTable dt = new DataTable("Documentatie");
            using (MySqlConnection Verbinding = new MySqlConnection(ScriptaMySql.BepaalConnectString(privConnectString)))
            using (MySqlDataAdapter Lezer = new MySqlDataAdapter(Sql, Verbinding))
            {
                Lezer.SelectCommand.Parameters.AddWithValue("@Begin", privBeginTabelNaam + "%");
                // Fill opens and closes the connection itself on a worker thread. The table
                // reaches the grid only after the await returns.
                await Task.Run(() => Lezer.Fill(dt));
            }
            dgvSelect.pubSQLDGV = Sql;
            dt.Columns["Omschrijving"].ReadOnly = false;
            return dt;
        }

        protected override async Task<bool> BewaarAsync()
        {
            // Ending the grid and binding-source edits first commits a cell still being typed
            // into, so that row counts as modified.
            dgvSelect.EndEdit();
            _bindingSource.EndEdit();
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(ScriptaMySql.BepaalConnectString(privConnectString)))
                {
                    await Verbinding.OpenAsync();
                    // ModifiedCurrent takes only the rows changed since loading, in their current
                    // version; untouched rows send no statement.
                    foreach (DataRow Regel in dtData.Select("", "", DataViewRowState.ModifiedCurrent))
                    {
                        MySqlCommand Opdracht = new MySqlCommand("Update " + privTabelVeldenTabel + " set TabelVeldOmschrijving = @Omschrijving where TabelVeldTabel = @Tabel and TabelVeldVeld = @Veld", Verbinding);
                        Opdracht.Parameters.AddWithValue("@Omschrijving", Regel["Omschrijving"]);
                        Opdracht.Parameters.AddWithValue("@Tabel", Regel["Tabel"]);
                        Opdracht.Parameters.AddWithValue("@Veld", Regel["Veld"]);
                        // Zero affected rows is taken to mean the column has no description row
                        // yet, so the same command and parameters are reused as an insert.
                        if (await Opdracht.ExecuteNonQueryAsync() == 0)
                        {
                            Opdracht.CommandText = "Insert into " + privTabelVeldenTabel + " (TabelVeldTabel, TabelVeldVeld, TabelVeldOmschrijving) values (@Tabel, @Veld, @Omschrijving)";
                            await Opdracht.ExecuteNonQueryAsync();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Niet bewaard: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return false;
            }
            // Rereading replaces dtData with fresh, unchanged rows, so the same edits are not sent
            // again on the next save.
            await VulDGVAsync();
            return true;
        }
    }
}
