/*
 * Lists the InstellingenStam records from the table whose name carries Program.VestigingString and
 * opens FrmBelvoBexInstellingenStamMaint as an MDI child of the same parent. Nieuw and a click on
 * the Bewerk button both set pubVulDGVonActivated and then show the editor without waiting for it,
 * and only the Bewerk path passes a key. VulDGVAsync reads and binds the table, then lays out its
 * own columns.
 */
namespace BelvoBex
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using ScriptaUtil;

    public class FrmBelvoBexInstellingenStamSelect : FrmBelvoBexBasisSelect
    {
        private System.ComponentModel.IContainer components;

        public FrmBelvoBexInstellingenStamSelect()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the editor without a pubKeyValueInt, unlike the Bewerk path.
        /// </summary>
        override protected void Nieuw()
        {
            this.pubVulDGVonActivated = true;
            var f = new FrmBelvoBexInstellingenStamMaint() { MdiParent = MdiParent };
            f.Show();
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only data-row clicks in the knBewerk column go on, so header clicks (index -1) and
            // the Opties button are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
                return;
            this.pubVulDGVonActivated = true;
            // The key is the row's InstellingStamNummer, so a value of 12 gives pubKeyValueInt 12.
            // Convert.ToInt32 turns null into 0 and throws on DBNull.
            var f = new FrmBelvoBexInstellingenStamMaint() { MdiParent = MdiParent, pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["InstellingStamNummer"].Value) };
            f.Show();
        }

        override protected async Task VulDGVAsync()
        {
            // With VestigingString "X" this reads MAXInstellingenStam, and the query runs on
            // Program.ConnectStringMySQL.
            var sSQL = "Select * from MA" + Program.VestigingString + "InstellingenStam order by InstellingStamCode";
            var dt = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync(sSQL, Program.ConnectStringMySQL, "Terug", false);
            // The table is bound before Columns.Clear, the reverse of the InstellingStam select
            // form, and this fill ends without calling base.VulDGVAsync.
            dgvSelect.DataSource = dt;
            dgvSelect.Columns.Clear();

            // The number column comes first here and must stay named InstellingStamNummer, because
            // the Bewerk click reads that cell by name.
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamNummer",
                "InstellingStamNummer", "InstellingStamNummer", Program.ScriptaBreedte, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamCode",
                "InstellingStamCode", "InstellingStamCode", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamOmschrijving",
                "InstellingStamOmschrijving", "InstellingStamOmschrijving", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddTekstKolom(this.dgvSelect, "InstellingStamToelichting",
                "InstellingStamToelichting", "InstellingStamToelichting", 30, 0, "", "L", false);
            ScriptaUtil.Formulieren.AddButtonKolom(this.dgvSelect, "knOpties",
                "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            ScriptaUtil.Formulieren.AddButtonKolom(this.dgvSelect, "knBewerk",
                "Bewerk", 10, "Bewerk deze ");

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
            this.Text = "FrmBelvoBexInstellingenStamSelect";
        }
    }
}
