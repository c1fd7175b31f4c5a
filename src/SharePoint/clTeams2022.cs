/*
 * Wraps Microsoft Teams and PnP PowerShell cmdlets so the rest of the program can list teams, look
 * up a team's group ID or mail nickname, list and add team users, create a team, and add folders
 * or a text column to a team's SharePoint site. Most methods build command strings, pass them to
 * clPowerShellUtil.InvokePowerShellCommand and read the returned PSObjects through reflection on
 * BaseObject, using property names such as GroupId, DisplayName and MailNickName. Caller-supplied
 * values go through clPowerShellUtil.PowerShellTekst before being placed in a command. Site-scoped
 * work uses a URL built from the team's mail nickname, so the team must exist (for instance via
 * CreateTeam) and its nickname be known (GetGroupMailNickName) before folders or columns are
 * added. Problems are mostly reported with ScriptaMessageBoxNew and signalled by an empty string,
 * an empty table or a bool, rather than by an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Windows.Forms;
using ScriptaUtil;
using System.Data;


namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Holds no fields; each method starts its own PowerShell invocation and shares nothing with
    /// the others except what callers pass between them.
    /// </summary>
    public static class clTeams2022
    {
        public  static async Task AddStandaardMappen(string TeamMailNickName)
        {

            // The site URL is derived from the nickname, so a team created with MailNickName "x"
            // is addressed here as the site ending in /sites/x.
            string TeamMailNickNamePath = $"https://misaadvies.sharepoint.com/sites/{TeamMailNickName}";
            // Four fixed folders are created under the General channel folder of the document
            // library; the numeric prefixes 10 to 40 keep them listed in this order when sorted by
            // name.
            string[] PSInstructies = {
                $"Add-PnPFolder -Name '10 Algemeen' -Folder 'Shared Documents/General'",
                $"Add-PnPFolder -Name '20 KAM' -Folder 'Shared Documents/General'",
                $"Add-PnPFolder -Name '30 Milieu' -Folder 'Shared Documents/General'",
                $"Add-PnPFolder -Name '40 MVO' -Folder 'Shared Documents/General'"
                };
            try
            { 
             // All four commands go in one call together with the site URL, so an exception from
             // any of them ends up in the catch below.
             await clPowerShellUtil.InvokePowerShellCommand(PSInstructies, true, TeamMailNickNamePath);
            }
            catch (Exception ex)
                {
                    // The error is shown and the method returns normally, so an awaiting caller
                    // cannot tell a failed run from a successful one.
                    ScriptaMessageBoxNew.Show($"foutmelding aanmaken mappen:\r\n {ex.Message}", "",
                            MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
                    return;
                }
        }

        public static async void EditTeamType(int TypeID, string TypeCode, int TeamID, bool NewValue)
            {
                string SqlInstructie;
                if ((await clMisaData.dtAlgemeenAsync($"Select * from MA{Program.VestigingString}SPTeamTypes where TeamTypeTypeID = {TypeID} and TeamTypeTeamID = {TeamID}", "", false)).Rows.Count==0)
                        SqlInstructie = $"Insert into MA{Program.VestigingString}SPTeamTypes (TeamTypeTypeID, TeamTypeTeamID, TypeTypeCode, TeamTypeActief, TeamTypeLogGebruiker, TeamTypeLosProgramVersion, TeamTypeLogComputer, TeamTypeLastChangeDate ) values ({TypeID}, {TeamID}, '{TypeCode}, {NewValue}, '{Program.Gebruiker}', '{ScriptaUtil.Computer.VersieNummer()}', '{Environment.MachineName}',{ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true)})";
                else
                        SqlInstructie = $"Update MA{Program.VestigingString}SPTeamTypes ";
            }
       /// <summary>
       /// Returns every team as a table of TeamID, NaamDisplay, TeamDescription and MailNickName,
       /// all stored as strings and sorted by display name.
       /// </summary>
       public static async Task<DataTable> GetAllTeams()
            {
                DataTable AllTeams = new DataTable();
                AllTeams.Columns.Add("TeamID", typeof(string));
                AllTeams.Columns.Add("NaamDisplay", typeof(string));
                AllTeams.Columns.Add("TeamDescription", typeof(string));
                AllTeams.Columns.Add("MailNickName", typeof(string));
                // Get-Team without filters returns all teams the current connection can see.
                string[] PSInstructies = {"get-team"};
                Collection<PSObject> AllTeamsObject = await clPowerShellUtil.InvokePowerShellCommand(PSInstructies);
            // On an empty result the user may retry: Yes calls this method again and keeps its
            // table, No returns the empty table that already has its four columns. After a retry
            // the loop below runs over the still-empty first result and adds nothing.
            if (AllTeamsObject.Count == 0)
                {
                    if (ScriptaMessageBoxNew.Show($"Uit Sharepoint konden geen teams opgehaald worden, opnieuw proberen", "", 
                            MessageBoxButtons.YesNo, MessageBoxIcon.None, false, "", "clTeams2022") == 
                            DialogResult.No)
                    {
                        return AllTeams;
                    }
                    else AllTeams = await GetAllTeams();
                
                }
                foreach (PSObject OnderdeelTeam in AllTeamsObject)
                {
                    // Null entries in the PowerShell output are skipped.
                    if (OnderdeelTeam != null)
                    {
                        System.Reflection.PropertyInfo TeamNaamProperty = OnderdeelTeam.BaseObject.GetType().GetProperty("DisplayName");
                        string TeamNaam = TeamNaamProperty.GetValue(OnderdeelTeam.BaseObject, null).ToString();
                        string TeamDesctiption = "";
                        // A missing or null Description makes the lookup or ToString throw; the
                        // empty catch leaves the description as "".
                        try
                        {
                            TeamDesctiption = OnderdeelTeam.BaseObject.GetType().GetProperty("Description").GetValue(OnderdeelTeam.BaseObject, null).ToString();

                        }
                        catch { }
                        // GroupId and MailNickName have no such guard, so a team lacking either
                        // value throws out of the whole method.
                        string TeamID = OnderdeelTeam.BaseObject.GetType().GetProperty("GroupId").GetValue(OnderdeelTeam.BaseObject, null).ToString();

                        string TeamMailNickName = OnderdeelTeam.BaseObject.GetType().GetProperty("MailNickName").GetValue(OnderdeelTeam.BaseObject, null).ToString();
                        // A row that cannot be added is reported by team name and skipped, and the
                        // loop continues with the next team.
                        try
                        {
                            AllTeams.Rows.Add(TeamID, TeamNaam, TeamDesctiption, TeamMailNickName);
                        }
                        catch
                        {
                            ScriptaMessageBoxNew.Show("Team " + TeamNaam + " niet toe kunnen voegen aan lijst met teams", "",
                              MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                        }

                    }

                }
            // ToTable copies the rows in view order, so the returned table itself is sorted, not
            // only its view; teams "Beta" and "Alpha" come back as Alpha, Beta.
            AllTeams.DefaultView.Sort = $"NaamDisplay ASC";
            AllTeams = AllTeams.DefaultView.ToTable();
            return AllTeams;

            }
        public static async Task<string> GetGroupID(string TeamDisplayName, bool Logging = true)
            {
                // The result depends on how many teams match the display name: exactly one gives
                // its GroupId, zero or several show a message and return "", so "" covers both
                // kinds of failure.
                string PowerShellInstructie = "Get-Team -DisplayName " + clPowerShellUtil.PowerShellTekst(TeamDisplayName);
                Collection<PSObject> AllTeamsObject = await clPowerShellUtil.InvokePowerShellCommand(new string[] { PowerShellInstructie });
            if (AllTeamsObject.Count == 1)
                {
                    return AllTeamsObject[0].BaseObject.GetType().GetProperty("GroupId").GetValue(AllTeamsObject[0].BaseObject, null).ToString();
                }
            else if (AllTeamsObject.Count == 0)
                {
                    ScriptaMessageBoxNew.Show($"Geen teams met naam {TeamDisplayName} gevonden", "",
                    MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
                    return "";
                }
            else 
                    {
                        
                        ScriptaMessageBoxNew.Show($"Meerdere teams met deze naam", "",
                        MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                        return "";
                    }
             

            }
            public static async Task<string> GetGroupMailNickName(string TeamDisplayName, bool Logging = true)
            {
                // Same match-count rule as GetGroupID, but returns MailNickName, and the message
                // for several matches includes the count, for example "2 gevonden".
                string PowerShellInstructie = "Get-Team -DisplayName " + clPowerShellUtil.PowerShellTekst(TeamDisplayName);
                Collection<PSObject> AllTeamsObject = await clPowerShellUtil.InvokePowerShellCommand(new string[] { PowerShellInstructie });
            if (AllTeamsObject.Count == 1)
                {
                    return AllTeamsObject[0].BaseObject.GetType().GetProperty("MailNickName").GetValue(AllTeamsObject[0].BaseObject, null).ToString();
                }
            else if (AllTeamsObject.Count == 0)
                {
                    ScriptaMessageBoxNew.Show($"Geen teams met naam {TeamDisplayName} gevonden", "",
                    MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "formulier");
                    return "";
                
                    
                }
            else 
                    {
                        
                        ScriptaMessageBoxNew.Show($"Meerdere teams met deze naam, {AllTeamsObject.Count} gevonden.", "",
                        MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                    return "";
                    }
            }
        
        public static async Task<DataTable> GetTeamUsers( string GroupID, bool Logging=true)
            {
                await Task.Delay(1);
                string PowerShellInstructie = "Get-TeamUser -GroupID " + clPowerShellUtil.PowerShellTekst(GroupID);
                Collection<PSObject> TeamUsersObject = await clPowerShellUtil.InvokePowerShellCommand(new string[] { PowerShellInstructie });
                DataTable AllTeamUsers= new DataTable();
                // With no users the table is returned without any columns, so callers that read
                // User, UserID, Name or Role by name must check for rows or columns first.
                if (TeamUsersObject.Count == 0) return AllTeamUsers;
                AllTeamUsers.Columns.Add("User", typeof(string)); 
                AllTeamUsers.Columns.Add("UserID", typeof(string)); 
                AllTeamUsers.Columns.Add("Name", typeof(string)); 
                AllTeamUsers.Columns.Add("Role", typeof(string));
                foreach (PSObject TeamUser in TeamUsersObject)
                    {
                    // Each row takes the User, UserId, Name and Role properties in that order; a
                    // null in any of them throws and stops the listing.
                    AllTeamUsers.Rows.Add(
                            TeamUser.BaseObject.GetType().GetProperty("User").GetValue(TeamUser.BaseObject, null).ToString(), 
                            TeamUser.BaseObject.GetType().GetProperty("UserId").GetValue(TeamUser.BaseObject, null).ToString(), 
                            TeamUser.BaseObject.GetType().GetProperty("Name").GetValue(TeamUser.BaseObject, null).ToString(), 
                            TeamUser.BaseObject.GetType().GetProperty("Role").GetValue(TeamUser.BaseObject, null).ToString());
                    }
             return AllTeamUsers;
            }
        public static async Task<bool> AddKolomTekst(string TeamMailNickName, string KolomNaam, string DisplayName)
            {
                // KolomNaam serves as both display name and internal name of the new text field,
                // which is added to the "Documenten" list and its default view.
                string PowerShellInstruction = $"Add-PnpField -DisplayName {clPowerShellUtil.PowerShellTekst(KolomNaam)} -InternalName {clPowerShellUtil.PowerShellTekst(KolomNaam)} -Type Text -Group \"DrameVia - advies\" -List \"Documenten\" -AddToDefaultView";
                string TeamMailNickNamePath= $"https://misaadvies.sharepoint.com/sites/{TeamMailNickName}";
                // Here the connection to the team's site is made explicitly as the first of the
                // two commands sent together.
                string connectInstruction= $"connect-PnPOnline –Url {clPowerShellUtil.PowerShellTekst(TeamMailNickNamePath)}";
                Collection<PSObject> PowerShellResult = await clPowerShellUtil.InvokePowerShellCommand(new string[] { connectInstruction, PowerShellInstruction }, true,TeamMailNickNamePath);
            
            
            // Success is judged only by whether the commands produced any output objects, not by
            // checking for errors.
            if (PowerShellResult.Count>0)
                    {
                        return true;
                    }
                return false;
            }
        public static async Task<bool> AddMedewerker( string groupID, string Medewerker, bool  Owner=false )
            {
            // Owner true adds the user with the Owner role, otherwise as a Member.
            string TeamUser = Owner ? "Owner" : "Member";
                string PowerShellInstruction =$"Add-TeamUser -GroupId {clPowerShellUtil.PowerShellTekst(groupID)} -User {clPowerShellUtil.PowerShellTekst(Medewerker)} -Role {TeamUser}";

               Collection<PSObject> PowerShellResult = await clPowerShellUtil.InvokePowerShellCommand(new string[] { PowerShellInstruction });
            
            
            // The mapping is the reverse of AddKolomTekst: any output objects give false, no
            // output gives true.
            if (PowerShellResult.Count>0)
                    {
                        return false;
                    }
                return true;
            }
         
       

    public  static async Task<string> CreateTeam(string DisplayName, string MailNickName, string Description)
            {

                // The description is always passed, even when it is empty, and is quoted in the
                // same way as the other values.
                string PowerShellInstruction = $"new-team -DisplayName {clPowerShellUtil.PowerShellTekst(DisplayName)} -MailNickName {clPowerShellUtil.PowerShellTekst(MailNickName)} -Description {clPowerShellUtil.PowerShellTekst(Description)}";
                Collection<PSObject> PowerShellResult = await clPowerShellUtil.InvokePowerShellCommand(new string[] { PowerShellInstruction });
                if (PowerShellResult.Count > 0)
                    {
                        // The loop returns on its first element, so only the first output object's
                        // GroupId is used; no output yields "".
                        foreach (PSObject MijnPSObject in PowerShellResult)
                        {
                            string GroupID = MijnPSObject.BaseObject.GetType().GetProperty("GroupId").GetValue(MijnPSObject.BaseObject, null).ToString();
                            return GroupID;
                            
                        }
                    }
                return "";
               
            }
        }
    
}
