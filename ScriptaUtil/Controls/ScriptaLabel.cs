/*
 * A Label extended with settable help, date, text and flag properties; it adds no behaviour of its
 * own.
 */
using System;
using System.Windows.Forms;

namespace ScriptaUtil
{
    public class ScriptaLabel : Label
    {
        public string ContextHelpID { get; set; }
        public DateTime ScriptaDatum { get; set; }
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }
    }
}
