// Stand-in for the Adobe Acrobat ActiveX viewer (AxAcroPDFLib.AxAcroPDF, a COM host control that can't run here): an empty panel in its place.
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    /// <summary>
    /// Neemt de plaats in van de Acrobat viewer op het formulier; zonder COM toont het niets.
    /// </summary>
    public class AxAcroPDF : Panel
    {
    }
}
