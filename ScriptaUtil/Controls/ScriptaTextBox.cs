using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Tekstvak met de metagegevens die Formulieren.ScriptaVelden, LaadStamgegevens en SaveStamgegevens2014 lezen.
    /// </summary>
    public class ScriptaTextBox : TextBox
    {
        public string ContextHelpID { get; set; }
        public bool ScriptaAnalyeseerVeld { get; set; }
        public bool ScriptaAutoTextVeld { get; set; }
        public bool ScriptaDatumTijdVeld { get; set; }
        public bool ScriptaDatumVeld { get; set; }
        public string ScriptaDbType { get; set; }
        public bool ScriptaDoubleVeld { get; set; }
        public int ScriptaHelpNummer { get; set; }
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public bool ScriptaTijdVeld { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }
        /// <summary>
        /// Waarde zoals die uit de database geladen is (LaadStamgegevens), om wijzigingen te herkennen.
        /// </summary>
        public string TextOld { get; set; }
    }
}
