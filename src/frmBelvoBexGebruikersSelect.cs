/*
 * Lists rows of MAccGebruikers for the current Program.Vestiging in dgvSelect, limited to Actief
 * rows when rbActief is checked, and opens FrmBelvoBexGebruikersMaint on a "Gebruikers" tab.
 * VulDGVAsync builds the query, loads and binds it, stores the SQL and row count, then adds the
 * grid columns. Clicking the knBewerk column passes that row's Gebruikersnaam to the maintenance
 * form. Nieuw opens the same form without one. Both paths set pubVerversDGVonActivated to true.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public class FrmBelvoBexGebruikersSelect : FrmBelvoBexBasisSelect
    {
        private System.ComponentModel.IContainer components;

        public FrmBelvoBexGebruikersSelect()
        {
            InitializeComponent();
        }

        #region subs

        protected override async Task VulDGVAsync()
        {
            string sqlGebruikers = "Select * from MAccGebruikers ";
            // The Actief filter below is appended with "and", so it only works after this where
            // clause.
            sqlGebruikers = sqlGebruikers + "  where Vestiging = " + Program.Vestiging.ToString();

            if (rbActief.Checked == true)
            {
                sqlGebruikers += " and Actief = true";
            }

            DataTable dtF = await clMisaData.dtAlgemeenAsync(sqlGebruikers);

            // Clearing the columns first means each reload starts from an empty column set before
            // the columns below are added.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dtF;

            dgvSelect.pubSQLDGV = sqlGebruikers;
            tbAantalBasis.Text = dtF.Rows.Count.ToString();

            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 5, "Bewerk deze gebruiker");
            Formulieren.AddTekstKolom(dgvSelect, "Gebruikersnaam", "Gebruikersnaam", "Gebruikersnaam", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Initialen", "Initialen", "Initialen", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "VolledigeNaam", "Naam", "VolledigeNaam", 30, 0, "Naam van de gebruiker", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "Actief", "Actief", "Actief", 5, "Alleen actieve gebruikers kunnen inloggen");
        }

        private void FrmBelvoBexGebruikersSelect_Load(object sender, EventArgs e)
        {
            tbFormulierNaam.Text = "Gebruikers BelvoBex";
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            await Task.Delay(1);
            // A click on the column header gives a row index of -1, and a click on the row header
            // gives a column index of -1. Both are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                FrmBelvoBexGebruikersMaint f = new FrmBelvoBexGebruikersMaint();
                f.pubGebruikersnaam = dgvSelect.Rows[e.RowIndex].Cells["Gebruikersnaam"].Value.ToString();
                pubVerversDGVonActivated = true;
                clMisaUtil.FormulierOpTabblad(f, "Gebruikers");
            }
        }

        protected override async void Nieuw()
        {
            await Task.Delay(1);
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexGebruikersMaint(), "Gebruikers");
            // Unlike the edit path, pubGebruikersnaam is left unset here.
            pubVerversDGVonActivated = true;
        }

        #endregion subs

        private void FrmBelvoBexGebruikersSelect_Shown(object sender, EventArgs e)
        {
            // Sets the grid height once, when the form is first shown. For example, a 600-pixel
            // parent gives a 500-pixel grid.
            dgvSelect.Height = Parent.Height - 100;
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
            ((System.ComponentModel.ISupportInitialize)dtData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_bindingSource).BeginInit();
            gbActief.SuspendLayout();
            SuspendLayout();
            // 
            // tbAantalBasis
            // 
            tbAantalBasis.Text = "0";
            ttScripta.SetToolTip(tbAantalBasis, "Aantal regels in de lijst");
            // 
            // knScriptaVervers
            // 
            ttScripta.SetToolTip(knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            ttScripta.SetToolTip(knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // knScriptaToon
            // 
            ttScripta.SetToolTip(knScriptaToon, "Overbodige knop");
            // 
            // FrmBelvoBexGebruikersSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1017, 489);
            Name = "FrmBelvoBexGebruikersSelect";
            Text = "FrmBelvoBexGebruikersSelect";
            Load += new EventHandler(FrmBelvoBexGebruikersSelect_Load);
            Shown += new EventHandler(FrmBelvoBexGebruikersSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)dtData).EndInit();
            ((System.ComponentModel.ISupportInitialize)_bindingSource).EndInit();
            gbActief.ResumeLayout(false);
            gbActief.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
