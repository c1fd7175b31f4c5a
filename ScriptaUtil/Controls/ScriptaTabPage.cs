using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Tabblad waarop Formulieren.FormulierOpTabblad een formulier plaatst.
    /// </summary>
    public class ScriptaTabPage : TabPage
    {
        /// <summary>
        /// Tabblad dat gekozen was toen dit tabblad geopend werd; wordt weer gekozen als dit tabblad sluit.
        /// </summary>
        public TabPage pubVorigTabblad { get; set; }
    }
}
