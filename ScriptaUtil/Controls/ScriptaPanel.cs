/*
 * A Panel extended with settable properties: two enums, a date, several strings, event-name
 * strings and a flag. It adds no behaviour, and the event-name properties are plain strings that
 * attach no handler here.
 */
using System;
using System.Windows.Forms;

namespace ScriptaUtil
{
    public class ScriptaPanel : Panel
    {
        /// <summary>
        /// Both nested enums have a single member valued 0, which is also the value of the matching
        /// property on a new panel.
        /// </summary>
        public enum Panelsort : byte
        {
            Laag = 0
        }

        public enum BeschikbaarLocatie : byte
        {
            Bedieningsregel = 0
        }

        public string ContextHelpID { get; set; }
        public Panelsort PanelArts { get; set; }
        public BeschikbaarLocatie PanelBeschikbaarLocatie { get; set; }
        public DateTime PanelDate { get; set; }
        public string PanelString { get; set; }
        public string PanelType { get; set; }
        public string ScriptaEventClick { get; set; }
        public string ScriptaEventDoubleClick { get; set; }
        public string ScriptaEventMouseDown { get; set; }
        public string ScriptaEventMouseHover { get; set; }
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }
    }
}
