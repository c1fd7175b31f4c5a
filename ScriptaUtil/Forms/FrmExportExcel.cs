/*
 * Runs a select, either typed in or picked from the stored queries, and writes the result to an
 * .xlsx file. The constructor builds the controls in code and wires their events. On Load the
 * stored queries fill the combo box, and choosing one copies its SQL into the text box. The export
 * button checks the SQL and the file name, asking for a file when none is given, then loads the
 * rows and calls Excel.exportToExcel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Exporteert de regels van een select-opdracht naar een Excel-bestand (.xlsx). De opdracht wordt
    /// gekozen uit de voorgedefinieerde queries (MAccScriptaExportQueries) of ingetypt.
    /// </summary>
    public class FrmExportExcel : ScriptaForm
    {
        /// <summary>
        /// Connect string for both the query list and the export; an empty string makes
        /// ScriptaMySql fall back to Program.ConnectString.
        /// </summary>
        private readonly string privConnectString;
        private ComboBox cbQueries;
        private TextBox tbSQL;
        private TextBox tbBestand;

        /// <summary>
        /// Sql en Bestand vullen de opdracht en het doelbestand vooraf (leeg: zelf kiezen).
        /// </summary>
        public FrmExportExcel(string ConnectString, string Sql, string Bestand)
        {
            privConnectString = ConnectString;
            Name = "FrmExportExcel";
            Text = "Export Excel";
            ClientSize = new Size(720, 400);
            Controls.Add(new Label() { Text = "Query", Location = new Point(12, 15), AutoSize = true });
            cbQueries = new ComboBox() { Name = "cbQueries", Location = new Point(100, 12), Width = 400, DropDownStyle = ComboBoxStyle.DropDownList };
            cbQueries.SelectedIndexChanged += new EventHandler(cbQueries_SelectedIndexChanged);
            Controls.Add(cbQueries);
            tbSQL = new TextBox() { Name = "tbSQL", Location = new Point(100, 42), Size = new Size(600, 250), Multiline = true, ScrollBars = ScrollBars.Vertical, Text = Sql };
            Controls.Add(tbSQL);
            Controls.Add(new Label() { Text = "Bestand", Location = new Point(12, 305), AutoSize = true });
            tbBestand = new TextBox() { Name = "tbBestand", Location = new Point(100, 302), Width = 520, Text = Bestand };
            Controls.Add(tbBestand);
            Button knBlader = new Button() { Name = "knBlader", Text = "...", Location = new Point(625, 300), Size = new Size(40, 24) };
            knBlader.Click += new EventHandler(knBlader_Click);
            Controls.Add(knBlader);
            Button knExporteer = new Button() { Name = "knExporteer", Text = "Exporteer", Location = new Point(100, 340), Size = new Size(100, 28) };
            knExporteer.Click += new EventHandler(knExporteer_Click);
            Controls.Add(knExporteer);
            Load += new EventHandler(FrmExportExcel_Load);
        }

        private async void FrmExportExcel_Load(object sender, EventArgs e)
        {
            // Forgiving mode means an unreachable or missing query table just leaves the list
            // empty, with no message.
            DataTable dtQueries = await ScriptaMySql.dtAlgemeenAsync("Select ExportQueryNaam, ExportQuerySQL from MAccScriptaExportQueries order by ExportQueryNaam", privConnectString, "", true);
            // Binding the data source selects the first row and fires SelectedIndexChanged, which
            // overwrites the text box, so a query passed to the constructor is saved first and
            // restored after the selection is reset to -1.
            string Sql = tbSQL.Text;
            cbQueries.DisplayMember = "ExportQueryNaam";
            cbQueries.ValueMember = "ExportQuerySQL";
            cbQueries.DataSource = dtQueries;
            cbQueries.SelectedIndex = -1;
            // A query passed in stays; otherwise the field waits for a choice.
            tbSQL.Text = Sql;
        }

        private void cbQueries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 check skips the reset done in Load, where SelectedValue is null and ToString
            // would throw.
            if (cbQueries.SelectedIndex > -1)
            {
                tbSQL.Text = cbQueries.SelectedValue.ToString();
            }
        }

        private void knBlader_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog Kies = new SaveFileDialog() { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx", FileName = tbBestand.Text })
            {
                if (Kies.ShowDialog() == DialogResult.OK)
                {
                    tbBestand.Text = Kies.FileName;
                }
            }
        }

        private async void knExporteer_Click(object sender, EventArgs e)
        {
            string Sql = tbSQL.Text.Trim();
            // Only text starting with select in any letter case passes; leading spaces were
            // already trimmed.
            if (!Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                ScriptaMessageBoxNew.Show("Kies een query of geef een select-opdracht", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (tbBestand.Text.Trim() == "")
            {
                // Without a file name the save dialog opens; cancelling it leaves the field empty
                // and ends the export.
                knBlader_Click(sender, e);
                if (tbBestand.Text.Trim() == "")
                {
                    return;
                }
            }

            // Unlike the query list, this call shows database errors, and on failure it still
            // returns an empty table that goes on to the export.
            DataTable dtExport = await ScriptaMySql.dtAlgemeenAsync(Sql, privConnectString, "Export");
            try
            {
                // Exceptions from writing the file, such as a file still open elsewhere, are
                // caught here so they do not escape the async void handler.
                Excel.exportToExcel(dtExport, tbBestand.Text.Trim(), true);
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Niet gelukt " + tbBestand.Text.Trim() + " te schrijven, vaak staat het bestand nog open\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            ScriptaMessageBoxNew.Show(dtExport.Rows.Count + " regels geëxporteerd naar " + tbBestand.Text.Trim(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
        }
    }
}
