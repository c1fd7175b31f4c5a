// Stand-in for the Adobe Acrobat viewer ActiveX (AxAcroPDFLib.AxAcroPDF, an AxHost around AcroPDF.dll
// on Windows). There is no COM or Acrobat here: the stand-in is a plain control with the place and
// size the form gives it, and nothing more, because the program calls only the Control members.
using System.Windows.Forms;

namespace AxAcroPDFLib
{
	public class AxAcroPDF : Panel
	{
	}
}
