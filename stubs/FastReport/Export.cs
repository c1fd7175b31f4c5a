// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): export of a prepared report.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace FastReport.Export
{
    /// <summary>
    /// Base of the exports: writes a prepared report to a file.
    /// </summary>
    public abstract class ExportBase
    {
        public void Export(Report Rapport, string Bestand)
        {
            if (Rapport.privOpgemaakt == null)
            {
                Rapport.Prepare();
            }
            string Map = Path.GetDirectoryName(Bestand);
            if (!string.IsNullOrEmpty(Map))
            {
                Directory.CreateDirectory(Map);
            }
            SchrijfBestand(Rapport.privOpgemaakt, Bestand);
        }

        internal abstract void SchrijfBestand(OpgemaaktRapport Rapport, string Bestand);
    }
}

namespace FastReport.Export.Pdf
{
    /// <summary>
    /// Writes the prepared report as a PDF (iTextSharp): header lines, parameters, one table per
    /// data source, and the footer lines with the page number at the bottom of every page.
    /// </summary>
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Unlike FastReport, whose PDF export draws each prepared page with its bands and objects
        /// as designed, this stub builds its own simple layout with iTextSharp: the header lines
        /// (or the title when there are none), the parameters as "name: value", a titled grid per
        /// data source, and the footer text and page number drawn by a page event.
        /// </summary>
        internal override void SchrijfBestand(OpgemaaktRapport Rapport, string Bestand)
        {
            // The page turns landscape as soon as any one table has more than six columns, so
            // tables of 4 and 7 columns give a rotated A4 for the whole document; FastReport takes
            // the orientation from the report page instead.
            bool Liggend = Rapport.Tabellen.Any(t => t.Tabel.Columns.Count > 6);
            Document Document = new Document(Liggend ? PageSize.A4.Rotate() : PageSize.A4, 36f, 36f, 36f, 54f);
            using (FileStream Stroom = new FileStream(Bestand, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                PdfWriter Schrijver = PdfWriter.GetInstance(Document, Stroom);
                Schrijver.PageEvent = new PaginaVoet(string.Join("   ", Rapport.Voetregels.Select(r => r.Tekst)));
                Document.AddTitle(Rapport.Titel);
                Document.Open();

                foreach (OpgemaakteRegel Regel in Rapport.Kopregels)
                {
                    Document.Add(new Paragraph(Regel.Tekst, FontFactory.GetFont(FontFactory.HELVETICA, Regel.Grootte, Regel.Vet ? Font.BOLD : Font.NORMAL)));
                }
                if (Rapport.Kopregels.Count == 0)
                {
                    Document.Add(new Paragraph(Rapport.Titel, FontFactory.GetFont(FontFactory.HELVETICA, 14f, Font.BOLD)));
                }
                foreach (KeyValuePair<string, string> Parameter in Rapport.Parameters)
                {
                    Document.Add(new Paragraph(Parameter.Key + ": " + Parameter.Value, FontFactory.GetFont(FontFactory.HELVETICA, 9f, Font.NORMAL)));
                }

                foreach (OpgemaakteTabel Tabel in Rapport.Tabellen)
                {
                    Paragraph Titel = new Paragraph(Tabel.Titel, FontFactory.GetFont(FontFactory.HELVETICA, 11f, Font.BOLD));
                    Titel.SpacingBefore = 12f;
                    Titel.SpacingAfter = 4f;
                    Document.Add(Titel);
                    if (Tabel.Tabel.Columns.Count == 0 || Tabel.Tabel.Rows.Count == 0)
                    {
                        Document.Add(new Paragraph("Geen gegevens", FontFactory.GetFont(FontFactory.HELVETICA, 9f, Font.ITALIC)));
                        continue;
                    }
                    Document.Add(MaakPdfTabel(Tabel.Tabel));
                }
                Document.Close();
            }
        }

        private static PdfPTable MaakPdfTabel(DataTable Tabel)
        {
            Font KopFont = FontFactory.GetFont(FontFactory.HELVETICA, 8f, Font.BOLD);
            Font RegelFont = FontFactory.GetFont(FontFactory.HELVETICA, 8f, Font.NORMAL);
            PdfPTable PdfTabel = new PdfPTable(Tabel.Columns.Count);
            PdfTabel.WidthPercentage = 100f;
            PdfTabel.HeaderRows = 1;
            foreach (DataColumn Kolom in Tabel.Columns)
            {
                PdfPCell Kop = new PdfPCell(new Phrase(Kolom.ColumnName, KopFont));
                Kop.BackgroundColor = new BaseColor(220, 220, 220);
                Kop.HorizontalAlignment = IsGetal(Kolom) ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT;
                PdfTabel.AddCell(Kop);
            }
            foreach (DataRow Rij in Tabel.Rows)
            {
                foreach (DataColumn Kolom in Tabel.Columns)
                {
                    PdfPCell Cel = new PdfPCell(new Phrase(Opmaak(Rij[Kolom]), RegelFont));
                    Cel.HorizontalAlignment = IsGetal(Kolom) ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT;
                    PdfTabel.AddCell(Cel);
                }
            }
            return PdfTabel;
        }

        private static bool IsGetal(DataColumn Kolom)
        {
            Type Soort = Kolom.DataType;
            return Soort == typeof(int) || Soort == typeof(long) || Soort == typeof(short) || Soort == typeof(uint) || Soort == typeof(ulong)
                || Soort == typeof(double) || Soort == typeof(float) || Soort == typeof(decimal);
        }

        private static string Opmaak(object Waarde)
        {
            if (Waarde == null || Waarde == DBNull.Value)
            {
                return "";
            }
            if (Waarde is DateTime)
            {
                DateTime Datum = (DateTime)Waarde;
                return Datum.TimeOfDay == TimeSpan.Zero ? Datum.ToShortDateString() : Datum.ToString("g");
            }
            if (Waarde is double || Waarde is float || Waarde is decimal)
            {
                return ((IFormattable)Waarde).ToString("n2", null);
            }
            return Waarde.ToString();
        }

        private class PaginaVoet : PdfPageEventHelper
        {
            private readonly string privTekst;

            public PaginaVoet(string Tekst)
            {
                privTekst = Tekst;
            }

            public override void OnEndPage(PdfWriter writer, Document document)
            {
                Font VoetFont = FontFactory.GetFont(FontFactory.HELVETICA, 8f, Font.NORMAL);
                float Hoogte = document.Bottom - 24f;
                if (privTekst != "")
                {
                    ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_LEFT, new Phrase(privTekst, VoetFont), document.Left, Hoogte, 0f);
                }
                ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_RIGHT, new Phrase("Pagina " + writer.PageNumber, VoetFont), document.Right, Hoogte, 0f);
            }
        }
    }
}
