// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: the administrations
// (code, description) with how many rows each holds per table; new administrations are added here.
using System;
using System.Data;
using System.Windows.Forms;
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAV2018AdministratieMeta : FrmAVStandInBasis
	{
		private static readonly string[] Tabellen = { AVStandIn.Contacten, AVStandIn.OrderKoppen, AVStandIn.OrderRegels, AVStandIn.DocumentKoppelingen,
			AVStandIn.OpenPosten, AVStandIn.Transacties, AVStandIn.Grootboek, AVStandIn.Betalingscondities };

		public FrmAV2018AdministratieMeta()
		{
			Text = "Administraties metadata";
			lblAdministratie.Visible = false;
			cbAdministratie.Visible = false;
			pnlKnoppen.Left = lblAdministratie.Left;
			dgvGegevens.CellBeginEdit += dgvGegevens_CellBeginEdit;
			Load += (s, e) => { LaadGegevens(); };
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Administraties; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "ADM_CODE", "ADM_DESC" }; }
		}

		protected override string[] Kolommen
		{
			get
			{
				string[] k = new string[Tabellen.Length + 2];
				k[0] = "ADM_CODE";
				k[1] = "ADM_DESC";
				Array.Copy(Tabellen, 0, k, 2, Tabellen.Length);
				return k;
			}
		}

		protected override bool RegelsToevoegen
		{
			get { return true; }
		}

		/// <summary>
		/// Every administration with the number of rows it has in each table.
		/// </summary>
		protected override void LaadGegevens()
		{
			dtGegevens = AVStandIn.AdministratieLijst();
			DataSet ds = AVStandIn.Gegevens;
			foreach (string tabel in Tabellen)
			{
				DataColumn dc = dtGegevens.Columns.Add(tabel, typeof(int));
				dc.DefaultValue = 0;
				foreach (DataRow dr in dtGegevens.Rows)
				{
					dr[tabel] = ds.Tables[tabel].Select("ADM_CODE = '" + AVStandIn.Filterwaarde(dr["ADM_CODE"].ToString()) + "'").Length;
				}
			}
			dtGegevens.AcceptChanges();
			dgvGegevens.AllowUserToAddRows = true;
			dgvGegevens.AllowUserToDeleteRows = false;
			dgvGegevens.DataSource = dtGegevens;
			Meld(dtGegevens.Rows.Count.ToString() + " administraties");
		}

		/// <summary>
		/// Stores the codes and descriptions; a row without code, or with a code given twice, is refused.
		/// </summary>
		protected override void Bewaar()
		{
			dgvGegevens.EndEdit();
			BindingContext[dtGegevens].EndCurrentEdit();
			foreach (DataRow dr in dtGegevens.Rows)
			{
				string code = dr["ADM_CODE"].ToString().Trim();
				if (code == "" || dtGegevens.Select("ADM_CODE = '" + AVStandIn.Filterwaarde(code) + "'").Length > 1)
				{
					Meld("Administratiecode leeg of dubbel: '" + code + "', niet bewaard");
					return;
				}
			}
			foreach (DataRow dr in dtGegevens.Rows)
			{
				AVStandIn.VoegAdministratieToe(dr["ADM_CODE"].ToString().Trim(), dr["ADM_DESC"].ToString());
			}
			LaadGegevens();
			Meld("Bewaard");
		}

		// The code of an administration that holds data stays as it is; only new rows get a code.
		private void dgvGegevens_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (dgvGegevens.Columns[e.ColumnIndex].DataPropertyName != "ADM_CODE") { return; }
			DataRowView drv = dgvGegevens.Rows[e.RowIndex].DataBoundItem as DataRowView;
			if (drv != null && drv.Row.RowState != DataRowState.Added && drv.Row.RowState != DataRowState.Detached) { e.Cancel = true; }
		}
	}
}
