/*
 * A Button with extra help, text and flag properties. On every click it stores three process
 * environment variables: its form's name and namespace, when it sits on a form, and its own name.
 * This happens before the normal Click handling runs.
 */
using System;
using System.Windows.Forms;

namespace ScriptaUtil
{
    public class ScriptaButton : Button
    {
        public string ContextHelpID { get; set; }
        public TextBox pubBijbehorendeTextBox { get; set; }
        public string ScriptaTextDUT { get; set; }
        public string ScriptaTextENG { get; set; }
        public string ScriptaTextGER { get; set; }
        public string ScriptaToolTipENG { get; set; }
        public bool ScriptaVeld { get; set; }

        /// <summary>
        /// Legt formulier en knop van de laatste klik vast in de omgevingsvariabelen die het menu
        /// (Environment variables) toont.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Form formulier = FindForm();
            if (formulier != null)
            {
                Environment.SetEnvironmentVariable("ScriptaFormName", formulier.Name);
                Environment.SetEnvironmentVariable("ScriptaFormNamespace", formulier.GetType().Namespace);
            }
            // This is set even without a form, so the two form variables may still hold values
            // from an earlier click.
            Environment.SetEnvironmentVariable("ScriptaButtonName", Name);
            base.OnClick(e);
        }
    }
}
