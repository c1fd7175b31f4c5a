using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Lays out the fields of the project and project-status forms: a label on the left and the
    /// control beside it, one row under the other; y moves down past each row.
    /// </summary>
    internal static class clProjectVelden
    {
        internal static ScriptaTextBox Tekst(Control Formulier, string Naam, string Label, ref int y, int Breedte = 300, int Hoogte = 0)
        {
            Formulier.Controls.Add(new ScriptaLabel { Name = "lbl" + Naam.Substring(2), Text = Label, Location = new Point(16, y + 3), AutoSize = true });
            ScriptaTextBox Veld = new ScriptaTextBox { Name = Naam, Location = new Point(200, y), Width = Breedte };
            // A height makes a multi-line field for notes and texts.
            if (Hoogte > 0)
            {
                Veld.Multiline = true;
                Veld.ScrollBars = ScrollBars.Vertical;
                Veld.Height = Hoogte;
            }
            Formulier.Controls.Add(Veld);
            y += Veld.Height + 8;
            return Veld;
        }

        internal static ScriptaCheckBox Vink(Control Formulier, string Naam, string Tekst, ref int y)
        {
            ScriptaCheckBox Vak = new ScriptaCheckBox { Name = Naam, Text = Tekst, Location = new Point(200, y), AutoSize = true };
            Formulier.Controls.Add(Vak);
            y += 28;
            return Vak;
        }

        /// <summary>
        /// A button placed at x on the line y (not moving y).
        /// </summary>
        internal static ScriptaButton Knop(Control Formulier, string Naam, string Tekst, int x, int y, System.EventHandler Klik)
        {
            ScriptaButton Knop = new ScriptaButton { Name = Naam, Text = Tekst, Location = new Point(x, y), Size = new Size(150, 28) };
            Knop.Click += Klik;
            Formulier.Controls.Add(Knop);
            return Knop;
        }
    }
}
