/*
 * Lists the product groups and opens FrmBelvoBexProductGroepMaint in a tab for a new or chosen
 * group. VulDGVAsync reads the groups from the data layer, keeps only active ones when rbActief is
 * checked and rebuilds the grid columns. The maintenance form sets pubVervers after a save, and
 * the next Activated event refills the grid and clears the flag. So the list is only reread when
 * something was saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// List of the product groups (DataLayer ProductGroep); Nieuw and Bewerk open the maintenance form in its own tab.
    /// </summary>
    public class FrmBelvoBexProductGroepSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Set by the maintenance form after a save: the next activation reads the groups again.
        /// </summary>
        public bool pubVervers;

        public FrmBelvoBexProductGroepSelect()
        {
            Name = "FrmBelvoBexProductGroepSelect";
            Text = "Productgroepen";
            tbFormulierNaam.Text = "Productgroepen";
            Activated += new EventHandler(FrmBelvoBexProductGroepSelect_Activated);
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dt = await DataLayer.ProductGroep.ProductGroep.pubdtProductGroep(true);
            if (rbActief.Checked)
            {
                DataRow[] actief = dt.Select("ProductGroepActief = true");
                // CopyToDataTable throws on an empty row array, so when no group is active an
                // empty clone with the same columns is bound instead.
                dt = actief.Length > 0 ? actief.CopyToDataTable() : dt.Clone();
            }
            // Columns are cleared first so that a refill does not add the same columns a second
            // time.
            dgvSelect.Columns.Clear();
            dgvSelect.pubSQLDGV = "Productgroepen";
            dgvSelect.DataSource = dt;

            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepCode", "Code", "ProductGroepCode", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepOmschrijving", "Omschrijving", "ProductGroepOmschrijving", 40, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ArtikelNummer", "Artikel", "ArtikelNummer", 10, 0, "Artikel in AccountView", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbProductGroepDeclarabel", "Declarabel", "ProductGroepDeclarabel", 5, "Uren van deze productgroep zijn declarabel", false);
            // With only active groups listed, every row would be active, so this column is shown
            // only when all groups are listed.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "cbProductGroepActief", "Actief", "ProductGroepActief", 5, "Alleen actieve productgroepen kunnen gekozen worden", false);
            }
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze productgroep");
            // Bewerk reads the group number from this column by its name.
            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepNummer", "Nummer", "ProductGroepNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");

            await VulKleurtjes();
        }

        protected override void Nieuw()
        {
            // No number is passed, so the form keeps -1 and opens a new group.
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProductGroepMaint() { pubSelectForm = this }, "ProductGroep_M");
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells give index -1.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProductGroepMaint() { pubSelectForm = this,
                    pubProductGroepNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["ProductGroepNummer"].Value) }, "ProductGroep_M");
            }
        }

        private async void FrmBelvoBexProductGroepSelect_Activated(object sender, EventArgs e)
        {
            if (pubVervers)
            {
                // The flag is cleared only after the refill has finished.
                await VulDGVAsync();
                pubVervers = false;
            }
        }
    }
}
