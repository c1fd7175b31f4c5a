/*
 * Shows the advice kinds in a grid and opens a maintenance form on a tab to add or edit one.
 * VulDGVAsync builds a query on a table whose name includes Program.VestigingString, optionally
 * keeps only active rows, binds the result and adds its columns by hand. Nieuw and the Bewerk
 * button both open FrmBelvoBexAdviesSoortenMaint with a reference back to this form. Bewerk also
 * passes the clicked row's AdviesSoortNummer. When the form is activated and pubVervers is true,
 * the grid reloads and the flag is cleared.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{

    public class FrmBelvoBexAdviesSoortenSelect : FrmBelvoBexBasisSelect
    {

        /// <summary>
        /// Public so a form holding a reference to this one can request a reload; the Activated
        /// handler reloads once and then resets it to false.
        /// </summary>
        public bool pubVervers;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row index of the last cell clicked in a data row; it stays -1 until such a click
        /// happens.
        /// </summary>
        private int RegelNummer = -1;

        public FrmBelvoBexAdviesSoortenSelect()
        {
            InitializeComponent();
            tbFormulierNaam.Text = "Adviessoorten";
        }

        protected override async Task VulDGVAsync()
        {
            // The table name is "MA", then the VestigingString, then "AdviesSoorten", so the rows
            // shown depend on the current Vestiging.
            string sqlAdviesSoorten = "Select * from MA" + Program.VestigingString + "AdviesSoorten ";

            // With rbActief checked only active kinds are listed; otherwise every row is loaded.
            if (rbActief.Checked)
            {
                sqlAdviesSoorten += " where AdviesSoortActief = true";
            }

            // The order clause is appended after the optional where clause so the SQL stays valid
            // in both cases.
            sqlAdviesSoorten += " order by AdviesSoortCode";
            System.Data.DataTable dt = await clMisaData.dtAlgemeenAsync(sqlAdviesSoorten, "", false);
            dgvSelect.pubSQLDGV = sqlAdviesSoorten;
            // Old columns are removed before rebinding, so a reload does not keep columns from the
            // previous load next to the ones added below.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;

            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortCode", "Code", "AdviesSoortCode", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortOmschrijving", "Omschrijving", "AdviesSoortOmschrijving", 40, 0, "", "L", false, true, false, false, "");

            Formulieren.AddCheckBoxKolom(dgvSelect, "AdviesSoortActief", "Actief", "AdviesSoortActief", 5, "Alleen actieve adviessoorten kunnen gekozen worden", false);
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties voor adviessoorten");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze adviessoort");
            // dgvSelect_CellClick reads this column by name to get the key for Bewerk, so it must
            // stay in the grid.
            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortNummer", "Nummer", "AdviesSoortNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortGebruiker", "Gebruiker", "AdviesSoortGebruiker", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortComputer", "Computer", "AdviesSoortComputer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "AdviesSoortDatum", "Datum", "AdviesSoortDatum", Program.ScriptaBreedte, -1, "", "L", false, true, false, false, "");

            // The override in FrmBelvoBexBasisSelect first writes the grid's row count into
            // tbAantalBasis.
            await VulKleurtjes();
        }

        protected override void Nieuw()
        {
            FrmBelvoBexAdviesSoortenMaint f = new FrmBelvoBexAdviesSoortenMaint();
            f.pubFrmAdviesSoortenSelect = this;
            clMisaUtil.FormulierOpTabblad(f, "Advies");
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header report index -1; returning here keeps Rows and Columns from being
            // indexed with -1.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            RegelNummer = e.RowIndex;


            if (dgvSelect.Columns[e.ColumnIndex].Name== "knBewerk")
            {
                FrmBelvoBexAdviesSoortenMaint f = new FrmBelvoBexAdviesSoortenMaint();
                f.pubFrmAdviesSoortenSelect = this;
                // The row's AdviesSoortNummer becomes the key the maintenance form uses to load
                // that record.
                f.pubAdviesSoortNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["AdviesSoortNummer"].Value);
                clMisaUtil.FormulierOpTabblad(f, "Advies");
            }

        }

        /// <summary>
        /// deze procedure wordt opgestart bij het tonen van dit formulier. De aanroep vindt plaats vanuit het bewerkingsformulier
        /// </summary>
        private async void FrmBelvoBexAdviesSoortenSelect_Activated(object sender, EventArgs e)
        {

            if (pubVervers == true)
            {
                await VulDGVAsync();
                // The flag is cleared only after the reload has finished, so an exception during
                // the reload leaves it set.
                pubVervers = false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).BeginInit();
            SuspendLayout();
            ttScripta.SetToolTip(knScriptaVervers, "Haal opnieuw gegevens uit database op");
            ttScripta.SetToolTip(knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1017, 489);
            Name = "FrmBelvoBexAdviesSoortenSelect";
            Text = "FrmBelvoBexAdviesSoortenSelect";
            Activated += new EventHandler(FrmBelvoBexAdviesSoortenSelect_Activated);
            ((System.ComponentModel.ISupportInitialize)(dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
