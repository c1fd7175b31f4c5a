/*
 * Adds one chosen employee, identified by e-mail address, to every team as member or owner, then
 * reports per team whether it worked. Load fills the employee list. The button then fetches all
 * teams through clTeams2022 and adds the account to each team in turn. After each addition it
 * re-reads that team's users to find the account and its role. It then writes one line per team
 * and a total.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Voegt één medewerker (zijn account is zijn e-mailadres) toe aan alle teams van de tennant, als lid of
    /// als eigenaar, en toont daarna per team zijn rol zoals de tennant hem teruggeeft.
    /// </summary>
    public class FrmDrameviaSharepointMedewerkerAlleTeams : FrmBelvoBexBasis
    {
        private ComboBox cbMedewerker;
        private ScriptaCheckBox cbEigenaar;
        private ScriptaButton knToevoegen;
        private ScriptaTextBox tbResultaat;

        public FrmDrameviaSharepointMedewerkerAlleTeams()
        {
            Name = "FrmDrameviaSharepointMedewerkerAlleTeams";
            Text = "Medewerker alle teams";
            ClientSize = new System.Drawing.Size(600, 420);
            cbMedewerker = clSharePointVelden.Veld(this, new ComboBox() { Name = "cbMedewerker", DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 }, "Medewerker", 20);
            cbEigenaar = clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbEigenaar", AutoSize = true, Text = "als eigenaar (Owner)" }, "Rol", 50);
            knToevoegen = clSharePointVelden.Veld(this, new ScriptaButton() { Name = "knToevoegen", Text = "Voeg toe aan alle teams", Width = 200 }, "", 80);
            tbResultaat = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbResultaat", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Width = 400, Height = 280 }, "Resultaat", 120);
            knToevoegen.Click += new EventHandler(KnToevoegen_Click);
            Load += new EventHandler(FrmDrameviaSharepointMedewerkerAlleTeams_Load);
        }

        private async void FrmDrameviaSharepointMedewerkerAlleTeams_Load(object sender, EventArgs e)
        {
            // Only active employees with a non-empty e-mail address are listed. The list shows
            // "name (e-mail)", and the e-mail is the selected value that is used as the account.
            cbMedewerker.DataSource = await clMisaData.dtAlgemeenAsync("Select Emp_Nr, concat(Ad_Name, ' (', EmpEmail, ')') as Naam, EmpEmail from MA" + Program.VestigingString +
                "Employee where Actief = true and EmpEmail <> '' order by Ad_Name");
            cbMedewerker.DisplayMember = "Naam";
            cbMedewerker.ValueMember = "EmpEmail";
        }

        private async void KnToevoegen_Click(object sender, EventArgs e)
        {
            await VoegToeAanAlleTeams();
        }

        private async Task VoegToeAanAlleTeams()
        {
            // SelectedValue is null when nothing is chosen or the list has not been filled yet.
            if (cbMedewerker.SelectedValue == null)
            {
                ScriptaMessageBoxNew.Show("Kies eerst een medewerker", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            string Account = cbMedewerker.SelectedValue.ToString();
            // The result box is cleared, so it shows only this run.
            tbResultaat.Text = "";
            DataTable dtTeams = await clTeams2022.GetAllTeams();
            int Gelukt = 0;
            foreach (DataRow drTeam in dtTeams.Rows)
            {
                string GroupID = drTeam["TeamID"].ToString();
                // The owner checkbox decides the role for every team in this run.
                await clTeams2022.AddMedewerker(GroupID, Account, cbEigenaar.Checked);
                // PowerShell meldt een mislukte toevoeging alleen op het scherm, dus de rol wordt in het team nagekeken.
                DataTable dtLeden = await clTeams2022.GetTeamUsers(GroupID);
                // A users table without columns counts as not found, because reading dr["User"] on
                // it would fail. The account is matched without regard to case.
                DataRow drLid = dtLeden.Columns.Count == 0 ? null : dtLeden.Rows.Cast<DataRow>().FirstOrDefault(dr => string.Equals(dr["User"].ToString(), Account, StringComparison.OrdinalIgnoreCase));
                if (drLid != null)
                {
                    Gelukt++;
                }
                // Each line gives the team's display name and either the role from the team's user
                // list or "niet toegevoegd".
                tbResultaat.AppendText($"{drTeam["NaamDisplay"]}: {(drLid == null ? "niet toegevoegd" : drLid["Role"].ToString())}\r\n");
            }
            // For example, "... is lid van 8 van de 10 teams" when two teams did not list the
            // account afterwards.
            tbResultaat.AppendText($"{Account} is lid van {Gelukt} van de {dtTeams.Rows.Count} teams\r\n");
        }
    }
}
