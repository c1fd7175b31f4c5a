// Stand-in for a screen of the firm's ScriptaAV wrapper around AccountView: which debtors (ledger
// AR1) of an administration get their invoices by e-mail, to which address, with annexes.
namespace ScriptaAV
{
	public class FrmAVElectronischFactureren : FrmAVStandInBasis
	{
		public FrmAVElectronischFactureren()
		{
			Text = "E-mail facturen debiteuren";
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
			get { return new[] { "SUB_NR", "ACCT_NAME", "MAIL_BUS", "EL_SI", "INV_ANNEX" }; }
		}

		protected override string[] Wijzigbaar
		{
			get { return new[] { "MAIL_BUS", "EL_SI", "INV_ANNEX" }; }
		}
	}
}
