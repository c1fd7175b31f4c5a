using System.Drawing;
using FastReport;
using FastReport.Utils;

namespace ScriptaUtil
{
    /// <summary>
    /// The standard Scripta page header and footer of a FastReport report.
    /// </summary>
    public static class clFastReport
    {
        /// <summary>
        /// Puts the title in the page header of the first page (a header band is added when the
        /// report has none); an earlier Scripta title is replaced, not stacked.
        /// </summary>
        public static void ScriptaPageHeader(Report rapport, string tekst)
        {
            ReportPage Pagina = EerstePagina(rapport);
            if (Pagina.PageHeader == null)
            {
                Pagina.PageHeader = new PageHeaderBand() { Name = "PageHeader1" };
            }
            PageHeaderBand Kop = Pagina.PageHeader;
            if (Kop.Height < Units.Centimeters * 1f)
            {
                Kop.Height = Units.Centimeters * 1f;
            }
            VerwijderScriptaObjecten(Kop, "ScriptaPageHeader");
            TextObject Titel = new TextObject();
            Titel.Name = "ScriptaPageHeader";
            Titel.Text = tekst;
            Titel.Font = new Font("Arial", 14f, FontStyle.Bold);
            Titel.Bounds = new RectangleF(0f, 0f, Units.Centimeters * 18f, Units.Centimeters * 1f);
            Kop.Objects.Add(Titel);
        }

        /// <summary>
        /// Puts the text and the print date ([Date]) in the page footer of the first page (a
        /// footer band is added when the report has none); an earlier Scripta footer is replaced.
        /// </summary>
        public static void ScriptaPageFooter(Report rapport, string tekst)
        {
            ReportPage Pagina = EerstePagina(rapport);
            if (Pagina.PageFooter == null)
            {
                Pagina.PageFooter = new PageFooterBand() { Name = "PageFooter1" };
            }
            PageFooterBand Voet = Pagina.PageFooter;
            if (Voet.Height < Units.Centimeters * 0.5f)
            {
                Voet.Height = Units.Centimeters * 0.5f;
            }
            VerwijderScriptaObjecten(Voet, "ScriptaPageFooter");
            TextObject Voettekst = new TextObject();
            Voettekst.Name = "ScriptaPageFooter";
            Voettekst.Text = tekst + "   [Date]";
            Voettekst.Font = new Font("Arial", 8f);
            Voettekst.Bounds = new RectangleF(0f, 0f, Units.Centimeters * 18f, Units.Centimeters * 0.5f);
            Voet.Objects.Add(Voettekst);
        }

        private static ReportPage EerstePagina(Report rapport)
        {
            foreach (Base Object in rapport.Pages)
            {
                if (Object is ReportPage)
                {
                    return (ReportPage)Object;
                }
            }
            ReportPage Pagina = new ReportPage() { Name = "Page1" };
            rapport.Pages.Add(Pagina);
            return Pagina;
        }

        private static void VerwijderScriptaObjecten(BandBase Band, string Naam)
        {
            for (int i = 0; i < Band.Objects.Count; i++)
            {
                if (Band.Objects[i].Name == Naam)
                {
                    Band.Objects[i].Delete();
                    i--;
                }
            }
        }
    }
}
