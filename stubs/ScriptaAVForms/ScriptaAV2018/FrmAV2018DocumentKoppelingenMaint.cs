// Stand-in for a screen of the firm's ScriptaAV2018 wrapper around AccountView: the document links
// (file LINK_FILE on record PKEY_VAL of table TBL_NAME) of an administration, to add, change or remove.
using ScriptaAV;

namespace ScriptaAV2018
{
	public class FrmAV2018DocumentKoppelingenMaint : FrmAVStandInBasis
	{
		public FrmAV2018DocumentKoppelingenMaint()
		{
			Text = "Documentkoppelingen";
		}

		protected override string Tabelnaam
		{
			get { return AVStandIn.DocumentKoppelingen; }
		}

		protected override string[] Kolommen
		{
			get { return new[] { "TBL_NAME", "PKEY_VAL", "LINK_FILE", "IS_EXTERN" }; }
		}

		protected override bool RegelsToevoegen
		{
			get { return true; }
		}
	}
}
