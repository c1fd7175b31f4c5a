// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: counter-books chosen
// transactions of an administration (a transaction with the opposite amount, the open item of the
// same debtor/creditor and invoice moved along), on the AccountView stand-in's data.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAV2018Tegenboeken : FrmAVStandInBasis
	{
		protected Button knTegenboeken;

		public FrmAV2018Tegenboeken()
		{
			Text = "Tegenboeken";
			knBewaar.Visible = false;
			knTegenboeken = new Button { Name = "knTegenboeken", Text = "Tegenboeken", AutoSize = true };
			knTegenboeken.Click += (s, e) => { Tegenboeken(); };
			pnlKnoppen.Controls.Add(knTegenboeken);
			pnlKnoppen.Controls.SetChildIndex(knTegenboeken, 0);
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Transacties; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "TRN_NR", "TRN_DATE", "DJ_CODE", "ACCT_NR", "SUB_NR", "INV_NR", "PROJ_CODE", "TRN_DESC", "AMOUNT" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new string[0]; }
		}

		/// <summary>
		/// For every selected transaction: a new transaction dated today with the opposite amount
		/// and "Tegenboeking" before its description; the open item with the same SUB_NR and INV_NR
		/// gets the opposite amount added to its balance.
		/// </summary>
		protected void Tegenboeken()
		{
			if (Administratie == "") { return; }
			DataRow[] gekozen = dgvGegevens.SelectedRows.Cast<DataGridViewRow>()
				.Select(r => r.DataBoundItem as DataRowView).Where(v => v != null).Select(v => v.Row).ToArray();
			if (gekozen.Length == 0)
			{
				Meld("Kies de transacties om tegen te boeken");
				return;
			}
			DataTable dtTransact = AVStandIn.Tabel(AVStandIn.Transacties);
			DataTable dtOpenItem = AVStandIn.Tabel(AVStandIn.OpenPosten);
			foreach (DataRow dr in gekozen)
			{
				double bedrag = -Convert.ToDouble(dr["AMOUNT"]);
				DataRow drNieuw = dtTransact.NewRow();
				foreach (DataColumn dc in dtTransact.Columns) { drNieuw[dc.ColumnName] = dr[dc.ColumnName]; }
				drNieuw["ADM_CODE"] = Administratie;
				drNieuw["TRN_NR"] = AVStandIn.VolgendNummer(dtTransact, Administratie, "TRN_NR");
				drNieuw["TRN_DATE"] = DateTime.Today;
				drNieuw["TRN_DESC"] = "Tegenboeking " + dr["TRN_DESC"].ToString();
				drNieuw["AMOUNT"] = bedrag;
				dtTransact.Rows.Add(drNieuw);

				string filter = "ADM_CODE = '" + AVStandIn.Filterwaarde(Administratie) + "' and SUB_NR = '" + AVStandIn.Filterwaarde(dr["SUB_NR"].ToString()) +
					"' and INV_NR = '" + AVStandIn.Filterwaarde(dr["INV_NR"].ToString()) + "'";
				foreach (DataRow drItem in dtOpenItem.Select(filter))
				{
					drItem["ITEM_BAL"] = Math.Round(Convert.ToDouble(drItem["ITEM_BAL"]) + bedrag, 2);
				}
			}
			AVStandIn.Bewaar();
			LaadGegevens();
			Meld(gekozen.Length.ToString() + " transacties tegengeboekt");
		}
	}
}
