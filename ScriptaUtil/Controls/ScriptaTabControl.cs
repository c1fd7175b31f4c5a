/*
 * A TabControl extended with settable text properties and a flag; it adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace ScriptaUtil
{
    public class ScriptaTabControl : TabControl
    {
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }
    }
}
