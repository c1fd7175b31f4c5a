/*
 * A modal picker between the activities of one project. The caller sets pubdtSubProjecten and
 * pubProjectcode before showing it, and VulDGVAsync binds that table without querying. The Kies
 * button stores the row's StatusProjectID in pubKeyValueInt and closes with DialogResult.OK.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.ProjectActies
{
    /// <summary>
    /// Choice between the active activities of one project (pubdtSubProjecten), shown modally by
    /// clProjectStatus.ToonProjectStatus; Kies leaves the chosen StatusProjectID in pubKeyValueInt,
    /// closing without a choice leaves -1.
    /// </summary>
    public class FrmBelvoBexProjectStatusSubSelect : FrmBelvoBexBasisSelect
    {
        public System.Data.DataTable pubdtSubProjecten;
        public string pubProjectcode = "";

        public FrmBelvoBexProjectStatusSubSelect()
        {
            Name = "FrmBelvoBexProjectStatusSubSelect";
            // Starts at -1 so that closing the form without Kies leaves -1 for the caller.
            pubKeyValueInt = -1;
            // New, refresh and the active filter are hidden, because the rows come from the
            // caller's table.
            knScriptaNieuw.Visible = false;
            knScriptaVervers.Visible = false;
            gbActief.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            // The title is set here rather than in the constructor, because pubProjectcode is
            // assigned after construction.
            Text = "Kies een activiteit van project " + pubProjectcode;
            tbFormulierNaam.Text = Text;
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = pubdtSubProjecten;
            Formulieren.AddButtonKolom(dgvSelect, "knKies", "Kies", 8, "Open deze activiteit");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectOmschrijving", "Activiteit", "StatusProjectOmschrijving", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectProjectLeider", "Projectleider", "StatusProjectProjectLeider", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectDeadline", "Deadline", "StatusProjectDeadline", 10, -1, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectVolgendeActie", "Volgende actie", "StatusProjectVolgendeActie", 10, -1, "", "L", true, true, false, false, "");
            // dgvSelect_CellClick reads the chosen key from this column.
            Formulieren.AddTekstKolom(dgvSelect, "StatusProjectID", "ID", "StatusProjectID", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            await VulKleurtjes();
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knKies")
            {
                return;
            }
            // DialogResult.OK tells the caller that pubKeyValueInt now holds a chosen activity.
            pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["StatusProjectID"].Value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
