/*
 * Lets the user choose a project leader and whether to see only unfinished activities, then
 * queries the active project activities and shows them in a FastReport preview. Each row carries
 * its status code, deadline, next action and total active hours. The constructor lays out the
 * fields. Load sets up the employee combo box named mcbEmployee, which the preview button later
 * reads by name, so the preview depends on Load having run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Edneeis.Controls;
using FastReport;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Report of the project activities (MA{vv}StatusProject) with their status, deadline and next
    /// action, optionally for one project leader and only those not ready yet.
    /// </summary>
    public class FrmBelvoBexReportProjectStatus : FrmBelvoBexBasis
    {
        private ScriptaTextBox tbProjectLeider;
        private ScriptaCheckBox cbAlleenOpen;

        public FrmBelvoBexReportProjectStatus()
        {
            Name = "FrmBelvoBexReportProjectStatus";
            Text = "Rapport Project Activiteiten";
            Controls.Add(new ScriptaLabel { Text = "Rapport Project Activiteiten", Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold), Location = new Point(16, 12), AutoSize = true });
            // y is passed by ref, so each field helper places its control at y and moves y down;
            // the buttons then go 10 pixels below the last field.
            int y = 56;
            tbProjectLeider = clProjectVelden.Tekst(this, "tbProjectLeider", "Projectleider (leeg = allen)", ref y, 250);
            cbAlleenOpen = clProjectVelden.Vink(this, "cbAlleenOpen", "Alleen activiteiten die nog niet gereed zijn", ref y);
            // The report starts with only the activities that are not ready.
            cbAlleenOpen.Checked = true;
            clProjectVelden.Knop(this, "knPreview", "Preview", 16, y + 10, knPreview_Click);
            clProjectVelden.Knop(this, "knSluit", "Sluit", 176, y + 10, (s, e) => Close());
            Load += async (s, e) =>
            {
                // After this call the selection of the combo box named mcbEmployee is cleared, so
                // the form opens without a leader, which the query treats as all leaders.
                await clMisaMCB.mcbEmployeeCreate(this, tbProjectLeider, ttScripta, null, false);
                ((ComboBox)Controls["mcbEmployee"]).SelectedIndex = -1;
            };
        }

        private async void knPreview_Click(object sender, EventArgs e)
        {
            string v = Program.VestigingString;
            // Both no selection (SelectedValue null) and a missing control (the ?. operator)
            // become "", which selects every leader.
            string Leider = Convert.ToString(((MultiColumnComboBox)Controls["mcbEmployee"])?.SelectedValue ?? "");
            // The subquery adds up only the active time rows of each activity, giving 0 when there
            // are none. The left join keeps activities without a status row, whose Status is then
            // null. With the checkbox set, a null Gereed counts as not ready.
            string sql = "Select S.StatusProjectProject as Project, S.StatusProjectOmschrijving as Activiteit, S.StatusProjectProjectLeider as Projectleider, Status.StatusCode as Status," +
                " S.StatusProjectDeadline as Deadline, S.StatusProjectVolgendeActie as VolgendeActie, S.StatusProjectVolgendeActieToelichting as Actie, S.StatusProjectGereed as Gereed," +
                " (Select ifnull(sum(T.StatusTijdbestedingUren), 0) from MA" + v + "StatusTijdbesteding as T where T.StatusTijdbestedingProjectID = S.StatusProjectID and T.StatusTijdbestedingActief) as Uren" +
                " from MA" + v + "StatusProject as S left join MA" + v + "StatusProjectStatus as Status on Status.StatusID = S.StatusProjectStatus" +
                " where S.StatusProjectActief and (@leider = '' or S.StatusProjectProjectLeider = @leider)" +
                (cbAlleenOpen.Checked ? " and not ifnull(S.StatusProjectGereed, false)" : "") +
                " order by S.StatusProjectProject, S.StatusProjectDeadline";
            DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@leider", Leider));
            // With no rows, no report is built; only a message is shown.
            if (dt.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen project activiteiten gevonden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            Report rptProjectStatus = new Report();
            rptProjectStatus.Name = "Project Activiteiten";
            // The header gets the leader appended only when one was chosen, for example "Project
            // Activiteiten " followed by the leader.
            clFastReport.ScriptaPageHeader(rptProjectStatus, "Project Activiteiten" + (Leider == "" ? "" : " " + Leider));
            clFastReport.ScriptaPageFooter(rptProjectStatus, "BelvoBex");
            // The table is registered under the data name ProjectStatus.
            rptProjectStatus.RegisterData(dt, "ProjectStatus");
            // FastReport's Show(false) opens the preview without making it modal.
            rptProjectStatus.Show(false);
        }
    }
}
