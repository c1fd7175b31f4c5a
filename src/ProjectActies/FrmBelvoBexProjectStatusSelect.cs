/*
 * Shows one row per project of Program.Adm_Code, with the number of its active activities and
 * their earliest deadline and next action. The Bewerk button hands the project code to
 * clProjectStatus.ToonProjectStatus. There is no Nieuw button.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.ProjectActies
{
    /// <summary>
    /// Project activity overview: the projects of the administration in use with the number of
    /// active activities, the first deadline and the first next action. Bewerk shows the
    /// project's activity through clProjectStatus.ToonProjectStatus.
    /// </summary>
    public class FrmBelvoBexProjectStatusSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexProjectStatusSelect()
        {
            Name = "FrmBelvoBexProjectStatusSelect";
            Text = "Projectactiviteit";
            tbFormulierNaam.Text = "Projectactiviteit";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            string v = Program.VestigingString;
            // The active condition sits in the join's ON clause, not in WHERE, so a project
            // without active activities still appears with count 0 and null dates.
            // count(S.StatusProjectID) counts only matched rows, and min takes the earliest date.
            // With rbActief checked, projects flagged ProjectNonActief are left out.
            string sql = "Select Projects.Proj_Code, Projects.Proj_Desc, Projects.Emp_Nr, count(S.StatusProjectID) as Activiteiten," +
                " min(S.StatusProjectDeadline) as Deadline, min(S.StatusProjectVolgendeActie) as VolgendeActie" +
                " from MA" + v + "Projects as Projects left join MA" + v + "StatusProject as S on S.StatusProjectProject = Projects.Proj_Code and S.StatusProjectActief" +
                " where Projects.Adm_Code = @adm" + (rbActief.Checked ? " and not Projects.ProjectNonActief" : "") +
                " group by Projects.Proj_Code, Projects.Proj_Desc, Projects.Emp_Nr order by Projects.Proj_Code";
            // Program.Adm_Code is passed as a parameter, not joined into the SQL text.
            DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@adm", Program.Adm_Code));
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Project", "Proj_Code", 12, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Projectleider", "Emp_Nr", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Activiteiten", "Activiteiten", "Activiteiten", 8, 0, "Aantal actieve activiteiten", "R", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Deadline", "Deadline", "Deadline", 10, -1, "Eerste deadline", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "VolgendeActie", "Volgende actie", "VolgendeActie", 10, -1, "Eerste volgende actie", "L", true, true, false, false, "");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Activiteit van dit project tonen of aanmaken");
            await VulKleurtjes();
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Clicks on headers or on any column but knBewerk do nothing beyond the base handling.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            // The list is filled again when this tab is chosen next.
            pubVerversDGVonActivated = true;
            clProjectStatus.ToonProjectStatus(Convert.ToString(dgvSelect.Rows[e.RowIndex].Cells["Proj_Code"].Value));
        }
    }
}
