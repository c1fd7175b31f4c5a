/*
 * Edits one project activity. The constructor lays out labelled fields through clProjectVelden,
 * passing one y by reference to each call. The Load handler builds the employee and status combo
 * boxes, lists the project's activities when the caller supplied them, and then loads the record
 * or prepares a new one. Bewaar checks project, description and hours, then saves through the
 * StatusProject data layer. After that it writes a history row when the status differs from the
 * one read at load, and a time-spent row when hours were entered. StatusOud and pubKeyValueInt
 * carry state from Load into Bewaar.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using MySql.Data.MySqlClient;
using ScriptaUtil;
using StatusProjectData = BelvoBex.DataLayer.StatusProject.StatusProject;
using StatusTijdbestedingData = BelvoBex.DataLayer.StatusTijdbesteding.StatusTijdbesteding;

namespace BelvoBex.ProjectActies
{
    /// <summary>
    /// One activity of a project (MA{vv}StatusProject) through the StatusProject data layer:
    /// pubKeyValueInt is its StatusProjectID, 0 or less a new activity for pubProjectCode. Hours
    /// filled in under "Uren deze week" are booked as time spent (StatusTijdbesteding); a changed
    /// status is kept in the status history. The project's active activities (pubdtProjectStatus)
    /// are listed beside it.
    /// </summary>
    public class FrmBelvoBexProjectStatusMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// The caller must set this before the form loads. Only when it has rows does Load add the
        /// read-only grid beside the fields.
        /// </summary>
        public DataTable pubdtProjectStatus;
        public string pubProjectCode = "";

        private StatusProjectData Status;
        /// <summary>
        /// Filled only for an existing activity. For a new one it keeps the int default 0, so
        /// Bewaar compares the saved status against 0.
        /// </summary>
        private int StatusOud;
        private ScriptaTextBox tbStatusProjectProject, tbStatusProjectOmschrijving, tbStatusProjectLastChangeDate, tbStatusProjectGereedDatum, tbUren, tbProjectLeider, tbStatus;
        private ScriptaCheckBox cbStatusProjectGereed, cbStatusProjectActief;
        private ScriptaLabel lblUrenTotaal;

        public FrmBelvoBexProjectStatusMaint()
        {
            Name = "FrmBelvoBexProjectStatusMaint";
            Text = "Projectactiviteit";
            // Each clProjectVelden call receives y by reference, and the final y sets the client
            // height at ClientSize below.
            int y = 60;
            tbStatusProjectProject = clProjectVelden.Tekst(this, "tbStatusProjectProject", "Project", ref y, 150);
            tbStatusProjectOmschrijving = clProjectVelden.Tekst(this, "tbStatusProjectOmschrijving", "Activiteit", ref y, 380);
            tbProjectLeider = clProjectVelden.Tekst(this, "tbProjectLeider", "Projectleider", ref y, 250);
            clProjectVelden.Tekst(this, "tbStatusProjectMedewerker", "Medewerker", ref y, 100);
            tbStatus = clProjectVelden.Tekst(this, "tbStatus", "Status", ref y, 300);
            clProjectVelden.Tekst(this, "tbStatusProjectPlanningDatum", "Planning", ref y, 100).ScriptaDatumVeld = true;
            clProjectVelden.Tekst(this, "tbStatusProjectPlanningToelichting", "Toelichting planning", ref y, 380);
            clProjectVelden.Tekst(this, "tbStatusProjectDeadline", "Deadline", ref y, 100).ScriptaDatumVeld = true;
            clProjectVelden.Tekst(this, "tbStatusProjectDeadlineToelichting", "Toelichting deadline", ref y, 380);
            clProjectVelden.Tekst(this, "tbStatusProjectVolgendeActie", "Volgende actie", ref y, 100).ScriptaDatumVeld = true;
            clProjectVelden.Tekst(this, "tbStatusProjectVolgendeActieToelichting", "Toelichting volgende actie", ref y, 380);
            clProjectVelden.Tekst(this, "tbStatusProjectAantekening", "Aantekening", ref y, 380, 60);
            cbStatusProjectGereed = clProjectVelden.Vink(this, "cbStatusProjectGereed", "Gereed", ref y);
            tbStatusProjectGereedDatum = clProjectVelden.Tekst(this, "tbStatusProjectGereedDatum", "Gereed op", ref y, 100);
            tbStatusProjectGereedDatum.ScriptaDatumVeld = true;
            cbStatusProjectActief = clProjectVelden.Vink(this, "cbStatusProjectActief", "Actief", ref y);
            tbUren = clProjectVelden.Tekst(this, "tbUren", "Uren deze week", ref y, 60);
            // Placed to the right of the hours box, 3 pixels lower to line up with its text.
            // ToonUrenTotaal fills it.
            lblUrenTotaal = new ScriptaLabel { Name = "lblUrenTotaal", Location = new Point(270, tbUren.Top + 3), AutoSize = true };
            Controls.Add(lblUrenTotaal);
            // Kept out of sight: set to the moment of saving, after the data layer has checked the
            // moment of reading against the database.
            tbStatusProjectLastChangeDate = clProjectVelden.Tekst(this, "tbStatusProjectLastChangeDate", "", ref y, 150);
            tbStatusProjectLastChangeDate.Visible = false;
            tbStatusProjectLastChangeDate.ScriptaDatumTijdVeld = true;
            // The width of 1000 leaves room for the activities grid that Load places at x 620.
            ClientSize = new Size(1000, y + 20);
            Load += FrmBelvoBexProjectStatusMaint_Load;
        }

        private async void FrmBelvoBexProjectStatusMaint_Load(object sender, EventArgs e)
        {
            // Both creations are awaited first, because the next lines look up mcbEmployee and
            // mcbProjectStatus by name. Their selections are cleared so that only loading or the
            // project default sets a value.
            await clMisaMCB.mcbEmployeeCreate(this, tbProjectLeider, ttScripta);
            await clMisaMCB.mcbProjectStatusStatusCreate(this, tbStatus, ttScripta);
            ((ComboBox)Controls["mcbEmployee"]).SelectedIndex = -1;
            ((ComboBox)Controls["mcbProjectStatus"]).SelectedIndex = -1;

            if (pubdtProjectStatus != null && pubdtProjectStatus.Rows.Count > 0)
            {
                // The grid is created only here, with the caller's table as its data source.
                DataGridView dgvActiviteiten = new DataGridView { Name = "dgvActiviteiten", Location = new Point(620, 60), Size = new Size(360, 300), ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
                Controls.Add(dgvActiviteiten);
                dgvActiviteiten.DataSource = pubdtProjectStatus;
                foreach (DataGridViewColumn Kolom in dgvActiviteiten.Columns)
                {
                    // Of all the caller's columns, only description, deadline and next action stay
                    // visible.
                    Kolom.Visible = Kolom.Name == "StatusProjectOmschrijving" || Kolom.Name == "StatusProjectDeadline" || Kolom.Name == "StatusProjectVolgendeActie";
                }
            }

            // For an existing activity the project code comes from the loaded record. This makes
            // the project box read-only below, and StatusOud keeps the status as read for the
            // history check.
            if (pubKeyValueInt > 0)
            {
                Status = new StatusProjectData();
                await Status.LaadDataToForm(this, pubKeyValueInt);
                StatusOud = Status.pubStatusProjectStatus;
                pubProjectCode = Status.pubStatusProjectProject;
            }
            else
            {
                // ID -1 with the new flag marks the record for insertion when SaveDataFromForm
                // runs.
                Status = new StatusProjectData { pubStatusProjectID = -1, pubNewStatusProject = true };
                tbStatusProjectProject.Text = pubProjectCode ?? "";
                cbStatusProjectActief.Checked = true;
                // A new activity starts with the project's leader.
                DataTable dtProject = await ScriptaMySql.dtParameterAsync("Select Emp_Nr from MA" + Program.VestigingString + "Projects where Proj_Code = @code order by Adm_Code desc", true, new MySqlParameter("@code", pubProjectCode ?? ""));
                // When no project row matches, for example with an empty code, the employee box
                // stays cleared.
                if (dtProject.Rows.Count > 0)
                {
                    ((MultiColumnComboBox)Controls["mcbEmployee"]).SelectedValue = dtProject.Rows[0]["Emp_Nr"];
                }
            }
            // The project of an activity opened for a project stays that project.
            tbStatusProjectProject.ReadOnly = !string.IsNullOrEmpty(pubProjectCode);
            await ToonUrenTotaal();
        }

        private async Task ToonUrenTotaal()
        {
            // Sums the active time-spent rows booked on this activity; ifnull turns the null sum
            // of no rows into 0. "0.##" shows 8 as "8", 7.5 as "7.5" and 2.333 as "2.33", with the
            // current culture's decimal separator.
            DataTable dt = await ScriptaMySql.dtParameterAsync("Select ifnull(sum(StatusTijdbestedingUren), 0) from MA" + Program.VestigingString + "StatusTijdbesteding where StatusTijdbestedingProjectID = @id and StatusTijdbestedingActief", true, new MySqlParameter("@id", pubKeyValueInt));
            lblUrenTotaal.Text = "totaal " + Convert.ToDouble(dt.Rows.Count > 0 ? dt.Rows[0][0] : 0).ToString("0.##") + " uur";
        }

        protected override async Task Bewaar()
        {
            // Both project and description are required. Nothing is saved and the form stays open
            // when either is blank after trimming.
            if (tbStatusProjectProject.Text.Trim() == "" || tbStatusProjectOmschrijving.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Vul project en activiteit in, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // The code only has to exist in Projects under any Adm_Code.
            DataTable dtProject = await ScriptaMySql.dtParameterAsync("Select Proj_Code from MA" + Program.VestigingString + "Projects where Proj_Code = @code", true, new MySqlParameter("@code", tbStatusProjectProject.Text.Trim()));
            if (dtProject.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Project " + tbStatusProjectProject.Text.Trim() + " bestaat niet, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            double Uren = 0;
            // Commas become dots before an invariant parse, so "7,5" and "7.5" both give 7.5.
            // "1.000,5" becomes "1.000.5" and is refused. An empty box leaves Uren at 0, so no
            // time is booked.
            if (tbUren.Text.Trim() != "" && !double.TryParse(tbUren.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out Uren))
            {
                ScriptaMessageBoxNew.Show("Ongeldig aantal uren, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // Ready without a date is ready today.
            if (cbStatusProjectGereed.Checked && tbStatusProjectGereedDatum.Text.Trim() == "")
            {
                // The date is written in dd-MM-yyyy format, matching the timestamp format on the
                // next line.
                tbStatusProjectGereedDatum.Text = DateTime.Today.ToString("dd-MM-yyyy");
            }
            tbStatusProjectLastChangeDate.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            // When the data layer refuses the save, no history or time rows are written and the
            // form stays open.
            if (!await Status.SaveDataFromForm(this))
            {
                return;
            }
            if (pubKeyValueInt <= 0)
            {
                // The new row's ID is taken as the highest StatusProjectID of its project. It is
                // kept in pubKeyValueInt so the history and time rows below refer to it.
                DataTable dtNieuw = await ScriptaMySql.dtParameterAsync("Select max(StatusProjectID) from MA" + Program.VestigingString + "StatusProject where StatusProjectProject = @code", true, new MySqlParameter("@code", Status.pubStatusProjectProject));
                pubKeyValueInt = Convert.ToInt32(dtNieuw.Rows[0][0]);
            }

            // For an existing activity, only a change from the status read at load writes history.
            // For a new one any status other than 0 does.
            if (Status.pubStatusProjectStatus != StatusOud)
            {
                await ScriptaMySql.RunSQLParameterAsync("Insert into MA" + Program.VestigingString + "StatusHistorie (StatusProjectID, StatusProjectStatus, StatusProjectProjectLeider, StatusHistorieDatum) values (@id, @status, @leider, now())", true,
                    new MySqlParameter("@id", pubKeyValueInt), new MySqlParameter("@status", Status.pubStatusProjectStatus), new MySqlParameter("@leider", Status.pubStatusProjectProjectLeider));
            }

            // Only a zero amount books nothing; a negative amount is booked as entered.
            if (Uren != 0)
            {
                // The week number uses the invariant calendar with Monday-started weeks and
                // FirstFourDayWeek. Early January days before the first such week get the previous
                // year's last number, 52 or 53.
                StatusTijdbestedingData Tijd = new StatusTijdbestedingData
                {
                    pubStatusTijdbestedingID = -1,
                    pubNewStatusTijdbesteding = true,
                    pubStatusTijdbestedingProjectID = pubKeyValueInt,
                    pubStatusTijdbestedingProjectLeider = Status.pubStatusProjectProjectLeider,
                    pubStatusTijdbestedingWeek = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(DateTime.Today, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday),
                    pubStatusTijdbestedingUren = Uren,
                    pubStatusTijdbestedingLastChangeDate = DateTime.Now
                };
                await Tijd.SaveData();
            }
            // The form closes only after the activity, the history and the hours have all been
            // written.
            Close();
        }
    }
}
