// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: the contacts of one
// ledger (AR1 debtors, AP1 creditors) of an administration, to add, change or remove.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAVCopyContactsEdit : FrmAVStandInBasis
	{
		protected ComboBox cbGrootboek;

		public FrmAVCopyContactsEdit()
		{
			Text = "Contacten";
			cbGrootboek = new ComboBox { Name = "cbGrootboek", DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
			cbGrootboek.Items.AddRange(new object[] { "AR1", "AP1" });
			cbGrootboek.SelectedIndex = 0;
			cbGrootboek.SelectedIndexChanged += (s, e) => { LaadGegevens(); };
			pnlKnoppen.Controls.Add(cbGrootboek);
			pnlKnoppen.Controls.SetChildIndex(cbGrootboek, 0);
		}

		protected string Grootboek
		{
			get { return cbGrootboek == null || cbGrootboek.SelectedItem == null ? "AR1" : cbGrootboek.SelectedItem.ToString(); }
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Contacten; }
		}

		protected override string Filter
		{
			get { return "LEDGER = '" + Grootboek + "'"; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "SUB_NR", "ACCT_NAME", "ADDRESS1", "POST_CODE", "CITY", "MAIL_BUS", "ACCT_NR", "LNG_CODE", "BLK_SP" }; }
		}

		protected override bool RegelsToevoegen
		{
			get { return true; }
		}

		protected override void NieuweRegel(DataRow dr)
		{
			dr["LEDGER"] = Grootboek;
		}
	}
}
