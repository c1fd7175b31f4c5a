/*
 * Lists a year's sales invoices from the AVVerkoopFacturen table whose project code starts with
 * the typed selection. The list is shown both in the select grid and as a generated report.
 * VulDGVAsync runs the query and keeps the result in dtFacturen. Rapport first refreshes through
 * VerversAsync and then builds a report from that same table. It either shows the report or prints
 * it, carrying the chosen printer over in privPrinterNaam. The header fields and buttons come from
 * the static helpers of FrmBelvoBexRptHandmatig.
 */
using System.Data;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Overzicht van de vanuit AccountView verzonden verkoopfacturen (MA01AVVerkoopFacturen) van een
    /// jaar per project, projectcode beginnend met de selectie; Preview toont het rapport, Afdrukken
    /// schrijft het als PDF en drukt het af.
    /// </summary>
    public class FrmBelvoBexRptAVFacturen : FrmBelvoBexBasisSelect
    {
        private ScriptaTextBox tbJaar;
        private ScriptaTextBox tbProjectSelect;
        /// <summary>
        /// Replaced on every refresh. The grid binds to it and Rapport reads it, so the grid and
        /// the report show the same rows.
        /// </summary>
        private DataTable dtFacturen = new DataTable();
        /// <summary>
        /// Starts empty. Each print passes it to PDFAfdrukken and stores the returned name, so
        /// later prints in this form reuse that printer.
        /// </summary>
        private string privPrinterNaam = "";

        public FrmBelvoBexRptAVFacturen()
        {
            Name = "FrmBelvoBexRptAVFacturen";
            tbFormulierNaam.Text = "Verkoopfacturen AccountView";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            // The year field defaults to Program.Jaar, and the selection field starts empty, so
            // every project is included.
            tbJaar = FrmBelvoBexRptHandmatig.RapportVeld(this, "tbJaar", "Jaar", 12, 60, Program.Jaar.ToString());
            tbProjectSelect = FrmBelvoBexRptHandmatig.RapportVeld(this, "tbProjectSelect", "Projecten (begint met)", 90, 130, "");
            FrmBelvoBexRptHandmatig.RapportKnop(this, "knPreview", "Preview", 240, (s, e) => Rapport(false));
            FrmBelvoBexRptHandmatig.RapportKnop(this, "knAfdrukken", "Afdrukken", 350, (s, e) => Rapport(true));
            // The helpers place labels at y 52, text boxes at y 70 and buttons from y 68 to 94, so
            // the grid is moved down to y 100 below them.
            dgvSelect.Top = 100;
        }

        protected override async Task VulDGVAsync()
        {
            int Jaar;
            // When the text is not a number, Jaar stays 0 and the query filters on year 0.
            int.TryParse(tbJaar.Text, out Jaar);
            // The trimmed selection plus "%" forms a LIKE prefix: "P12" matches "P12" and "P123",
            // and an empty selection matches every project. A % or _ typed by the user also acts
            // as a wildcard.
            dtFacturen = await ScriptaMySql.dtParameterAsync("Select AVVerkoopProjCode as Project, AVVerkoopFactuurNummer as Factuur, AVVerkoopDatum as Datum, AVVerkoopSubNr as Debiteur, " +
                "AVVerkoopComment1 as Omschrijving, AVVerkoopTotaalExBTW as BedragExBTW from MA" + Program.VestigingString + "AVVerkoopFacturen " +
                "where year(AVVerkoopDatum) = @jaar and AVVerkoopProjCode like @selectie order by AVVerkoopProjCode, AVVerkoopDatum", true,
                new MySqlParameter("@jaar", Jaar), new MySqlParameter("@selectie", tbProjectSelect.Text.Trim() + "%"));

            // The columns are cleared first, so repeated refreshes do not add the same columns
            // again.
            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtFacturen;
            Formulieren.AddTekstKolom(dgvSelect, "Project", "Project", "Project", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Factuur", "Factuur", "Factuur", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Datum", "Datum", "Datum", 10, -1, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Debiteur", "Debiteur", "Debiteur", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Omschrijving", "Omschrijving", "Omschrijving", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "BedragExBTW", "Bedrag ex BTW", "BedragExBTW", 10, 2, "", "R", true, true, false, false, "");
            await base.VulDGVAsync();
        }

        private async void Rapport(bool Afdrukken)
        {
            // The refresh comes first, so the report uses the year and selection as they are now,
            // not the last grid fill.
            await VerversAsync();
            // The title is "Verkoopfacturen", then the year text, then ", projecten" and the
            // selection, but only when a selection is given.
            FastReport.Report rptFacturen = FrmBelvoBexReportMedewerkersBasis.StandaardRapport("Verkoopfacturen " + tbJaar.Text + (tbProjectSelect.Text.Trim() == "" ? "" : ", projecten " + tbProjectSelect.Text.Trim()), -1, -1, "Verkoopfacturen", dtFacturen);
            if (Afdrukken)
            {
                privPrinterNaam = FrmBelvoBexReportMedewerkersBasis.PDFAfdrukken(rptFacturen, Name, privPrinterNaam);
            }
            else
            {
                rptFacturen.Show();
            }
        }
    }
}
