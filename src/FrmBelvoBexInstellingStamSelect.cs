/*
 * Lists every row of the MAccInstellingenStam table, ordered by code, in the inherited dgvSelect
 * grid. The constructor turns on pubGebruikDGVAsync after the designer setup has run. VulDGVAsync
 * queries the table, binds the result, lays out seven data columns and two buttons, and then hands
 * over to the base fill. Cell clicks are overridden but only screen out header clicks.
 */
namespace BelvoBex
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class FrmBelvoBexInstellingStamSelect : FrmBelvoBexBasisSelect
    {
        private System.ComponentModel.IContainer components;

        public FrmBelvoBexInstellingStamSelect()
        {
            this.InitializeComponent();
            pubGebruikDGVAsync = true;
        }

        override protected async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();
            // The table name is fixed here, whereas the InstellingenStam select form builds its
            // table name from Program.VestigingString.
            var sSQL = "Select * from MAccInstellingenStam order by InstellingStamCode";
            var dt = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync(sSQL, "", "Terug", false);

            // Cleared a second time after the await, just before binding, so the grid holds only
            // the columns added below.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;

            // Order on screen: code, number, the Computer checkbox, description, the Persoonlijk
            // checkbox, tab page and explanation, then the Opties and Bewerk buttons.
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamCode",
                "InstellingStamCode", "InstellingStamCode", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamNummer",
                "InstellingStamNummer", "InstellingStamNummer", Program.ScriptaBreedte, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddCheckBoxKolom(this.dgvSelect, "InstellingStamComputer",
                "InstellingStamComputer", "InstellingStamComputer", 5, "InstellingStamComputer");
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamOmschrijving",
                "InstellingStamOmschrijving", "InstellingStamOmschrijving", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddCheckBoxKolom(this.dgvSelect, "InstellingStamPersoonlijk",
                "InstellingStamPersoonlijk", "InstellingStamPersoonlijk", 5, "InstellingStamPersoonlijk");
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamTabblad",
                "InstellingStamTabblad", "InstellingStamTabblad", 10, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamToelichting",
                "InstellingStamToelichting", "InstellingStamToelichting", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddButtonKolom(this.dgvSelect, "knOpties",
                "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            ScriptaUtil.Formulieren.AddButtonKolom(this.dgvSelect, "knBewerk",
                "Bewerk", 10, "Bewerk deze ");
            // Runs last, once the data source and all columns are in place.
            await base.VulDGVAsync();
        }

        protected override void dgvSelect_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Index -1 means a column or row header was clicked; any other cell falls through with
            // nothing more done.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmBelvoBexInstellingStamSelect";
        }
    }
}
