// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: the balance type
// (BB_TYPE: B balans, W winst en verlies) of the ledger accounts of an administration.
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAVWijzigBBType : FrmAVStandInBasis
	{
		public FrmAVWijzigBBType()
		{
			Text = "Wijzig BBType";
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Grootboek; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "ACCT_NR", "ACCT_DESC", "BB_TYPE" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "BB_TYPE" }; }
		}
	}
}
