/*
 * Copies a local folder tree into the General folder of a team's documents. It builds one list of
 * PnP PowerShell commands: an Add-PnPFolder for each subfolder, then an Add-PnPFile for each file.
 * The whole list runs in a single call against the site URL derived from the team nickname. Doel
 * maps each local parent folder to its path under the target folder. The returned objects are then
 * counted as folders or files for the result text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Conversie 2019: zet een map van het bestandssysteem met zijn submappen en bestanden over naar de map
    /// General van de documenten van een team (Add-PnPFolder, Add-PnPFile).
    /// </summary>
    public class FrmDrameviaSharePointConversie2019 : FrmBelvoBexBasis
    {
        /// <summary>
        /// Every target path is this folder, or this folder followed by the relative path of a
        /// subfolder.
        /// </summary>
        private const string DoelMap = "Shared Documents/General";
        private ScriptaTextBox tbTeam;
        private ScriptaTextBox tbBronMap;
        private ScriptaTextBox tbResultaat;

        public FrmDrameviaSharePointConversie2019()
        {
            Name = "FrmDrameviaSharePointConversie2019";
            Text = "Conversie 2019";
            ClientSize = new System.Drawing.Size(700, 400);
            // Veld returns the control it is given, so the field keeps a typed reference to it.
            tbTeam = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbTeam" }, "Team (nickname)", 20);
            tbBronMap = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbBronMap", Width = 450 }, "Bronmap", 50);
            ScriptaButton knConverteer = clSharePointVelden.Veld(this, new ScriptaButton() { Name = "knConverteer", Text = "Converteer", Width = 120 }, "", 80);
            tbResultaat = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbResultaat", Multiline = true, ReadOnly = true, Width = 450, Height = 200 }, "Resultaat", 120);
            knConverteer.Click += new EventHandler(KnConverteer_Click);
        }

        private async void KnConverteer_Click(object sender, EventArgs e)
        {
            await Converteer();
        }

        private async Task Converteer()
        {
            string Bron = tbBronMap.Text.Trim();
            // Stops with a message when the nickname is empty or the source folder does not exist;
            // nothing is sent.
            if (tbTeam.Text.Trim() == "" || !Directory.Exists(Bron))
            {
                ScriptaMessageBoxNew.Show("Geef de nickname van het team en een bestaande bronmap", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // Eerst de mappen, bovenliggende voor onderliggende, daarna de bestanden.
            List<string> Instructies = Directory.GetDirectories(Bron, "*", SearchOption.AllDirectories).OrderBy(Map => Map.Length).Select(Map =>
                "Add-PnPFolder -Name " + clPowerShellUtil.PowerShellTekst(Path.GetFileName(Map)) + " -Folder " + clPowerShellUtil.PowerShellTekst(Doel(Bron, Path.GetDirectoryName(Map)))).ToList();
            // Files come after all folders, so each target folder already exists when its file is
            // added. They are sorted by full path to give a fixed order. Sorting folders by length
            // works because a parent's path is a prefix of, and shorter than, its child's path.
            Instructies.AddRange(Directory.GetFiles(Bron, "*", SearchOption.AllDirectories).OrderBy(Bestand => Bestand).Select(Bestand =>
                "Add-PnPFile -Path " + clPowerShellUtil.PowerShellTekst(Bestand) + " -Folder " + clPowerShellUtil.PowerShellTekst(Doel(Bron, Path.GetDirectoryName(Bestand)))));
            // No commands means the tree has no subfolders and no files, so PowerShell is not
            // started.
            if (Instructies.Count == 0)
            {
                tbResultaat.Text = "De bronmap is leeg";
                return;
            }
            Collection<PSObject> Resultaat = await clPowerShellUtil.InvokePowerShellCommand(Instructies.ToArray(), true, clSharePointVelden.SiteUrl(tbTeam.Text.Trim()));
            // Add-PnPFile geeft een bestand terug (met een lengte), Add-PnPFolder een map.
            int Bestanden = Resultaat.Count(ps => ps.BaseObject.GetType().GetProperty("Length") != null);
            // For example, 5 results of which 3 have a Length give "2 mappen en 3 bestanden". This
            // assumes each command returns one object.
            tbResultaat.Text = $"{Resultaat.Count - Bestanden} mappen en {Bestanden} bestanden overgezet naar {tbTeam.Text.Trim()}";
        }

        /// <summary>
        /// De map in de documenten van het team die overeenkomt met de lokale map Map onder Bron.
        /// </summary>
        private static string Doel(string Bron, string Map)
        {
            // Example: Bron "C:\Data\" trims to "C:\Data" (7 characters), so Map "C:\Data\A\B"
            // leaves "\A\B", which becomes "A/B" and then "Shared Documents/General/A/B". When Map
            // is Bron itself, the rest is empty and DoelMap is returned.
            string Relatief = Map.Substring(Bron.TrimEnd(Path.DirectorySeparatorChar).Length).Replace(Path.DirectorySeparatorChar, '/').Trim('/');
            return Relatief == "" ? DoelMap : DoelMap + "/" + Relatief;
        }
    }
}
