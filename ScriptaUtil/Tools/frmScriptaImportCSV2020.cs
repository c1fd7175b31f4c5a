/*
 * Imports the rows of a CSV file into a table inside one transaction, in one of two modes chosen
 * when the form loads. With both mapping data layers set, a stored mapping supplies the target
 * table and the CSV-to-field pairs. Otherwise, the typed table name is used and the CSV columns
 * map to fields of the same name. Either way, only CSV columns whose target field exists in the
 * table are inserted. A successful import appends a row to MAccScriptaCSVImportActions recording
 * the file and the number of rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Koppelingen = ScriptaUtil.DataLayer.ScriptaCSVImportMappings.ScriptaCSVImportMappings;
using KoppelingVelden = ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields.ScriptaCSVImportMappingFields;

namespace ScriptaUtil
{
    /// <summary>
    /// Importeert een CSV-bestand in een tabel. Met de koppeling-datalagen gezet kiest de gebruiker een koppeling
    /// (doeltabel en per CSV-kolom het tabelveld); zonder geeft hij de tabel op en gaan de CSV-kolommen naar de
    /// tabelvelden met dezelfde naam. Elke import komt in MAccScriptaCSVImportActions.
    /// </summary>
    public class frmScriptaImportCSV2020 : ScriptaForm
    {
        /// <summary>
        /// Both data layers must be set before Load for mapping mode; if either is null, the form
        /// stays in table-name mode.
        /// </summary>
        public Koppelingen pubDataLayerObjectMapping;
        public KoppelingVelden pubDataLayerObjectMappingDetail;

        private TextBox tbBestand;
        private TextBox tbTabel;
        private ComboBox cbMapping;
        private DataGridView dgvCSV;
        private Label lblResultaat;
        /// <summary>
        /// The table starts empty so that the row count check in knImporteer_Click works before any
        /// file has been read.
        /// </summary>
        private DataTable dtCSV = new DataTable();

        public frmScriptaImportCSV2020()
        {
            Name = "frmScriptaImportCSV2020";
            Text = "Import CSV";
            ClientSize = new Size(800, 480);
            Controls.Add(new Label() { Text = "Bestand", Location = new Point(12, 15), AutoSize = true });
            tbBestand = new TextBox() { Name = "tbBestand", Location = new Point(100, 12), Width = 560 };
            Controls.Add(tbBestand);
            Button knBlader = new Button() { Name = "knBlader", Text = "...", Location = new Point(665, 10), Size = new Size(40, 24) };
            knBlader.Click += new EventHandler(knBlader_Click);
            Controls.Add(knBlader);
            Controls.Add(new Label() { Text = "Koppeling / tabel", Location = new Point(12, 45), AutoSize = true });
            // The dropdown and the table box share one position and only one is visible;
            // knImporteer_Click decides the mode from cbMapping.Visible.
            cbMapping = new ComboBox() { Name = "cbMapping", Location = new Point(130, 42), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            Controls.Add(cbMapping);
            tbTabel = new TextBox() { Name = "tbTabel", Location = new Point(130, 42), Width = 300 };
            Controls.Add(tbTabel);
            Button knLees = new Button() { Name = "knLees", Text = "Lees", Location = new Point(450, 40), Size = new Size(90, 26) };
            knLees.Click += new EventHandler(knLees_Click);
            Controls.Add(knLees);
            Button knImporteer = new Button() { Name = "knImporteer", Text = "Importeer", Location = new Point(550, 40), Size = new Size(90, 26) };
            knImporteer.Click += new EventHandler(knImporteer_Click);
            Controls.Add(knImporteer);
            lblResultaat = new Label() { Name = "lblResultaat", Location = new Point(12, 75), AutoSize = true };
            Controls.Add(lblResultaat);
            dgvCSV = new DataGridView() { Name = "dgvCSV", Location = new Point(12, 100), Size = new Size(776, 368), ReadOnly = true, AllowUserToAddRows = false, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            Controls.Add(dgvCSV);
            Load += new EventHandler(frmScriptaImportCSV2020_Load);
        }

        private async void frmScriptaImportCSV2020_Load(object sender, EventArgs e)
        {
            if (pubDataLayerObjectMapping == null || pubDataLayerObjectMappingDetail == null)
            {
                return;
            }
            tbTabel.Visible = false;
            cbMapping.Visible = true;
            // Display and value members are set before DataSource, so the list shows mapping names
            // as soon as it is bound.
            cbMapping.DisplayMember = "ImportMappingNaam";
            cbMapping.ValueMember = "ImportMappingID";
            cbMapping.DataSource = await pubDataLayerObjectMapping.LaadMappings();
        }

        private void knBlader_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Kies = new OpenFileDialog() { Filter = "CSV (*.csv)|*.csv|Alle bestanden (*.*)|*.*" })
            {
                if (Kies.ShowDialog() == DialogResult.OK)
                {
                    tbBestand.Text = Kies.FileName;
                    // A chosen file is read immediately, so the grid shows its contents without
                    // pressing Lees.
                    knLees_Click(sender, e);
                }
            }
        }

        private void knLees_Click(object sender, EventArgs e)
        {
            // A fresh table on every read keeps columns from an earlier file out. If reading
            // fails, the grid shows the empty table and "0 regels gelezen".
            dtCSV = new DataTable();
            try
            {
                Excel.ImportCSVtoDt(tbBestand.Text.Trim(), ref dtCSV);
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Bestand niet gelezen: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
            }
            dgvCSV.DataSource = dtCSV;
            lblResultaat.Text = dtCSV.Rows.Count + " regels gelezen";
        }

        private async void knImporteer_Click(object sender, EventArgs e)
        {
            // With nothing read yet, the file in tbBestand is read first; if that still yields no
            // rows, the later steps insert nothing.
            if (dtCSV.Rows.Count == 0)
            {
                knLees_Click(sender, e);
            }
            int MappingID = 0;
            string TabelBasis = tbTabel.Text.Trim();
            // CSV-kolom -> tabelveld
            Dictionary<string, string> Velden = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (cbMapping.Visible)
            {
                // The selected item is a row of the bound mapping table; with no selection,
                // nothing is imported.
                if (!(cbMapping.SelectedItem is DataRowView Mapping))
                {
                    ScriptaMessageBoxNew.Show("Kies een koppeling", Text, MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                    return;
                }
                MappingID = Convert.ToInt32(Mapping["ImportMappingID"]);
                // In mapping mode the target table comes from the mapping, and any text in tbTabel
                // is ignored.
                TabelBasis = Mapping["ImportMappingTabel"].ToString();
                foreach (DataRow Veld in (await pubDataLayerObjectMappingDetail.LaadVelden(MappingID)).Rows)
                {
                    // A CSV column listed twice in a mapping keeps its last target field.
                    Velden[Veld["ImportMappingFieldCSV"].ToString()] = Veld["ImportMappingFieldVeld"].ToString();
                }
            }
            else
            {
                foreach (DataColumn Kolom in dtCSV.Columns)
                {
                    // Without a mapping each column maps to itself, so CSV header "Naam" targets
                    // field "Naam".
                    Velden[Kolom.ColumnName] = Kolom.ColumnName;
                }
            }

            // The base name is expanded with the application prefix and branch; the column lookup
            // below uses this full name.
            string Tabel = Formulieren.VolledigeTabelnaam(Program.ApplicatiePrefix, Program.VestigingString, TabelBasis);
            DataTable dtTabelVelden = await ScriptaMySql.dtParameterAsync("Select COLUMN_NAME from information_schema.COLUMNS where TABLE_SCHEMA = database() and TABLE_NAME = @Tabel", true, new MySqlParameter("@Tabel", Tabel));
            HashSet<string> TabelVelden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow Regel in dtTabelVelden.Rows)
            {
                TabelVelden.Add(Regel[0].ToString());
            }
            List<string> CSVKolommen = new List<string>();
            foreach (DataColumn Kolom in dtCSV.Columns)
            {
                // Example: CSV columns Naam, Plaats, Extra into a table with Naam and Plaats keep
                // Naam and Plaats; Extra is dropped silently.
                if (Velden.ContainsKey(Kolom.ColumnName) && TabelVelden.Contains(Velden[Kolom.ColumnName]))
                {
                    CSVKolommen.Add(Kolom.ColumnName);
                }
            }
            if (CSVKolommen.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen kolommen van het bestand horen bij een veld van tabel " + Tabel, Text, MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }

            // Field names and parameters are built in the same order, so @p0 fills the first
            // listed field, @p1 the second, and so on.
            List<string> Namen = new List<string>();
            List<string> Parameters = new List<string>();
            for (int i = 0; i < CSVKolommen.Count; i++)
            {
                Namen.Add("`" + Velden[CSVKolommen[i]] + "`");
                Parameters.Add("@p" + i);
            }
            int Aantal = 0;
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(ScriptaMySql.BepaalConnectString("")))
                {
                    await Verbinding.OpenAsync();
                    using (MySqlTransaction Transactie = Verbinding.BeginTransaction())
                    {
                        foreach (DataRow Regel in dtCSV.Rows)
                        {
                            // A new command with the same text is built for each row, each on the
                            // shared connection and transaction.
                            MySqlCommand Opdracht = new MySqlCommand("Insert into `" + Tabel + "` (" + string.Join(", ", Namen) + ") values (" + string.Join(", ", Parameters) + ")", Verbinding, Transactie);
                            for (int i = 0; i < CSVKolommen.Count; i++)
                            {
                                string Waarde = Regel[CSVKolommen[i]].ToString();
                                // Empty CSV values are stored as NULL rather than as empty
                                // strings.
                                Opdracht.Parameters.AddWithValue("@p" + i, Waarde == "" ? (object)DBNull.Value : Waarde);
                            }
                            // Aantal adds up the affected-row counts, which is the number reported
                            // and logged.
                            Aantal += await Opdracht.ExecuteNonQueryAsync();
                        }
                        // Commit follows only after every row, so an error on any row leaves the
                        // transaction uncommitted and none of the rows are kept, as the message
                        // below says.
                        Transactie.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Import afgebroken, niets geïmporteerd: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
                return;
            }

            // The import is logged only after a successful commit; in table-name mode
            // ImportMappingID is stored as 0.
            await ScriptaMySql.RunSQLParameterAsync("Insert into MAccScriptaCSVImportActions (ImportMappingID, ImportActionBestand, ImportActionAantal, ImportActionUser, ImportActionDatum) values (@ID, @Bestand, @Aantal, @Gebruiker, @Datum)", true,
                new MySqlParameter("@ID", MappingID),
                new MySqlParameter("@Bestand", tbBestand.Text.Trim()),
                new MySqlParameter("@Aantal", Aantal),
                new MySqlParameter("@Gebruiker", Program.Gebruiker ?? ""),
                new MySqlParameter("@Datum", DateTime.Now));
            lblResultaat.Text = Aantal + " regels geïmporteerd in " + Tabel;
        }
    }
}
