/*
 * Lists project activities, with the code of their status, ordered by the date of the next action.
 * It opens the maintenance form for a new or chosen activity. VulDGVAsync builds the query from
 * Program.VestigingString and the rbActief choice, binds the result and adds the columns. Nieuw
 * and the Bewerk button both go through OpenActiviteit, which shows FrmBelvoBexProjectStatusMaint
 * modally and then fills the grid again, so saved changes appear at once.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.ProjectActies
{
    /// <summary>
    /// Project actions: the active activities of all projects by date of the next action (Actief:
    /// those not ready yet). Nieuw and Bewerk open the activity in FrmBelvoBexProjectStatusMaint.
    /// </summary>
    public class FrmBelvoBexProjectActiesSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexProjectActiesSelect()
        {
            Name = "FrmBelvoBexProjectActiesSelect";
            Text = "ProjectActies";
            tbFormulierNaam.Text = "ProjectActies";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            string v = Program.VestigingString;
            // Rows must always be StatusProjectActief. With rbActief checked, rows marked ready
            // are also left out, and ifnull counts a null Gereed as not ready. isnull(...) gives 0
            // for a dated row and 1 for an undated one, so sorting on it first puts activities
            // without a next-action date after all dated ones.
            string sql = "Select S.*, Status.StatusCode from MA" + v + "StatusProject as S left join MA" + v + "StatusProjectStatus as Status on Status.StatusID = S.StatusProjectStatus" +
                " where S.StatusProjectActief" + (rbActief.Checked ? " and not ifnull(S.StatusProjectGereed, false)" : "") +
                " order by isnull(S.StatusProjectVolgendeActie), S.StatusProjectVolgendeActie, S.StatusProjectProject";
            DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true);
            // Clearing first makes each fill start from only the columns added below, not from
            // those of the previous fill.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectVolgendeActie", "Volgende actie", "StatusProjectVolgendeActie", 10, -1, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectVolgendeActieToelichting", "Actie", "StatusProjectVolgendeActieToelichting", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectProject", "Project", "StatusProjectProject", 12, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectOmschrijving", "Activiteit", "StatusProjectOmschrijving", 30, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectProjectLeider", "Projectleider", "StatusProjectProjectLeider", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusCode", "Status", "StatusCode", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectDeadline", "Deadline", "StatusProjectDeadline", 10, -1, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "StatusProjectGereed", "Gereed", "StatusProjectGereed", 5, "", true);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze activiteit");
            // dgvSelect_CellClick reads the key for Bewerk from this column, so it must stay in
            // the grid even at width Program.ScriptaBreedte.
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectID", "ID", "StatusProjectID", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            await VulKleurtjes();
        }

        protected override async void Nieuw()
        {
            await OpenActiviteit(-1);
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Clicks on the header row (index -1), on the row headers (column -1) or on any column
            // but knBewerk do nothing beyond the base handling.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            await OpenActiviteit(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["StatusProjectID"].Value));
        }

        /// <summary>
        /// The maintenance form treats a key of 0 or less as a new activity, so -1 from Nieuw
        /// starts one. pubProjectCode is not set here, so the project box stays editable.
        /// </summary>
        private async Task OpenActiviteit(int StatusProjectID)
        {
            FrmBelvoBexProjectStatusMaint frmActiviteit = new FrmBelvoBexProjectStatusMaint();
            frmActiviteit.pubKeyValueInt = StatusProjectID;
            frmActiviteit.ShowDialog();
            // ShowDialog blocks until the form closes, and the grid is then filled again whether
            // or not anything was saved.
            await VulDGVAsync();
        }
    }
}
