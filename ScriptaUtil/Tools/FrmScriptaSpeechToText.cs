// Stand-in: the real form turns speech from a microphone into text through a speech-recognition engine; this
// machine has neither (no device, no System.Speech engine under Mono). The form opens and says so; its text
// box stays for typed text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Proof of concept spraakherkenning: Luister zou de gesproken tekst in het tekstvak zetten.
    /// </summary>
    public class FrmScriptaSpeechToText : ScriptaForm
    {
        private Label lblStatus;

        public FrmScriptaSpeechToText()
        {
            Name = "FrmScriptaSpeechToText";
            Text = "Spraak naar tekst";
            ClientSize = new Size(600, 300);
            ScriptaButton knLuister = new ScriptaButton() { Name = "knLuister", Text = "Luister", Location = new Point(12, 12), Size = new Size(90, 28) };
            knLuister.Click += new EventHandler(knLuister_Click);
            Controls.Add(knLuister);
            lblStatus = new Label() { Name = "lblStatus", Location = new Point(120, 18), AutoSize = true };
            Controls.Add(lblStatus);
            Controls.Add(new TextBox() { Name = "tbTekst", Location = new Point(12, 50), Size = new Size(576, 238), Multiline = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom });
        }

        private void knLuister_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "Geen spraakherkenning beschikbaar op deze computer";
        }
    }
}
