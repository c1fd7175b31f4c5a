// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: pays the chosen open
// items of the creditors (ledger AP1) of an administration, on the AccountView stand-in's data.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAVAutomatischBetalen : FrmAVStandInBasis
	{
		protected Button knBetalen;

		public FrmAVAutomatischBetalen()
		{
			Text = "Automatisch betalen";
			knBewaar.Visible = false;
			knBetalen = new Button { Name = "knBetalen", Text = "Betaal aangevinkte posten", AutoSize = true };
			knBetalen.Click += (s, e) => { Betalen(); };
			pnlKnoppen.Controls.Add(knBetalen);
			pnlKnoppen.Controls.SetChildIndex(knBetalen, 0);
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.OpenPosten; }
		}

		/// <summary>
		/// Open items with a balance, of the administration's creditors.
		/// </summary>
		protected override string Filter
		{
			get
			{
				if (Administratie == "") { return "ITEM_BAL <> 0"; }
				string[] crediteuren = AVStandIn.Kopieer(AVStandIn.Contacten, Administratie, "LEDGER = 'AP1'").Rows.Cast<DataRow>()
					.Select(dr => "'" + AVStandIn.Filterwaarde(dr["SUB_NR"].ToString()) + "'").ToArray();
				if (crediteuren.Length == 0) { return "ITEM_BAL <> 0 and SUB_NR IS NULL"; }
				return "ITEM_BAL <> 0 and SUB_NR IN (" + string.Join(", ", crediteuren) + ")";
			}
		}

		protected override string[] Kolommen
		{
			get { return new[] { "Betalen", "SUB_NR", "INV_NR", "DJ_CODE", "TRN_DATE", "TRN_DESC", "ITEM_BAL" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "Betalen" }; }
		}

		protected override void LaadGegevens()
		{
			base.LaadGegevens();
			if (!dtGegevens.Columns.Contains("Betalen"))
			{
				dtGegevens.Columns.Add("Betalen", typeof(bool)).DefaultValue = false;
				foreach (DataRow dr in dtGegevens.Rows) { dr["Betalen"] = false; }
				dtGegevens.AcceptChanges();
				dgvGegevens.DataSource = null;
				dgvGegevens.DataSource = dtGegevens;
			}
		}

		/// <summary>
		/// Each ticked item: a payment transaction (journal BANK, amount minus the balance) and the
		/// item set to balance 0, paid today.
		/// </summary>
		protected void Betalen()
		{
			if (Administratie == "") { return; }
			dgvGegevens.EndEdit();
			BindingContext[dtGegevens].EndCurrentEdit();
			DataRow[] teBetalen = dtGegevens.Select("Betalen = true");
			if (teBetalen.Length == 0)
			{
				Meld("Vink de posten aan die betaald worden");
				return;
			}
			DataTable dtTransact = AVStandIn.Tabel(AVStandIn.Transacties);
			DataTable dtOpenItem = AVStandIn.Tabel(AVStandIn.OpenPosten);
			foreach (DataRow dr in teBetalen)
			{
				string filter = "ADM_CODE = '" + AVStandIn.Filterwaarde(Administratie) + "' and SUB_NR = '" + AVStandIn.Filterwaarde(dr["SUB_NR"].ToString()) +
					"' and INV_NR = '" + AVStandIn.Filterwaarde(dr["INV_NR"].ToString()) + "'";
				foreach (DataRow drItem in dtOpenItem.Select(filter))
				{
					double saldo = Convert.ToDouble(drItem["ITEM_BAL"]);
					DataRow drBetaling = dtTransact.NewRow();
					drBetaling["ADM_CODE"] = Administratie;
					drBetaling["TRN_NR"] = AVStandIn.VolgendNummer(dtTransact, Administratie, "TRN_NR");
					drBetaling["DJ_CODE"] = "BANK";
					drBetaling["SUB_NR"] = drItem["SUB_NR"];
					drBetaling["INV_NR"] = drItem["INV_NR"];
					drBetaling["TRN_DATE"] = DateTime.Today;
					drBetaling["TRN_DESC"] = "Automatische betaling " + drItem["INV_NR"].ToString();
					drBetaling["AMOUNT"] = -saldo;
					dtTransact.Rows.Add(drBetaling);
					drItem["ITEM_BAL"] = 0.0;
					drItem["DATE_PAID"] = DateTime.Today;
				}
			}
			AVStandIn.Bewaar();
			LaadGegevens();
			Meld(teBetalen.Length.ToString() + " posten betaald");
		}
	}
}
