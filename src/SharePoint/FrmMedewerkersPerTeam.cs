/*
 * Builds a matrix of teams against active employees that have an e-mail address: one row per team
 * from clTeams2022.GetAllTeams and one column per Emp_Nr. Each cell holds the Role value of the
 * matching member in that team's member list, or an empty string when the employee is not a
 * member. The employees, the teams and each team's members are read first, in that order. The
 * filled table is then bound to the grid, with hand-made columns for the team name and for each
 * employee.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Alle teams van de tennant met per actieve medewerker (met een e-mailadres als account) zijn rol in dat
    /// team: owner, member of leeg als hij geen lid is.
    /// </summary>
    public class FrmMedewerkersPerTeam : FrmBelvoBexBasisSelect
    {
        public FrmMedewerkersPerTeam()
        {
            Name = "FrmMedewerkersPerTeam";
            tbFormulierNaam.Text = "Medewerkers per team";
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dtMedewerkers = await clMisaData.dtAlgemeenAsync("Select Emp_Nr, Ad_Name, EmpEmail from MA" + Program.VestigingString +
                "Employee where Actief = true and EmpEmail <> '' order by Emp_Nr");
            DataTable dtTeams = await clTeams2022.GetAllTeams();
            DataTable dtOverzicht = new DataTable();
            dtOverzicht.Columns.Add("NaamDisplay", typeof(string));
            foreach (DataRow drMedewerker in dtMedewerkers.Rows)
            {
                // Each employee column is named by Emp_Nr, so Emp_Nr must be unique in the result,
                // because a DataTable does not accept a second column with the same name.
                dtOverzicht.Columns.Add(drMedewerker["Emp_Nr"].ToString(), typeof(string));
            }
            foreach (DataRow drTeam in dtTeams.Rows)
            {
                // There is one member lookup per team, awaited one after the other, so the load
                // time grows with the number of teams.
                DataTable dtLeden = await clTeams2022.GetTeamUsers(drTeam["TeamID"].ToString());
                DataRow drRegel = dtOverzicht.Rows.Add(drTeam["NaamDisplay"]);
                foreach (DataRow drMedewerker in dtMedewerkers.Rows)
                {
                    // Members are matched on User against EmpEmail, ignoring letter case. A member
                    // table without any columns yields no match, so that team's row stays empty
                    // instead of reading a User column that does not exist.
                    DataRow drLid = dtLeden.Columns.Count == 0 ? null : dtLeden.Rows.Cast<DataRow>().FirstOrDefault(dr =>
                        string.Equals(dr["User"].ToString(), drMedewerker["EmpEmail"].ToString(), StringComparison.OrdinalIgnoreCase));
                    // Example: a member whose User equals the employee's EmpEmail and whose Role
                    // is owner puts owner in that employee's column; without a match the cell gets
                    // an empty string.
                    drRegel[drMedewerker["Emp_Nr"].ToString()] = drLid == null ? "" : drLid["Role"].ToString();
                }
            }

            dgvSelect.Columns.Clear();
            // Columns are added by hand, so the grid shows only the team name and the employee
            // columns, with their own headers.
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtOverzicht;
            Formulieren.AddTekstKolom(dgvSelect, "NaamDisplay", "Team", "NaamDisplay", 30);
            foreach (DataRow drMedewerker in dtMedewerkers.Rows)
            {
                Formulieren.AddTekstKolom(dgvSelect, drMedewerker["Emp_Nr"].ToString(), drMedewerker["Emp_Nr"].ToString(), drMedewerker["Emp_Nr"].ToString(), 8, 0, drMedewerker["Ad_Name"].ToString(), "C");
            }

            await base.VulDGVAsync();
        }
    }
}
