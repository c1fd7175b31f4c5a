/*
 * Walks every team of the tenant once. Teams whose MailNickName is missing from SPTeams (compared
 * ignoring case) are registered. Then, for each list named in the active SPKolommen rows, the
 * site's existing fields are read with Get-PnPField and the missing ones are added with
 * Add-PnPField, matching fields on internal name ignoring case. Each team gets one result line,
 * and a final line totals the teams, the registrations and the added columns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.DataLayer.SPKolommen;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Achterstallig onderhoud 2023: legt elk team van de tennant dat nog niet in MA..SPTeams staat vast en
    /// voegt aan de site van elk team de actieve metadata kolommen (MA..SPKolommen) toe die er nog niet zijn.
    /// </summary>
    public class FrmSPMaintenance2023 : FrmBelvoBexBasis
    {
        private ScriptaTextBox tbResultaat;

        public FrmSPMaintenance2023()
        {
            Name = "FrmSPMaintenance2023";
            Text = "SP Maintenance 2023";
            ClientSize = new System.Drawing.Size(700, 460);
            ScriptaButton knBijwerken = clSharePointVelden.Veld(this, new ScriptaButton() { Name = "knBijwerken", Text = "Werk alle teams bij", Width = 200 }, "", 20);
            tbResultaat = clSharePointVelden.Veld(this, new ScriptaTextBox() { Name = "tbResultaat", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Width = 450, Height = 360 }, "Resultaat", 60);
            knBijwerken.Click += new EventHandler(KnBijwerken_Click);
        }

        private async void KnBijwerken_Click(object sender, EventArgs e)
        {
            await WerkTeamsBij();
        }

        private async Task WerkTeamsBij()
        {
            // The box is cleared first because results are appended team by team.
            tbResultaat.Text = "";
            // Only active column definitions are used, sorted by KolomCode, so within each list
            // the fields are added in code order.
            DataRow[] drKolommen = (await SPKolommen.pubdtSPKolommen(true)).Select("KolomActief = true", "KolomCode");
            // The registered team codes are read once, before the loop.
            DataTable dtGeregistreerd = await clMisaData.dtAlgemeenAsync("Select TeamCode from MA" + Program.VestigingString + "SPTeams");
            DataTable dtTeams = await clTeams2022.GetAllTeams();
            int Geregistreerd = 0;
            int Toegevoegd = 0;
            foreach (DataRow drTeam in dtTeams.Rows)
            {
                string Nick = drTeam["MailNickName"].ToString();
                string Regel = $"{drTeam["NaamDisplay"]}:";
                // A case-insensitive match of MailNickName against TeamCode decides whether the
                // team still needs a row in SPTeams.
                if (!dtGeregistreerd.Rows.Cast<DataRow>().Any(dr => string.Equals(dr["TeamCode"].ToString(), Nick, StringComparison.OrdinalIgnoreCase)))
                {
                    await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "SPTeams (TeamCode, TeamNaam, TeamActief, TeamLogGebruiker, TeamLogDatum) " +
                        "values (@Code, @Naam, true, @Gebruiker, now())", true,
                        new MySqlParameter("@Code", Nick), new MySqlParameter("@Naam", drTeam["NaamDisplay"].ToString()), new MySqlParameter("@Gebruiker", Program.Gebruiker));
                    Geregistreerd++;
                    Regel += " vastgelegd;";
                }
                int KolommenTeam = 0;
                // Per lijst worden eerst de kolommen opgehaald die de site al heeft.
                foreach (IGrouping<string, DataRow> Lijst in drKolommen.GroupBy(dr => dr["KolomList"].ToString() == "" ? "Documenten" : dr["KolomList"].ToString()))
                {
                    // There is one Get-PnPField call per list, run against the team's site, with
                    // the list name quoted by PowerShellTekst.
                    Collection<PSObject> Bestaand = await clPowerShellUtil.InvokePowerShellCommand(
                        new string[] { "Get-PnPField -List " + clPowerShellUtil.PowerShellTekst(Lijst.Key) }, true, clSharePointVelden.SiteUrl(Nick));
                    // InternalName is read by reflection on each returned base object; the set
                    // compares ignoring case, so a site field that differs only in case counts as
                    // present.
                    HashSet<string> Aanwezig = new HashSet<string>(Bestaand.Select(ps => ps.BaseObject.GetType().GetProperty("InternalName").GetValue(ps.BaseObject, null).ToString()), StringComparer.OrdinalIgnoreCase);
                    // Builds one Add-PnPField line per missing field. DisplayName falls back to
                    // the internal name and Type falls back to Text, and -AddToDefaultView is
                    // appended only when KolomAddToDefaultView is true. Example: code X with an
                    // empty internal name, display name and type gives -DisplayName X,
                    // -InternalName X and -Type Text.
                    string[] Instructies = Lijst.Where(dr => !Aanwezig.Contains(InterneNaam(dr))).Select(dr =>
                        "Add-PnPField -List " + clPowerShellUtil.PowerShellTekst(Lijst.Key) +
                        " -DisplayName " + clPowerShellUtil.PowerShellTekst(dr["KolomDisplayName"].ToString() == "" ? InterneNaam(dr) : dr["KolomDisplayName"].ToString()) +
                        " -InternalName " + clPowerShellUtil.PowerShellTekst(InterneNaam(dr)) +
                        " -Type " + clPowerShellUtil.PowerShellTekst(dr["KolomType"].ToString() == "" ? "Text" : dr["KolomType"].ToString()) +
                        " -Group " + clPowerShellUtil.PowerShellTekst(dr["KolomGroup"].ToString()) +
                        (Convert.ToBoolean(dr["KolomAddToDefaultView"]) ? " -AddToDefaultView" : "")).ToArray();
                    // No PowerShell call is made when every field already exists; the count for
                    // that list then stays 0.
                    if (Instructies.Length > 0)
                    {
                        // Add-PnPField geeft elke toegevoegde kolom terug.
                        KolommenTeam += (await clPowerShellUtil.InvokePowerShellCommand(Instructies, true, clSharePointVelden.SiteUrl(Nick))).Count;
                    }
                }
                Toegevoegd += KolommenTeam;
                // Each team line shows the display name, the word vastgelegd when the team was
                // inserted just now, and the number of columns added.
                tbResultaat.AppendText($"{Regel} {KolommenTeam} kolom(men) toegevoegd\r\n");
            }
            // The totals line counts every team in the tenant, including those that needed no
            // change.
            tbResultaat.AppendText($"{dtTeams.Rows.Count} teams, {Geregistreerd} vastgelegd, {Toegevoegd} kolommen toegevoegd\r\n");
        }

        /// <summary>
        /// Used both for the presence check and for -InternalName, so both steps agree on the name;
        /// an empty KolomInternalName falls back to KolomCode.
        /// </summary>
        private static string InterneNaam(DataRow drKolom)
        {
            return drKolom["KolomInternalName"].ToString() == "" ? drKolom["KolomCode"].ToString() : drKolom["KolomInternalName"].ToString();
        }
    }
}
