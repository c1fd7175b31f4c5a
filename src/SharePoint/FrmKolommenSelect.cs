/*
 * Lists the metadata columns from SPKolommen in the select grid, either only the active ones or
 * all of them. New and the Bewerk button both open FrmKolommenMaint on a tab, with ID 0 for a new
 * column. They also set a flag so the list fills again when this tab becomes active, and a saved
 * change then appears.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPKolommen;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Lijst van de metadata kolommen (datalaag SPKolommen); Nieuw en Bewerk openen FrmKolommenMaint.
    /// </summary>
    public class FrmKolommenSelect : FrmBelvoBexBasisSelect
    {
        public FrmKolommenSelect()
        {
            Name = "FrmKolommenSelect";
            tbFormulierNaam.Text = "SharePoint kolommen";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            // The true argument makes SPKolommen read the columns again, so the list matches the
            // database at each fill.
            DataTable dtKolommen = await SPKolommen.pubdtSPKolommen(true);
            // With the active option chosen, only rows with KolomActief true are shown; in both
            // cases the rows are sorted by KolomCode.
            DataView dvKolommen = new DataView(dtKolommen, rbActief.Checked ? "KolomActief = true" : "", "KolomCode", DataViewRowState.CurrentRows);

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dvKolommen;
            Formulieren.AddTekstKolom(dgvSelect, "KolomCode", "Code", "KolomCode", 10);
            Formulieren.AddTekstKolom(dgvSelect, "KolomDisplayName", "Weergavenaam", "KolomDisplayName", 25);
            Formulieren.AddTekstKolom(dgvSelect, "KolomInternalName", "Interne naam", "KolomInternalName", 20);
            Formulieren.AddTekstKolom(dgvSelect, "KolomType", "Type", "KolomType", 10);
            Formulieren.AddTekstKolom(dgvSelect, "KolomGroup", "Groep", "KolomGroup", 15);
            Formulieren.AddTekstKolom(dgvSelect, "KolomList", "Lijst", "KolomList", 15);
            Formulieren.AddCheckBoxKolom(dgvSelect, "KolomAddToDefaultView", "Standaardweergave", "KolomAddToDefaultView", 5, "Kolom staat in de standaardweergave van de lijst", true);
            Formulieren.AddCheckBoxKolom(dgvSelect, "KolomActief", "Actief", "KolomActief", 5, "Alleen actieve kolommen worden standaard getoond", true);
            // The KolomID column stays in the grid because the Bewerk button reads the ID from it.
            Formulieren.AddTekstKolom(dgvSelect, "KolomID", "KolomID", "KolomID", Program.ScriptaBreedte);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze kolom");

            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            // ID 0 opens the edit form for a new column.
            Bewerk(0);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The base handler runs first. Header clicks (row or column -1) and clicks outside the
            // Bewerk column open nothing.
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["KolomID"].Value));
            }
        }

        private void Bewerk(int KolomID)
        {
            // Als dit tabblad weer actief wordt, wordt de lijst opnieuw gevuld, zodat de bewaarde kolom er in staat.
            pubVulDGVonActivated = true;
            // The ID goes to the edit form through pubKeyValueInt before it is shown.
            clMisaUtil.FormulierOpTabblad(new FrmKolommenMaint { pubKeyValueInt = KolomID }, "SP Kolom");
        }
    }
}
