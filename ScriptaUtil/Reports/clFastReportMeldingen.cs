/*
 * Builds and shows a FastReport report of messages. A supplied table is registered as it is;
 * otherwise the string list is first turned into a one-column table. The public fields must be set
 * before ToonMeldingen is called.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FastReport;

namespace ScriptaUtil
{
    /// <summary>
    /// Shows messages as a report: either a table (pubdtMeldingen) or a list of lines
    /// (pubListMeldingen), with the title as page header.
    /// </summary>
    public class clFastReportMeldingen
    {
        public string pubRapportTitel = "";
        public DataTable pubdtMeldingen;
        public List<string> pubListMeldingen = new List<string>();
        public bool pubShowModal = true;

        public void ToonMeldingen()
        {
            DataTable dtMeldingen = pubdtMeldingen;
            // With no table set, each list entry becomes one row of the single "Melding" column,
            // and a null list gives an empty table.
            if (dtMeldingen == null)
            {
                dtMeldingen = new DataTable();
                dtMeldingen.Columns.Add(new DataColumn("Melding", typeof(string)));
                foreach (string Melding in pubListMeldingen ?? new List<string>())
                {
                    dtMeldingen.Rows.Add(new object[] { Melding });
                }
            }

            Report rptMeldingen = new Report();
            rptMeldingen.Name = pubRapportTitel;
            clFastReport.ScriptaPageHeader(rptMeldingen, pubRapportTitel);
            // The footer carries the application's product name next to the print date.
            clFastReport.ScriptaPageFooter(rptMeldingen, Application.ProductName);
            rptMeldingen.RegisterData(dtMeldingen, "Meldingen");
            rptMeldingen.Show(pubShowModal);
        }
    }
}
