/*
 * Shows the secretariats from the Secretariaten data layer in the base grid through a DataView,
 * which is sorted by code and filtered on SecretariatenActief while rbActief is checked. Nieuw and
 * the Bewerk button both go through Bewerk, which opens the maintenance form with -1 or the row's
 * ID and marks the list for a refill.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.Secretariaten;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Lijst van de secretariaten (datalaag Secretariaten); Nieuw en Bewerk openen FrmBelvoBexSecretariatenMaint.
    /// </summary>
    public class FrmBelvoBexSecretariatenSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexSecretariatenSelect()
        {
            Name = "FrmBelvoBexSecretariatenSelect";
            tbFormulierNaam.Text = "Secretariaten";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dtSecretariaten = await new Secretariaten().DataLayerDataTable();
            // The filter and the sort run on the table in memory; with rbActief unchecked, the
            // empty filter shows every row.
            DataView dvSecretariaten = new DataView(dtSecretariaten, rbActief.Checked ? "SecretariatenActief = true" : "", "SecretariatenCode", DataViewRowState.CurrentRows);

            dgvSelect.Columns.Clear();
            // With AutoGenerateColumns off, only the columns added below appear, not every column
            // of the table.
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dvSecretariaten;
            Formulieren.AddTekstKolom(dgvSelect, "SecretariatenCode", "Code", "SecretariatenCode", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "SecretariatenNaam", "Naam", "SecretariatenNaam", 30, 0, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "SecretariatenActief", "Actief", "SecretariatenActief", 5, "Alleen actieve secretariaten worden standaard getoond", true);
            Formulieren.AddTekstKolom(dgvSelect, "SecretariatenLastChangeDate", "Gewijzigd", "SecretariatenLastChangeDate", 12, -1, "Laatste wijzigingsdatum", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "SecretariatenID", "SecretariatenID", "SecretariatenID", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit secretariaat");

            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            Bewerk(-1);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The base handler runs first for every click; only a click in the Bewerk column also
            // opens the form.
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The key comes from the row's SecretariatenID column, and the maintenance form
                // loads that record on Load.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["SecretariatenID"].Value));
            }
        }

        private void Bewerk(int SecretariatenID)
        {
            FrmBelvoBexSecretariatenMaint frmSecretariaat = new FrmBelvoBexSecretariatenMaint();
            frmSecretariaat.pubSecretariatenID = SecretariatenID;
            // The list is refilled when it is activated again, so the saved row shows up.
            pubVulDGVonActivated = true;
            // Show is not modal, so the list stays usable while the form is open.
            frmSecretariaat.Show();
        }
    }
}
