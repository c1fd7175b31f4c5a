using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Zet de velden van de kleine onderhoudsformulieren van het factureren onder elkaar: een label links, het veld
    /// rechts ervan, op regel Top.
    /// </summary>
    internal static class clFactuurVelden
    {
        internal static ScriptaTextBox Tekst(Control Ouder, string Naam, string Label, int Top, int Breedte = 200, int Hoogte = 0)
        {
            Ouder.Controls.Add(new ScriptaLabel { Text = Label, Location = new Point(16, Top + 3), AutoSize = true });
            ScriptaTextBox tb = new ScriptaTextBox { Name = Naam, Location = new Point(160, Top), Width = Breedte };
            if (Hoogte > 0)
            {
                tb.Multiline = true;
                tb.ScrollBars = ScrollBars.Vertical;
                tb.Height = Hoogte;
            }
            Ouder.Controls.Add(tb);
            return tb;
        }

        internal static ScriptaCheckBox Vink(Control Ouder, string Naam, string Label, int Top)
        {
            ScriptaCheckBox cb = new ScriptaCheckBox { Name = Naam, Text = Label, Location = new Point(160, Top), AutoSize = true };
            Ouder.Controls.Add(cb);
            return cb;
        }
    }
}
