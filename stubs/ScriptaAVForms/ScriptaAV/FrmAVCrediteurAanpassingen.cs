// Stand-in for a screen of the firm's ScriptaAV wrapper around AccountView: the VAT numbers of the
// creditors (ledger AP1) of an administration, on the AccountView stand-in's data.
namespace ScriptaAV
{
	public class FrmAVCrediteurAanpassingen : FrmAVStandInBasis
	{
		public FrmAVCrediteurAanpassingen()
		{
			Text = "Crediteuren BTW nummer";
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Contacten; }
		}

		protected override string Filter
		{
			get { return "LEDGER = 'AP1'"; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "SUB_NR", "ACCT_NAME", "CITY", "VAT_NR" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "VAT_NR" }; }
		}
	}
}
