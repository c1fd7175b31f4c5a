/*
 * An application-wide message filter that answers F1. It starts from the control that received the
 * key-down message and walks up through its parents. The first non-empty ContextHelpID it finds is
 * shown in a message box, and the key is swallowed. If no control in the chain has an ID, the key
 * passes on normally. Like any IMessageFilter, it only sees messages once it is registered through
 * Application.AddMessageFilter.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Applicatiebrede berichtfilter: F1 toont de help-sleutel (ContextHelpID) van het control met de focus,
    /// of van het eerste bovenliggende control/formulier dat er een heeft.
    /// </summary>
    public class clScriptaHelp : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_F1 = 0x70;

        public bool PreFilterMessage(ref Message m)
        {
            // Only a key-down of F1 is handled; every other message returns false and is
            // dispatched as usual.
            if (m.Msg != WM_KEYDOWN || m.WParam.ToInt64() != VK_F1)
            {
                return false;
            }

            // FromChildHandle also resolves child windows inside composite controls, so the search
            // starts at the nearest managed control; it can be null, which yields no ID.
            string helpID = ZoekContextHelpID(Control.FromChildHandle(m.HWnd));
            if (string.IsNullOrEmpty(helpID))
            {
                return false;
            }

            ScriptaMessageBoxNew.Show("Help onderwerp: " + helpID, "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private static string ZoekContextHelpID(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                string helpID = null;
                if (c is IContextHelp metHelp)
                {
                    helpID = metHelp.ContextHelpID;
                }
                else
                {
                    // Controls that do not implement IContextHelp but expose a public string
                    // ContextHelpID, such as ScriptaForm, are read through reflection.
                    PropertyInfo eigenschap = c.GetType().GetProperty("ContextHelpID", BindingFlags.Public | BindingFlags.Instance);
                    if (eigenschap != null && eigenschap.PropertyType == typeof(string))
                    {
                        helpID = (string)eigenschap.GetValue(c, null);
                    }
                }
                // An empty ID continues the search with the parent; ScriptaForm's own getter falls
                // back to its full type name and so ends the search at the form.
                if (!string.IsNullOrEmpty(helpID))
                {
                    return helpID;
                }
            }
            return null;
        }
    }
}
