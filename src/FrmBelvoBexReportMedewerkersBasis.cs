using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using FastReport;
using FastReport.Export.Pdf;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Basis van de medewerkerrapporten (kilometers, uursoorten, uren, omzet, DBT): periode van/tm
    /// (maanden van Program.Jaar) en medewerker (leeg is allen). Preview toont het rapport, Afdrukken
    /// schrijft het als PDF en drukt het af. Zonder eigen query (dit formulier zelf) blijft de melding
    /// van BelvoBexRapportBasis staan.
    /// </summary>
    public class FrmBelvoBexReportMedewerkersBasis : BelvoBexRapportBasis
    {
        protected string RapportTitel = "Medewerkers";
        protected ScriptaButton knAfdruk;
        private string privPrinterNaam = "";

        public FrmBelvoBexReportMedewerkersBasis()
        {
            knAfdruk = new ScriptaButton();
            knAfdruk.Location = new Point(125, 342);
            knAfdruk.Name = "knAfdruk";
            knAfdruk.Size = new Size(75, 23);
            knAfdruk.Text = "Afdrukken";
            knAfdruk.Click += new EventHandler(knAfdruk_Click);
            Controls.Add(knAfdruk);
            Name = "FrmBelvoBexReportMedewerkersBasis";
            Load += new EventHandler(FrmBelvoBexReportMedewerkersBasis_Load);
        }

        private void FrmBelvoBexReportMedewerkersBasis_Load(object sender, EventArgs e)
        {
            Text = RapportTitel;
            Controls["lblRapportnaam"].Text = RapportTitel;
        }

        /// <summary>
        /// De regels van het rapport; null betekent: dit formulier heeft geen eigen rapport.
        /// </summary>
        protected virtual Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            return Task.FromResult<DataTable>(null);
        }

        /// <summary>
        /// Uren van Program.Jaar in de periode, eventueel van één medewerker, als @jaar, @van, @tot, @med.
        /// </summary>
        protected static Task<DataTable> HaalUren(string sql, int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            return ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@jaar", Program.Jaar), new MySqlParameter("@van", PeriodeVan),
                new MySqlParameter("@tot", PeriodeTot), new MySqlParameter("@med", Medewerker));
        }

        /// <summary>
        /// Het rapport over de ingevoerde periode en medewerker; null na een melding (periode onjuist, of
        /// geen eigen rapport: dan de melding van de basis voor Afdruk of Preview).
        /// </summary>
        private async Task<Report> MaakRapport(bool Afdrukken)
        {
            int PeriodeVan;
            int PeriodeTot;
            if (!int.TryParse(tbPeriodeVan.Text, out PeriodeVan) || !int.TryParse(tbPeriodeTot.Text, out PeriodeTot) || PeriodeVan < 1 || PeriodeTot > 12 || PeriodeTot < PeriodeVan)
            {
                ScriptaMessageBoxNew.Show("Geef een periode van en tm tussen 1 en 12", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return null;
            }
            string Medewerker = mcbEmployee.SelectedIndex > -1 ? mcbEmployee.SelectedValue.ToString().Trim() : "";

            DataTable dtRapport = await HaalGegevens(PeriodeVan, PeriodeTot, Medewerker);
            if (dtRapport == null)
            {
                if (Afdrukken)
                {
                    base.Afdruk();
                }
                else
                {
                    base.Preview();
                }
                return null;
            }

            return StandaardRapport(RapportTitel + " " + Program.Jaar + (Medewerker == "" ? "" : ", medewerker " + Medewerker), PeriodeVan, PeriodeTot, RapportTitel, dtRapport);
        }

        /// <summary>
        /// Rapport met de standaard paginakop (titel, periode in maanden als PeriodeVan > -1, logo) en
        /// -voet, en de regels als gegevensbron Naam.
        /// </summary>
        internal static Report StandaardRapport(string Titel, int PeriodeVan, int PeriodeTot, string Naam, DataTable dtRapport)
        {
            Report rptStandaard = new Report();
            rptStandaard.Name = Naam;
            ReportPage Pagina = new ReportPage() { Name = "Page1" };
            rptStandaard.Pages.Add(Pagina);
            Pagina.PageHeader = new PageHeaderBand() { Name = "PageHeader1" };
            new Rapporten.clRapporten() { pubHeaderRapportTitel = Titel, pubPeriodeVanaf = PeriodeVan, pubPeriodeTM = PeriodeTot, pubPeriodeAanduiding = "maand" }.BelvoBexRapportHeaderIntern(rptStandaard);
            clMisaUtil.FastReportFooter(rptStandaard);
            rptStandaard.RegisterData(dtRapport, Naam);
            return rptStandaard;
        }

        protected override async void Preview()
        {
            Report rptMedewerkers = await MaakRapport(false);
            if (rptMedewerkers != null)
            {
                rptMedewerkers.Show();
            }
        }

        protected override async void Afdruk()
        {
            Report rptMedewerkers = await MaakRapport(true);
            if (rptMedewerkers != null)
            {
                privPrinterNaam = PDFAfdrukken(rptMedewerkers, Name, privPrinterNaam);
            }
        }

        /// <summary>
        /// Schrijft het rapport als PDF in de tijdelijke map (naam plus tijdstip) en drukt het af op de
        /// printer (zie clRapport.printPDF); geeft de gebruikte printer terug.
        /// </summary>
        internal static string PDFAfdrukken(Report Rapport, string Naam, string Printer)
        {
            string Bestand = Path.Combine(Path.GetTempPath(), Naam + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".pdf");
            try
            {
                Rapport.Export(new PDFExport(), Bestand);
            }
            catch (Exception ex)
            {
                ScriptaMessageBoxNew.Show("Niet gelukt rapport " + Bestand + " aan te maken, vaak staat het bestand nog open\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return Printer;
            }
            return new PDFRapport.clRapport().printPDF(Bestand, Printer, 1);
        }

        private void knAfdruk_Click(object sender, EventArgs e)
        {
            Afdruk();
        }
    }
}
