/*
 * Runs PowerShell scripts through one shared runspace and PowerShell instance, created on first
 * use, and writes run results to a database log table. Each call queues an optional PnP site
 * connection and then the caller's scripts, and invokes them together. On the first call, a Teams
 * module import and a Teams connect are queued ahead of these. When an error occurs, the first
 * error is shown in a dialog, the failure is logged and an empty collection is returned.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Windows.Forms;
using ScriptaUtil;
using System.Management.Automation.Runspaces;
using System.IO;

namespace BelvoBex.SharePoint
{
    public static class clPowerShellUtil
    {
        /// <summary>
        /// Shared by all calls; stays null until the first CreateRunSpace and is then kept open.
        /// </summary>
        public static Runspace runspace;
        public static PowerShell PowerShellInstance;
        /// <summary>
        /// voer een powershell instructie uit, als een sitepath aangegeven is wordt er ook een connect aan deze site gemaakt
        /// </summary>
        public static async Task<Collection<PSObject>> InvokePowerShellCommand(string[] PowerShellCommands,bool Logging=true, string siteURL="" )
        {
            await Task.Delay(1);
            // Must come before any AddScript: on the first call it queues the Teams setup first,
            // and on later calls it empties the previous command list.
            CreateRunSpace();
            if (siteURL!="") 
                {                
                    // The URL is quoted by PowerShellTekst so a quote inside it cannot end the
                    // argument.
                    PowerShellInstance.AddScript($"connect-PnPOnline -Url {PowerShellTekst(siteURL)} -interactive");

                }
            for (int x=0;x <= PowerShellCommands.GetUpperBound(0);x++)
                {
                    PowerShellInstance.AddScript(PowerShellCommands[x]);
                }
            Collection <PSObject> PSOutput = PowerShellInstance.Invoke();

            if (PowerShellInstance.Streams.Error.Count > 0)
                {
                    ScriptaUtil.ScriptaMessageBoxNew.Show($"Foutmelding:\r\n\r\n" +
                    $"{PowerShellInstance.Streams.Error[0].Exception.Message}", "",
                    MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    // Only the first command is logged, even when several ran; an empty command
                    // array fails on this index.
                    await SchrijfPowerShellLog(PowerShellCommands[0], false);
                    // The instance is shared, so stale errors would otherwise make the next call
                    // report failure again.
                    PowerShellInstance.Streams.Error.Clear();
                    return new Collection<PSObject>();

                }
            if (Logging) await SchrijfPowerShellLog(PowerShellCommands[0], true);
            return PSOutput;          
        }
        /// <summary>
        /// zet een waarde als letterlijke tekst tussen enkele quotes voor gebruik in een powershell instructie
        /// </summary>
        public static string PowerShellTekst(string Waarde)
        {
            // Curly single quotes become plain ones before doubling, so all are escaped; O’Brien
            // becomes 'O''Brien', and null gives ''.
            return "'" + (Waarde ?? "").Replace("\u2018", "'").Replace("\u2019", "'").Replace("\u201A", "'").Replace("\u201B", "'").Replace("'", "''") + "'";
        }
        private static async Task SchrijfPowerShellLog(string Instructie,bool Gelukt)
            {
                // The command is put in double quotes with backslashes doubled and its double
                // quotes turned into single quotes; Gelukt is written as True or False.
                await clMisaData.RunSQL($"Insert into MA{Program.VestigingString}SPLogPowerShell ( LogGebruiker , LogCommando , LogDatum , LogComputer , LogGelukt )" +
                    $" values ('{SqlTekst(Program.Gebruiker)}', \"{Instructie.Replace("\\", "\\\\").Replace("\"","'")}\", {ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now,true)}, '{Environment.MachineName}', {Gelukt.ToString()})");
            }
        private static string SqlTekst(string Waarde)
            {
                // Doubling backslashes and single quotes keeps the value inside a single-quoted
                // SQL literal.
                return (Waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
            }
        private static bool CreateRunSpace()
        {
           // Only this null check decides setup.
           if ((object)runspace == null)
           {
                runspace = RunspaceFactory.CreateRunspace();
                runspace.Open();
                PowerShellInstance = PowerShell.Create();
                PowerShellInstance.Runspace = runspace;

                 PowerShellInstance.AddScript("Import-Module -Name MicrosoftTeams");
                   PowerShellInstance.AddScript("connect-MicrosoftTeams");
             }
            else
              PowerShellInstance.Commands.Clear();
            return true;
        }
       



    }


}
