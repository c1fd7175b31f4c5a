using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Gedeeld door de SharePoint formulieren: een invoerveld met label plaatsen en het adres van de site van een team.
    /// </summary>
    internal static class clSharePointVelden
    {
        /// <summary>
        /// Zet Invoer met het label ervoor op hoogte Boven van het formulier en geeft Invoer terug.
        /// </summary>
        internal static T Veld<T>(Control Formulier, T Invoer, string Label, int Boven) where T : Control
        {
            Formulier.Controls.Add(new ScriptaLabel() { Text = Label, Location = new Point(16, Boven + 3), AutoSize = true });
            Invoer.Location = new Point(160, Boven);
            if (Invoer is TextBox && Invoer.Width == 100)
            {
                Invoer.Width = 300;
            }
            Formulier.Controls.Add(Invoer);
            return Invoer;
        }

        /// <summary>
        /// De site van een team, zoals clTeams2022 hem opbouwt uit de MailNickName.
        /// </summary>
        internal static string SiteUrl(string TeamMailNickName)
        {
            return $"https://misaadvies.sharepoint.com/sites/{TeamMailNickName}";
        }
    }
}
