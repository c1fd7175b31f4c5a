/*
 * Loads every row of MAccProjectTypes, ordered by code, into the base selection grid, and opens
 * the maintenance form for a new project type or a chosen one. VulDGVAsync clears the columns
 * before it binds the table and adds its own, so a refill does not pile up columns. Nieuw and the
 * Bewerk button both set pubVulDGVonActivated before they open the form, so the list is read again
 * once the user comes back to it.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// List of the project types of all branches (MAccProjectTypes: nacalculatie, aanneemsom, branchemanagement ...),
    /// each with the colour the concept invoices show it in; Nieuw and Bewerk open the maintenance form in its own tab.
    /// </summary>
    public class FrmBelvoBexProjectTypeSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexProjectTypeSelect()
        {
            Name = "FrmBelvoBexProjectTypeSelect";
            Text = "Projecttypes";
            tbFormulierNaam.Text = "Projecttypes";
            // Project types have no active flag.
            gbActief.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            string sql = "Select * from MAccProjectTypes order by ProjectTypeCode";
            DataTable dt = await ScriptaMySql.dtAlgemeenAsync(sql, "", "Terug", false);
            dgvSelect.Columns.Clear();
            dgvSelect.pubSQLDGV = sql;
            dgvSelect.DataSource = dt;

            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeCode", "Code", "ProjectTypeCode", 10, 0, "", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeOmschrijving", "Omschrijving", "ProjectTypeOmschrijving", 40, 0, "", "L", false, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbProjectTypeDefault", "Standaard", "ProjectTypeDefault", 5, "Standaard projecttype", false);
            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeKleurNummer", "Kleur", "ProjectTypeKleurNummer", 10, 0, "Kleur in de concept facturen", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeKleurOmschrijving", "Kleur omschrijving", "ProjectTypeKleurOmschrijving", 20, 0, "", "L", false, true, false, false, "");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit projecttype");
            // ProjectTypeNummer is the key that a click on Bewerk reads from the row, so this
            // column must stay in the grid.
            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeNummer", "Nummer", "ProjectTypeNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false, "");

            await VulKleurtjes();
        }

        protected override void Nieuw()
        {
            pubVulDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectTypeMaint(), "Projecttype");
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row (-1) or the row header column (-1) has no cell to
            // read, and Columns[-1] would throw.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                pubVulDGVonActivated = true;
                // The row's ProjectTypeNummer becomes pubKeyValueInt, so the maintenance form
                // opens on that project type, whereas Nieuw passes no key.
                clMisaUtil.FormulierOpTabblad(new FrmBelvoBexProjectTypeMaint() { pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["ProjectTypeNummer"].Value) }, "Projecttype");
            }
        }
    }
}
