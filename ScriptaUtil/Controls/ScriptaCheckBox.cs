/*
 * A CheckBox extended with settable help, number, text and flag properties; it adds no behaviour,
 * so these values matter only to code that reads them.
 */
using System.Windows.Forms;

namespace ScriptaUtil
{
    public class ScriptaCheckBox : CheckBox
    {
        public bool Adjustable { get; set; }
        public string ContextHelpID { get; set; }
        public int ScriptaBevoegdheidNummer { get; set; }
        public int ScriptaIDInt { get; set; }
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }
    }
}
