// Stand-in for a screen of the firm's ScriptaAV wrapper around AccountView: the payment conditions
// (code, description, days) of an administration, on the AccountView stand-in's data.
namespace ScriptaAV
{
	public class FrmAVPaymentCondition : FrmAVStandInBasis
	{
		public FrmAVPaymentCondition()
		{
			Text = "Betalingscondities";
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.Betalingscondities; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "PAYC_CODE", "PAYC_DESC", "PAYC_DAYS" }; }
		}

		protected override bool RegelsToevoegen
		{
			get { return true; }
		}
	}
}
