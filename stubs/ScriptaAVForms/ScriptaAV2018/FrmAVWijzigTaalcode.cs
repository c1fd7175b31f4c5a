// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: the language code
// (LNG_CODE) of the debtors (ledger AR1) of an administration.
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAVWijzigTaalcode : FrmAVStandInBasis
	{
		public FrmAVWijzigTaalcode()
		{
			Text = "Taalcode debiteuren";
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Contacten; }
		}

		protected override string Filter
		{
			get { return "LEDGER = 'AR1'"; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "SUB_NR", "ACCT_NAME", "LNG_CODE" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "LNG_CODE" }; }
		}
	}
}
