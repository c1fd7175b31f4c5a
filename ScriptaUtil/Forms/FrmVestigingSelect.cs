/*
 * Modal picker that reads branches from a table, connection string and optional filter supplied by
 * the caller, and shows them in a grid. It returns the chosen number in pubVestiging with
 * DialogResult OK. Kies reads the current row and is reached through the Kies button, which is
 * also the AcceptButton, or by double-clicking a data row. Annuleer, also the CancelButton, sets
 * -1 and Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Keuzevenster voor een vestiging uit de vestigingentabel; na ShowDialog staat het gekozen
    /// VestigingNummer in pubVestiging (-1 als er niets gekozen is).
    /// </summary>
    public class FrmVestigingSelect : ScriptaForm
    {
        private IContainer components;
        private ScriptaDataGridView dgvVestigingen;
        private ScriptaButton knKies;
        private ScriptaButton knAnnuleer;

        private readonly string connectString;
        private readonly string tabelNaam;
        private readonly string filter;

        /// <summary>
        /// Naam van het onderhoudsformulier van de aanroeper; die opent het zelf met pubVestiging.
        /// </summary>
        public string pubNaamMaintFormulier;

        /// <summary>
        /// -1 until a row is chosen. The conversion in Kies also uses -1 as its fallback value.
        /// </summary>
        public int pubVestiging = -1;

        public FrmVestigingSelect(string connectString, string tabelNaam, string filter, string naamMaintFormulier)
        {
            this.connectString = connectString;
            this.tabelNaam = tabelNaam;
            this.filter = filter;
            pubNaamMaintFormulier = naamMaintFormulier;
            InitializeComponent();
        }

        private async void FrmVestigingSelect_Load(object sender, EventArgs e)
        {
            // De tabelnaam en het filter komen van de aanroeper (vaste tekst in de code).
            string sql = "Select * from " + tabelNaam;
            // A blank or whitespace filter adds no where clause. Example: table T with filter
            // "Actief = 1" gives Select * from T where Actief = 1 order by VestigingNummer.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                sql += " where " + filter;
            }
            // The sort here and the cell lookup in Kies both need a VestigingNummer column in the
            // table. If it is missing, the read fails and the message below is shown.
            sql += " order by VestigingNummer";

            try
            {
                DataTable dt = await ScriptaMySql.dtAlgemeenAsync(sql, connectString, "Terug", false);
                dgvVestigingen.pubSQLDGV = sql;
                dgvVestigingen.DataSource = dt;
                Formulieren.AddTekstKolom(dgvVestigingen, "VestigingNummer", "Nummer", "VestigingNummer", 8);
                Formulieren.AddTekstKolom(dgvVestigingen, "VestigingNaam", "Naam", "VestigingNaam", 40);
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Vestigingen konden niet gelezen worden: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", Name);
            }
        }

        private void Kies()
        {
            // With no current row, for example an empty table, nothing is returned and the dialog
            // stays open.
            if (dgvVestigingen.CurrentRow == null)
            {
                return;
            }
            pubVestiging = Formulieren.ScriptaConvertToInt32(dgvVestigingen.CurrentRow.Cells["VestigingNummer"].Value, -1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void knKies_Click(object sender, EventArgs e)
        {
            Kies();
        }

        /// <summary>
        /// Double-clicks on the column header have RowIndex -1 and do not choose anything.
        /// </summary>
        private void dgvVestigingen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Kies();
            }
        }

        private void knAnnuleer_Click(object sender, EventArgs e)
        {
            // Clears any earlier value so the caller sees -1 after a cancel.
            pubVestiging = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            dgvVestigingen = new ScriptaDataGridView();
            knKies = new ScriptaButton();
            knAnnuleer = new ScriptaButton();
            ((ISupportInitialize)dgvVestigingen).BeginInit();
            SuspendLayout();

            knKies.Location = new Point(12, 12);
            knKies.Name = "knKies";
            knKies.Size = new Size(90, 28);
            knKies.TabIndex = 0;
            knKies.Text = "Kies";
            knKies.UseVisualStyleBackColor = true;
            knKies.Click += knKies_Click;

            knAnnuleer.Location = new Point(108, 12);
            knAnnuleer.Name = "knAnnuleer";
            knAnnuleer.Size = new Size(90, 28);
            knAnnuleer.TabIndex = 1;
            knAnnuleer.Text = "Annuleer";
            knAnnuleer.UseVisualStyleBackColor = true;
            knAnnuleer.Click += knAnnuleer_Click;

            dgvVestigingen.AllowUserToAddRows = false;
            dgvVestigingen.AllowUserToDeleteRows = false;
            dgvVestigingen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvVestigingen.Location = new Point(12, 50);
            dgvVestigingen.MultiSelect = false;
            dgvVestigingen.Name = "dgvVestigingen";
            dgvVestigingen.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVestigingen.Size = new Size(460, 300);
            dgvVestigingen.TabIndex = 2;
            dgvVestigingen.CellDoubleClick += dgvVestigingen_CellDoubleClick;

            AcceptButton = knKies;
            CancelButton = knAnnuleer;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 362);
            Controls.Add(dgvVestigingen);
            Controls.Add(knAnnuleer);
            Controls.Add(knKies);
            Name = "FrmVestigingSelect";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kies een vestiging";
            Load += FrmVestigingSelect_Load;
            ((ISupportInitialize)dgvVestigingen).EndInit();
            ResumeLayout(false);
        }
    }
}
