/*
 * Turns the inherited project list into a year-end screen. The Niet actief cell flips one
 * project's ProjectNonActief in the branch's Projects table, and Alle afsluiten sets it for every
 * project of the administration chosen in mcbAdministraties. Both write straight to the database
 * and then call VulDGVAsync, so the grid shows the stored state; clicks anywhere else go to the
 * base handler.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Year-end: closes the projects of the chosen administration (ProjectNonActief), so that
    /// Kopieer projecten leaves them behind in the old year. A click on Niet actief closes or
    /// reopens one project; Alle afsluiten closes them all.
    /// </summary>
    public class FrmBelvoBexProjectenAfgesloten : FrmBelvoBexProjectSelect
    {
        public FrmBelvoBexProjectenAfgesloten()
        {
            Name = "FrmBelvoBexProjectenAfgesloten";
            Text = "Afsluiten projecten";
            rbAlles.Checked = true;
            knScriptaNieuw.Visible = false;
            clProjectVelden.Knop(this, "knAllesAfsluiten", "Alle afsluiten", 1080, 22, knAllesAfsluiten_Click);
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Headers, row headers and every column except ProjectNonActief keep the inherited
            // click behaviour.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "ProjectNonActief")
            {
                base.dgvSelect_CellClick(sender, e);
                return;
            }
            // The toggle happens in SQL: not ifnull(..., false) turns NULL into true, so the first
            // click closes an unmarked project and a second click reopens it.
            await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "Projects set ProjectNonActief = not ifnull(ProjectNonActief, false) where Proj_Nummer = @nummer", true,
                new MySqlParameter("@nummer", Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["Proj_Nummer"].Value)));
            await VulDGVAsync();
        }

        private async void knAllesAfsluiten_Click(object sender, EventArgs e)
        {
            // With no administration selected, the ?? gives "", and the check below stops before
            // any update is run.
            string Administratie = Convert.ToString(mcbAdministraties?.SelectedValue ?? "");
            if (Administratie == "")
            {
                ScriptaMessageBoxNew.Show("Selecteer eerst een administratie", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            if (ScriptaMessageBoxNew.Show("Alle projecten van administratie " + Administratie + " afsluiten?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "", Name) != DialogResult.Yes)
            {
                return;
            }
            // The update matches on Adm_Code alone, so every project of the administration is
            // closed, whatever the grid happens to show.
            await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "Projects set ProjectNonActief = true where Adm_Code = @adm", true, new MySqlParameter("@adm", Administratie));
            await VulDGVAsync();
        }
    }
}
