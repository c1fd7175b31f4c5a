// Stand-in for the pick lists of the firm's ScriptaAV wrapper around AccountView, on the AccountView
// stand-in's data.
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace ScriptaAV
{
	public static class clAVmcb
	{
		/// <summary>
		/// Puts a pick list "mcbAVProjectStatus" of the project statuses of the administration open
		/// in the shared session (Program.AV) in place of Voorbeeld; false without an open administration.
		/// </summary>
		public static async Task<bool> mcbProjectStatusCreate(Form Formulier, ScriptaTextBox Voorbeeld, ToolTip ttHelpTekst)
		{
			AVSessie sessie = Program.AV as AVSessie;
			if (sessie == null || !sessie.Open || sessie.Administratie == null) { return false; }

			System.Data.DataTable dt = AVStandIn.Kopieer(AVStandIn.ProjectStatussen, sessie.Administratie.ADM_CODE, "");
			string[,] strColumns = new string[,]{{"STAT_CODE", "Status", "60"},
			{"STAT_DESC", "Omschrijving","200"}
			};
			return await Formulieren.MaakMcbAsync(Formulier, Voorbeeld, dt, "mcbAVProjectStatus", strColumns, "STAT_CODE", "STAT_CODE", ttHelpTekst);
		}
	}
}
