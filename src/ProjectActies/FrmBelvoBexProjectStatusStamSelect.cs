/*
 * Holds two forms for project activity statuses. The select form reads all statuses through the
 * StatusProjectStatus data layer, filters them in memory and opens the maintenance form modally,
 * then fills the grid again. The maintenance form loads a status, or prepares a new one. Before
 * saving, it refuses an empty code or one used by another status.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;
using StatusProjectStatusData = BelvoBex.DataLayer.StatusProjectStatus.StatusProjectStatus;

namespace BelvoBex.ProjectActies
{
    /// <summary>
    /// The statuses a project activity can have (MA{vv}StatusProjectStatus); Nieuw and Bewerk open
    /// FrmBelvoBexProjectStatusStamMaint.
    /// </summary>
    public class FrmBelvoBexProjectStatusStamSelect : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexProjectStatusStamSelect()
        {
            Name = "FrmBelvoBexProjectStatusStamSelect";
            Text = "Status projectactiviteiten";
            tbFormulierNaam.Text = "Status projectactiviteiten";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            // A DataView over the data layer's table lets the Actief choice be applied in memory
            // through RowFilter, with no query of its own.
            DataView dv = new DataView(await StatusProjectStatusData.pubdtStatusProjectStatus(true));
            if (rbActief.Checked)
            {
                // Without this filter, both active and inactive statuses are shown.
                dv.RowFilter = "StatusActief = true";
            }
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dv;
            Formulieren.AddTekstKolom(dgvSelect, "StatusCode", "Code", "StatusCode", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusOmschrijving", "Omschrijving", "StatusOmschrijving", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusToelichting", "Toelichting", "StatusToelichting", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "StatusActief", "Actief", "StatusActief", 5, "Alleen actieve statussen kunnen gekozen worden", true);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze status");
            Formulieren.AddTekstKolom(dgvSelect, "StatusID", "ID", "StatusID", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            await VulKleurtjes();
        }

        protected override async void Nieuw()
        {
            await OpenStatus(-1);
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Clicks on headers or on any column but knBewerk do nothing beyond the base handling.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            await OpenStatus(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["StatusID"].Value));
        }

        /// <summary>
        /// A key of 0 or less makes the maintenance form start a new status. The grid is filled
        /// again after the dialog closes, whether or not anything was saved.
        /// </summary>
        private async Task OpenStatus(int StatusID)
        {
            FrmBelvoBexProjectStatusStamMaint frmStatus = new FrmBelvoBexProjectStatusStamMaint();
            frmStatus.pubKeyValueInt = StatusID;
            frmStatus.ShowDialog();
            await VulDGVAsync();
        }
    }

    /// <summary>
    /// One status of project activities through the StatusProjectStatus data layer; pubKeyValueInt
    /// is its StatusID, 0 or less a new status. The code is required and unique.
    /// </summary>
    public class FrmBelvoBexProjectStatusStamMaint : FrmBelvoBexBasisMaint
    {
        private StatusProjectStatusData Status;
        private ScriptaTextBox tbStatusCode, tbStatusLastChangeDate;

        public FrmBelvoBexProjectStatusStamMaint()
        {
            Name = "FrmBelvoBexProjectStatusStamMaint";
            Text = "Status projectactiviteit";
            int y = 60;
            tbStatusCode = clProjectVelden.Tekst(this, "tbStatusCode", "Code", ref y, 100);
            clProjectVelden.Tekst(this, "tbStatusOmschrijving", "Omschrijving", ref y, 300);
            clProjectVelden.Tekst(this, "tbStatusToelichting", "Toelichting", ref y, 300, 60);
            // A new status starts as active; loading an existing one can set this box otherwise.
            clProjectVelden.Vink(this, "cbStatusActief", "Actief", ref y).Checked = true;
            // Kept out of sight and set to the moment of saving in Bewaar, as in the activity
            // form.
            tbStatusLastChangeDate = clProjectVelden.Tekst(this, "tbStatusLastChangeDate", "", ref y, 150);
            tbStatusLastChangeDate.Visible = false;
            tbStatusLastChangeDate.ScriptaDatumTijdVeld = true;
            ClientSize = new Size(540, y + 20);
            Load += FrmBelvoBexProjectStatusStamMaint_Load;
        }

        private async void FrmBelvoBexProjectStatusStamMaint_Load(object sender, EventArgs e)
        {
            // Created as new first, so a key of 0 or less leaves ID -1 with the new flag. Only a
            // positive key loads the record into the form.
            Status = new StatusProjectStatusData { pubStatusID = -1, pubNewStatusProjectStatus = true };
            if (pubKeyValueInt > 0)
            {
                await Status.LaadDataToForm(this, pubKeyValueInt);
            }
        }

        protected override async Task Bewaar()
        {
            if (tbStatusCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Vul een code voor de status in, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            // The status's own row is excluded by ID. Editing ID 5 while keeping its code finds
            // nothing. For a new status the key is 0 or less, so any row with the same code blocks
            // the save.
            DataTable dtDubbel = await ScriptaMySql.dtParameterAsync("Select StatusID from MA" + Program.VestigingString + "StatusProjectStatus where StatusCode = @code and StatusID <> @id", true,
                new MySqlParameter("@code", tbStatusCode.Text.Trim()), new MySqlParameter("@id", pubKeyValueInt));
            if (dtDubbel.Rows.Count > 0)
            {
                ScriptaMessageBoxNew.Show("Status " + tbStatusCode.Text.Trim() + " bestaat al, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }
            tbStatusLastChangeDate.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
            // When saving fails, the form stays open with its input.
            if (await Status.SaveDataFromForm(this))
            {
                Close();
            }
        }
    }
}
