/*
 * Shows at most 500 rows of the PowerShell log, newest first. When the Actief option, relabelled
 * Mislukt, is chosen, only rows with LogGelukt false are shown.
 */
using System.Data;
using System.Threading.Tasks;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Logboek van de meest recente PowerShell instructies (MA..SPLogPowerShell), nieuwste eerst.
    /// Actief toont alleen de mislukte instructies.
    /// </summary>
    public class FrmPowerShellLog : FrmBelvoBexBasisSelect
    {
        public FrmPowerShellLog()
        {
            Name = "FrmPowerShellLog";
            tbFormulierNaam.Text = "Log PowerShell";
            knScriptaNieuw.Visible = false;
            // The active/all switch is reused as a failed/all switch, and Alles starts checked, so
            // the first load shows every entry.
            rbActief.Text = "Mislukt";
            rbAlles.Checked = true;
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            // LogID breaks ties between entries with the same LogDatum, so the cut at 500 rows
            // follows a fixed order.
            DataTable dtLog = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "SPLogPowerShell" +
                (rbActief.Checked ? " where LogGelukt = false" : "") + " order by LogDatum desc, LogID desc limit 500");

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtLog;
            Formulieren.AddTekstKolom(dgvSelect, "LogDatum", "Datum", "LogDatum", 16, -3);
            Formulieren.AddTekstKolom(dgvSelect, "LogGebruiker", "Gebruiker", "LogGebruiker", 10);
            Formulieren.AddTekstKolom(dgvSelect, "LogComputer", "Computer", "LogComputer", 12);
            Formulieren.AddCheckBoxKolom(dgvSelect, "LogGelukt", "Gelukt", "LogGelukt", 5, "De instructie is zonder foutmelding uitgevoerd", true);
            Formulieren.AddTekstKolom(dgvSelect, "LogCommando", "Instructie", "LogCommando", 80);
            Formulieren.AddTekstKolom(dgvSelect, "LogID", "LogID", "LogID", Program.ScriptaBreedte);

            await base.VulDGVAsync();
        }
    }
}
