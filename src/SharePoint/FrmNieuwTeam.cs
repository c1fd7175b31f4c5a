/*
 * A form with name, nickname and description fields that creates a team through
 * clTeams2022.CreateTeam, writes a row for it to SPTeams and, if the box is ticked, adds the
 * standard folders. The steps run in a fixed order: input check, team creation, database insert,
 * folders, confirmation, and then close. An empty group ID from the creation step stops the run
 * before anything is written to the database.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Maakt een nieuw team in de tennant (clTeams2022.CreateTeam), legt het vast in MA..SPTeams en voegt
    /// desgewenst de standaard mappen toe.
    /// </summary>
    public class FrmNieuwTeam : FrmBelvoBexBasis
    {
        private ScriptaTextBox tbDisplayName;
        private ScriptaTextBox tbMailNickName;
        private ScriptaTextBox tbDescription;
        private ScriptaCheckBox cbStandaardMappen;
        private ScriptaButton knMaakTeam;

        public FrmNieuwTeam()
        {
            Name = "FrmNieuwTeam";
            Text = "Nieuw Team";
            ClientSize = new System.Drawing.Size(500, 230);
            // Veld places each control beside its label at the given top offset; text boxes left
            // at the default width of 100 are widened to 300.
            tbDisplayName = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbDisplayName" }, "Naam", 20);
            tbMailNickName = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbMailNickName" }, "Nickname (site)", 50);
            tbDescription = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbDescription" }, "Omschrijving", 80);
            cbStandaardMappen = clSharePointVelden.Veld(this, new ScriptaCheckBox() { Name = "cbStandaardMappen", Checked = true, AutoSize = true, Text = "standaard mappen toevoegen" }, "Mappen", 110);
            knMaakTeam = clSharePointVelden.Veld(this, new ScriptaButton() { Name = "knMaakTeam", Text = "Maak team", Width = 120 }, "", 150);
            knMaakTeam.Click += new EventHandler(KnMaakTeam_Click);
        }

        /// <summary>
        /// The handler only awaits MaakTeam, so all the work and its early returns stay in one
        /// awaitable method.
        /// </summary>
        private async void KnMaakTeam_Click(object sender, EventArgs e)
        {
            await MaakTeam();
        }

        private async Task MaakTeam()
        {
            // Both name and nickname are required, because the nickname becomes the TeamCode and
            // is the key passed to AddStandaardMappen.
            if (tbDisplayName.Text.Trim() == "" || tbMailNickName.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Geef de naam en de nickname van het nieuwe team", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }
            // The values are trimmed each time they are read, so leading and trailing spaces reach
            // neither the team, the table nor the folder call.
            string GroupID = await clTeams2022.CreateTeam(tbDisplayName.Text.Trim(), tbMailNickName.Text.Trim(), tbDescription.Text.Trim());
            if (GroupID == "")
            {
                // De foutmelding van PowerShell is al getoond; het formulier blijft open om te corrigeren.
                return;
            }
            // The row is written only after the team exists, with TeamCode set to the nickname,
            // TeamActief set to true, and the current user and the database time stored as log
            // data.
            await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "SPTeams (TeamCode, TeamNaam, TeamActief, TeamLogGebruiker, TeamLogDatum) " +
                "values (@Code, @Naam, true, @Gebruiker, now())", true,
                new MySqlParameter("@Code", tbMailNickName.Text.Trim()), new MySqlParameter("@Naam", tbDisplayName.Text.Trim()), new MySqlParameter("@Gebruiker", Program.Gebruiker));
            if (cbStandaardMappen.Checked)
            {
                // Folder creation uses the same trimmed nickname that was stored as TeamCode.
                await clTeams2022.AddStandaardMappen(tbMailNickName.Text.Trim());
            }
            ScriptaMessageBoxNew.Show($"Team {tbDisplayName.Text.Trim()} is aangemaakt", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            // The form closes only after a successful run; on a failed input check or a failed
            // creation it stays open with its input intact.
            Close();
        }
    }
}
