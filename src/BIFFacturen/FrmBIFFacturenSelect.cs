/*
 * Searches the recorded invoices of all administrations and opens one in FrmBIFFacturen. Load
 * fills the administration box from pubdtAdministraties. Both a change of that box and Enter in
 * the search box refill the grid. VulDGVAsync derives a status per row in SQL and rebuilds the
 * columns on each fill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// Search the scanned purchase invoices with their status (Nieuw, Goedgekeurd, Geboekt), per
	/// administration of pubdtAdministraties or all, on a text in file name, creditor, invoice number
	/// or description; Actief lists the invoices not yet booked. Toon opens FrmBIFFacturen.
	/// </summary>
	public class FrmBIFFacturenSelect : FrmBelvoBexBasisSelect
	{
		public DataTable pubdtAdministraties = new DataTable();
		private ComboBox cbAdministratie;
		private ScriptaTextBox tbZoek;

		public FrmBIFFacturenSelect()
		{
			Name = "FrmBIFFacturenSelect";
			tbFormulierNaam.Text = "Inkoopfacturen zoeken";
			pubGebruikDGVAsync = true;
			knScriptaNieuw.Visible = false;
			knScriptaToon.Visible = false;
			dgvSelect.Top = 84;
			Controls.Add(new ScriptaLabel() { Text = "Administratie", Location = new Point(12, 59), AutoSize = true });
			cbAdministratie = new ComboBox() { Name = "cbAdministratie", Location = new Point(110, 56), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
			Controls.Add(cbAdministratie);
			Controls.Add(new ScriptaLabel() { Text = "Zoek", Location = new Point(280, 59), AutoSize = true });
			tbZoek = new ScriptaTextBox() { Name = "tbZoek", Location = new Point(330, 56), Width = 200 };
			ttScripta.SetToolTip(tbZoek, "Deel van bestandsnaam, crediteur, factuurnummer of omschrijving; Enter zoekt");
			tbZoek.KeyDown += new KeyEventHandler(TbZoek_KeyDown);
			Controls.Add(tbZoek);
			Load += new EventHandler(FrmBIFFacturenSelect_Load);
		}

		private void FrmBIFFacturenSelect_Load(object sender, EventArgs e)
		{
			// The empty first item stands for every administration, matching @adm = '' in the
			// query.
			cbAdministratie.Items.Add("");
			foreach (DataRow dr in pubdtAdministraties.Rows)
			{
				cbAdministratie.Items.Add(dr["AdminCode"].ToString());
			}
			cbAdministratie.SelectedIndex = 0;
			// The handler is attached after the initial selection, so setting SelectedIndex does
			// not start a search during Load.
			cbAdministratie.SelectedIndexChanged += new EventHandler(Zoek);
		}

		protected override async Task VulDGVAsync()
		{
			// Booked is tested before approved, so an invoice that is both shows Geboekt. An empty
			// @adm disables the administration filter. The search text is wrapped in %, so an
			// empty box gives '%%', which matches every row where at least one of the four fields
			// is not NULL; a typed % or _ acts as a wildcard.
			string sql = "Select *, case when BIFGeboekt then 'Geboekt' when BIFGoedgekeurd then 'Goedgekeurd' else 'Nieuw' end as BIFStatus from " + clBIFUtil.Tabel("BIFFacturen") +
				" where (@adm = '' or BIFAdministratie = @adm) and (BIFBestandsnaam like @zoek or BIFCrediteur like @zoek or BIFFactuurNummerCrediteur like @zoek or BIFOmschrijving like @zoek)" +
				(rbActief.Checked ? " and BIFGeboekt = false" : "") + " order by BIFAdministratie, BIFFactuurNummmer";
			// A null SelectedItem is sent as an empty string, which is the value for all
			// administrations.
			DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@adm", (cbAdministratie.SelectedItem ?? "").ToString()), new MySqlParameter("@zoek", "%" + tbZoek.Text.Trim() + "%"));
			dgvSelect.Columns.Clear();
			dgvSelect.DataSource = dt;
			Formulieren.AddTekstKolom(dgvSelect, "BIFAdministratie", "Administratie", "BIFAdministratie", 12);
			Formulieren.AddTekstKolom(dgvSelect, "BIFStatus", "Status", "BIFStatus", 10);
			Formulieren.AddTekstKolom(dgvSelect, "BIFBestandsnaam", "Bestand", "BIFBestandsnaam", 30);
			Formulieren.AddTekstKolom(dgvSelect, "BIFCrediteur", "Crediteur", "BIFCrediteur", 10);
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurNummerCrediteur", "Factuur", "BIFFactuurNummerCrediteur", 12);
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurDatum", "Datum", "BIFFactuurDatum", 10, -1, "", "R");
			Formulieren.AddTekstKolom(dgvSelect, "BIFBedrag", "Bedrag", "BIFBedrag", 10, 2, "", "R");
			Formulieren.AddTekstKolom(dgvSelect, "BIFOmschrijving", "Omschrijving", "BIFOmschrijving", 30);
			Formulieren.AddTekstKolom(dgvSelect, "BIFDagboek", "Dagboek", "BIFDagboek", 6);
			Formulieren.AddTekstKolom(dgvSelect, "BIFDagboekBladzijde", "Blz", "BIFDagboekBladzijde", 5, 0, "", "R");
			// dgvSelect_CellClick reads the invoice number from this column by name.
			Formulieren.AddTekstKolom(dgvSelect, "BIFFactuurNummmer", "Nr", "BIFFactuurNummmer", Program.ScriptaBreedte);
			Formulieren.AddButtonKolom(dgvSelect, "knToon", "Toon", 5, "Toon deze factuur");
			await base.VulDGVAsync();
		}

		protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			base.dgvSelect_CellClick(sender, e);
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knToon")
			{
				// A number above 0 puts FrmBIFFacturen in its read-only single-invoice mode.
				FrmBIFFacturen frmBIFFacturen = new FrmBIFFacturen() { pubFactuurNummer = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["BIFFactuurNummmer"].Value) };
				pubVulDGVonActivated = true;
				frmBIFFacturen.Show();
			}
		}

		/// <summary>
		/// This handler is async void because it is an event handler; it serves both the combo box
		/// event and Enter in the search box.
		/// </summary>
		private async void Zoek(object sender, EventArgs e)
		{
			await VulDGVAsync();
		}

		private void TbZoek_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter searches, so typing does not query on every key.
			if (e.KeyCode == Keys.Enter)
			{
				Zoek(sender, e);
			}
		}
	}
}
