/*
 * A grid of team types read through SPTypes, filtered to active types when Actief is chosen and
 * sorted by TypeVolgorde and then TypeCode. Nieuw and the Bewerk button both open
 * FrmTeamTypesMaint in a tab, with key 0 for a new type.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPTypes;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Lijst van de team types (datalaag SPTypes); Nieuw en Bewerk openen FrmTeamTypesMaint.
    /// </summary>
    public class FrmTeamTypesSelect : FrmBelvoBexBasisSelect
    {
        public FrmTeamTypesSelect()
        {
            Name = "FrmTeamTypesSelect";
            tbFormulierNaam.Text = "SharePoint types";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            // The types are read again on each fill, so changes saved in the edit form appear once
            // the list is filled again.
            DataTable dtTypes = await SPTypes.pubdtSPTypes(true);
            // Filtering and sorting happen in a DataView over the full table; an empty filter
            // string keeps every row.
            DataView dvTypes = new DataView(dtTypes, rbActief.Checked ? "TypeActief = true" : "", "TypeVolgorde, TypeCode", DataViewRowState.CurrentRows);

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dvTypes;
            Formulieren.AddTekstKolom(dgvSelect, "TypeCode", "Code", "TypeCode", 10);
            Formulieren.AddTekstKolom(dgvSelect, "TypeDescription", "Omschrijving", "TypeDescription", 30);
            Formulieren.AddTekstKolom(dgvSelect, "TypeVolgorde", "Volgorde", "TypeVolgorde", 6, 0, "", "R");
            Formulieren.AddCheckBoxKolom(dgvSelect, "TypeDefault", "Standaard", "TypeDefault", 5, "Standaard type", true);
            Formulieren.AddCheckBoxKolom(dgvSelect, "TypeActief", "Actief", "TypeActief", 5, "Alleen actieve types worden standaard getoond", true);
            Formulieren.AddTekstKolom(dgvSelect, "TypeID", "TypeID", "TypeID", Program.ScriptaBreedte);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit type");

            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            Bewerk(0);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Only clicks on a data cell in the knBewerk column open the editor; header clicks
            // have index -1.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The TypeID of the clicked row becomes the edit key.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["TypeID"].Value));
            }
        }

        private void Bewerk(int TypeID)
        {
            // Als dit tabblad weer actief wordt, wordt de lijst opnieuw gevuld, zodat de bewaarde type er in staat.
            pubVulDGVonActivated = true;
            // The edit form gets TypeID as pubKeyValueInt, so 0 from Nieuw makes it create a new
            // type.
            clMisaUtil.FormulierOpTabblad(new FrmTeamTypesMaint { pubKeyValueInt = TypeID }, "SP Type");
        }
    }
}
