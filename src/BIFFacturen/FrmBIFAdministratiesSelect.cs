/*
 * Lists the sorting administrations and opens the maintenance form for one of them. VulDGVAsync
 * reads them joined to the Administraties table and rebuilds the grid columns on each fill. A
 * click on the Bewerk button column, or Nieuw, goes through Bewerk, which hands the key to
 * FrmBIFAdministratiesMaint and sets pubVulDGVonActivated before showing it.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// The administrations the incoming scans are sorted into (MA01BIFAdministraties), with the scan
	/// folder of each; Nieuw and Bewerk open FrmBIFAdministratiesMaint.
	/// </summary>
	public class FrmBIFAdministratiesSelect : FrmBelvoBexBasisSelect
	{
		public FrmBIFAdministratiesSelect()
		{
			Name = "FrmBIFAdministratiesSelect";
			tbFormulierNaam.Text = "Administraties sorteren";
			pubGebruikDGVAsync = true;
		}

		protected override async Task VulDGVAsync()
		{
			// The left join keeps rows whose BIFAdminCode has no Administraties row, with an empty
			// name and folder; with Actief chosen, only BIFActief rows are read.
			DataTable dt = await ScriptaMySql.dtParameterAsync("Select b.*, a.AdministratieNaam, a.LocatieGescandeFacturen from " + clBIFUtil.Tabel("BIFAdministraties") + " b " +
				"left join " + clBIFUtil.Tabel("Administraties") + " a on a.AdminCode = b.BIFAdminCode" + (rbActief.Checked ? " where b.BIFActief = true" : "") + " order by b.BIFAdminCode", true);
			// Clearing first keeps repeated fills from stacking a second set of columns.
			dgvSelect.Columns.Clear();
			dgvSelect.DataSource = dt;
			Formulieren.AddTekstKolom(dgvSelect, "BIFAdminCode", "Administratie", "BIFAdminCode", 12);
			Formulieren.AddTekstKolom(dgvSelect, "AdministratieNaam", "Naam", "AdministratieNaam", 25);
			Formulieren.AddTekstKolom(dgvSelect, "BIFHerkenning", "Herkenning", "BIFHerkenning", 20, 0, "Tekst in de bestandsnaam van de scans van deze administratie");
			Formulieren.AddTekstKolom(dgvSelect, "LocatieGescandeFacturen", "Map gescande facturen", "LocatieGescandeFacturen", 40);
			Formulieren.AddCheckBoxKolom(dgvSelect, "BIFActief", "Actief", "BIFActief", 5, "", true);
			// Bewerk reads the key from this column by name, so it has to stay in the grid.
			Formulieren.AddTekstKolom(dgvSelect, "BIFAdministratieID", "BIFAdministratieID", "BIFAdministratieID", Program.ScriptaBreedte);
			Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze administratie");
			await base.VulDGVAsync();
		}

		protected override void Nieuw()
		{
			// -1 goes in as pubKeyValueInt in place of a stored BIFAdministratieID.
			Bewerk(-1);
		}

		protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			base.dgvSelect_CellClick(sender, e);
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
			{
				Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["BIFAdministratieID"].Value));
			}
		}

		private void Bewerk(int BIFAdministratieID)
		{
			FrmBIFAdministratiesMaint frmMaint = new FrmBIFAdministratiesMaint() { pubKeyValueInt = BIFAdministratieID };
			pubVulDGVonActivated = true;
			frmMaint.Show();
		}
	}
}
