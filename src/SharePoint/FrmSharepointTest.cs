/*
 * A test form that runs free PowerShell lines against an optional site and lists the public
 * properties of each returned object; a second button lists all teams with nickname and group ID.
 * Both buttons overwrite the result box with a count line first, then one line per object or team.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Testformulier (ontwikkeling): voert de ingevoerde PowerShell instructies uit (één per regel, met een
    /// connect aan de site als die ingevuld is) en toont wat ze teruggeven; Teams toont alle teams.
    /// </summary>
    public class FrmSharepointTest : FrmBelvoBexBasis
    {
        private ScriptaTextBox tbSite;
        private ScriptaTextBox tbInstructies;
        private ScriptaTextBox tbResultaat;

        public FrmSharepointTest()
        {
            Name = "FrmSharepointTest";
            Text = "SP Test";
            ClientSize = new System.Drawing.Size(700, 520);
            tbSite = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbSite", Width = 450 }, "Site (optioneel)", 20);
            tbInstructies = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbInstructies", Multiline = true, Width = 450, Height = 100 }, "Instructies", 50);
            ScriptaButton knUitvoeren = clSharePointVelden.Veld(this, new ScriptaButton() { Name = "knUitvoeren", Text = "Voer uit", Width = 120 }, "", 160);
            // This button is placed by hand rather than through Veld, so it sits beside Voer uit
            // on the same row, without a label.
            ScriptaButton knTeams = new ScriptaButton() { Name = "knTeams", Text = "Teams", Width = 120, Location = new System.Drawing.Point(290, 160) };
            Controls.Add(knTeams);
            tbResultaat = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbResultaat", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Width = 450, Height = 300 }, "Resultaat", 200);
            knUitvoeren.Click += new EventHandler(KnUitvoeren_Click);
            knTeams.Click += new EventHandler(KnTeams_Click);
        }

        private async void KnUitvoeren_Click(object sender, EventArgs e)
        {
            await VoerUit();
        }

        private async Task VoerUit()
        {
            // Blank and whitespace-only lines are dropped; each remaining line is passed as a
            // separate instruction.
            string[] Instructies = tbInstructies.Lines.Where(Regel => Regel.Trim() != "").ToArray();
            // When no instruction is left, nothing runs and the result box keeps its old text.
            if (Instructies.Length == 0)
            {
                return;
            }
            Collection<PSObject> Resultaat = await clPowerShellUtil.InvokePowerShellCommand(Instructies, true, tbSite.Text.Trim());
            // The text is replaced, not appended, so each run shows only its own output.
            tbResultaat.Text = $"{Resultaat.Count} object(en)\r\n";
            // Example: an object with properties A and B becomes one line "A = value; B = value";
            // a null value shows nothing after the equals sign.
            foreach (PSObject Object in Resultaat)
            {
                // Elk object als zijn publieke eigenschappen met hun waarde.
                tbResultaat.AppendText(string.Join("; ", Object.BaseObject.GetType().GetProperties()
                    .Select(Eigenschap => Eigenschap.Name + " = " + Eigenschap.GetValue(Object.BaseObject, null))) + "\r\n");
            }
        }

        private async void KnTeams_Click(object sender, EventArgs e)
        {
            // Every team is listed, without a filter.
            DataTable dtTeams = await clTeams2022.GetAllTeams();
            tbResultaat.Text = $"{dtTeams.Rows.Count} team(s)\r\n";
            foreach (DataRow drTeam in dtTeams.Rows)
            {
                // Each team is shown as display name, nickname in parentheses, then TeamID.
                tbResultaat.AppendText($"{drTeam["NaamDisplay"]} ({drTeam["MailNickName"]}) {drTeam["TeamID"]}\r\n");
            }
        }
    }
}
