/*
 * Looks up the active status records of one project and opens the status maintenance form for
 * them. The form gets the full result table and the project code. When more than one record
 * matches, a selection dialog first picks which record ID the form receives.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace BelvoBex.ProjectActies
{
    public static class clProjectStatus
    {
        public async static void ToonProjectStatus(String ProjectCode)
        {
            // Single quotes in the code are doubled so it stays one SQL string literal, and a null
            // code becomes an empty string.
            DataTable dtProjectStatus = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "StatusProject where StatusProjectProject = '" + (ProjectCode ?? "").Replace("'", "''") + "' and StatusProjectActief = true", "", false);
            FrmBelvoBexProjectStatusMaint ProjectStatusMaint = new FrmBelvoBexProjectStatusMaint();
            ProjectStatusMaint.pubdtProjectStatus = dtProjectStatus;
            ProjectStatusMaint.pubProjectCode = ProjectCode;
            // With zero rows the form opens without a key being set here; with exactly one row
            // that row's StatusProjectID is used.
            if (dtProjectStatus.Rows.Count < 2)
            {
                if (dtProjectStatus.Rows.Count == 1)
                {
                    ProjectStatusMaint.pubKeyValueInt = Convert.ToInt32(dtProjectStatus.Rows[0]["StatusProjectID"]);
                }
            }
            else {
                //meerdere via keuze selecteren
                FrmBelvoBexProjectStatusSubSelect ProjectSubselect = new FrmBelvoBexProjectStatusSubSelect();
                ProjectSubselect.pubdtSubProjecten = dtProjectStatus;
                ProjectSubselect.pubProjectcode = ProjectCode;
                ProjectSubselect.ShowDialog();
                int RecordID = ProjectSubselect.pubKeyValueInt;
                ProjectStatusMaint.pubKeyValueInt = RecordID;
                // A result of -1 from the selection dialog ends the method without opening the
                // maintenance form.
                if (RecordID == -1) {
                    return;
                }
            }
            ProjectStatusMaint.ShowDialog();
        }
    }
}
