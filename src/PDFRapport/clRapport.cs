/*
 * Builds a PDF table report with iTextSharp and can print it. A caller fills the header fields,
 * data tables, optional total table and columns, then calls CreatePDFReport, which writes the
 * title block and adds the table from MaakTabel: a heading row, each table's rows with a subtotal
 * line, then the grand total lines. Cel, Opmaak and LeesGetal format cells and parse formatted
 * text back to numbers for the subtotals. The nested PaginaKopVoet page event prints the report
 * header and page number on each page, and printPDF sends a finished file to a printer through the
 * shell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PDFRapport
{
    /// <summary>
    /// A PDF table report: page title and header lines, the selection parameters, then the rows of
    /// every table in pubdtGegevens in the columns added with addKolom, a subtotal per table for
    /// the columns that are totalled, and the lines of pubdtTotaal as grand total.
    /// </summary>
    public class clRapport
    {
        /// <summary>
        /// A column: heading, field of the tables, relative width, L/R alignment; Totaliseren
        /// sums the column in the subtotal line, TotaalTekst is printed in this column on the
        /// subtotal and total lines.
        /// </summary>
        public class pubKolom
        {
            public string KopNaam = "";
            public string VeldNaam = "";
            /// <summary>
            /// Relative width; it counts only when every column has a width above 0, otherwise the
            /// table's columns get equal widths.
            /// </summary>
            public int Breedte;
            public int Positie;
            public bool Totaliseren;
            /// <summary>
            /// R right-aligns the column; any other value aligns left.
            /// </summary>
            public string Alignment = "L";
            /// <summary>
            /// Shown in the subtotal lines; the first column with a TotaalTekst also receives the
            /// names of unmatched total columns.
            /// </summary>
            public string TotaalTekst = "";
        }

        /// <summary>
        /// Each table gets its own block of rows and its own subtotal line; empty tables are
        /// skipped.
        /// </summary>
        public List<DataTable> pubdtGegevens = new List<DataTable>();
        /// <summary>
        /// Optional; each of its rows becomes one grand total line after all blocks.
        /// </summary>
        public DataTable pubdtTotaal;
        public List<string> pubListParameters = new List<string>();

        public string pubHeaderPage = "";
        public string pubHeader1 = "";
        public string pubHeader2 = "";
        public string pubHeader3 = "";
        public string pubHeader4 = "";
        /// <summary>
        /// Printed small at the top right of every page.
        /// </summary>
        public string pubReportHeader = "";
        /// <summary>
        /// Full path of the PDF; an existing file is overwritten.
        /// </summary>
        public string pubFileLocation = "";

        public Font pubfontHeadinGroot = FontFactory.GetFont(FontFactory.HELVETICA, 14, Font.NORMAL);
        public Font pubfontHeading = FontFactory.GetFont(FontFactory.HELVETICA, 10, Font.NORMAL);

        private readonly List<pubKolom> privKolommen = new List<pubKolom>();
        private readonly Font privFontKolomKop = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.BOLD);
        private readonly Font privFontRegel = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.NORMAL);
        private readonly Font privFontTotaal = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.BOLD);

        public void addKolom(pubKolom Kolom)
        {
            privKolommen.Add(Kolom);
        }

        /// <summary>
        /// Writes the report to pubFileLocation (the folder is made when missing). Throws when the
        /// file cannot be written, e.g. because it is still open.
        /// </summary>
        public void CreatePDFReport()
        {
            List<pubKolom> Kolommen = privKolommen;
            // Without added columns every field of the first table becomes a column with width 1,
            // so all are equally wide and left-aligned.
            if (Kolommen.Count == 0 && pubdtGegevens.Count > 0)
            {
                Kolommen = pubdtGegevens[0].Columns.Cast<DataColumn>().Select(c => new pubKolom { KopNaam = c.ColumnName, VeldNaam = c.ColumnName, Breedte = 1 }).ToList();
            }

            string Map = Path.GetDirectoryName(pubFileLocation);
            if (!string.IsNullOrEmpty(Map))
            {
                Directory.CreateDirectory(Map);
            }

            // A4 with 36 pt side margins, 54 pt at the top and 48 pt at the bottom; the page event
            // prints 24 pt into the top and bottom margins.
            Document Document = new Document(PageSize.A4, 36f, 36f, 54f, 48f);
            using (FileStream Stroom = new FileStream(pubFileLocation, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                PdfWriter Schrijver = PdfWriter.GetInstance(Document, Stroom);
                // Attached before the document opens, so its OnEndPage runs for every page the
                // writer finishes.
                Schrijver.PageEvent = new PaginaKopVoet(pubReportHeader);
                Document.AddTitle(pubHeaderPage);
                Document.Open();

                Document.Add(new Paragraph(pubHeaderPage, pubfontHeadinGroot));
                foreach (string Header in new[] { pubHeader1, pubHeader2, pubHeader3, pubHeader4 })
                {
                    if (!string.IsNullOrEmpty(Header))
                    {
                        Document.Add(new Paragraph(Header, pubfontHeading));
                    }
                }
                foreach (string Parameter in pubListParameters)
                {
                    Document.Add(new Paragraph(Parameter, privFontRegel));
                }
                // An empty paragraph leaves a blank line between the header block and the table.
                Document.Add(new Paragraph(" ", pubfontHeading));

                // All is true on an empty list, so having no tables at all also gives Geen
                // gegevens.
                if (Kolommen.Count == 0 || pubdtGegevens.All(dt => dt.Rows.Count == 0))
                {
                    Document.Add(new Paragraph("Geen gegevens", pubfontHeading));
                }
                else
                {
                    Document.Add(MaakTabel(Kolommen));
                }
                // Close completes the PDF while the stream is still open; the using then releases
                // the file.
                Document.Close();
            }
        }

        private PdfPTable MaakTabel(List<pubKolom> Kolommen)
        {
            PdfPTable Tabel = new PdfPTable(Kolommen.Count);
            Tabel.WidthPercentage = 100f;
            // The heading row is repeated at the top of each page the table runs onto.
            Tabel.HeaderRows = 1;
            if (Kolommen.All(k => k.Breedte > 0))
            {
                Tabel.SetWidths(Kolommen.Select(k => (float)k.Breedte).ToArray());
            }

            foreach (pubKolom Kolom in Kolommen)
            {
                PdfPCell Kop = Cel(Kolom.KopNaam, Kolom, privFontKolomKop);
                Kop.Border = Rectangle.BOTTOM_BORDER;
                Tabel.AddCell(Kop);
            }

            bool ErIsTotaal = Kolommen.Any(k => k.Totaliseren);
            foreach (DataTable dtGegevens in pubdtGegevens)
            {
                if (dtGegevens.Rows.Count == 0)
                {
                    continue;
                }
                // Subtotals start at zero for each table, so each subtotal line covers only its
                // own table.
                double[] Subtotalen = new double[Kolommen.Count];
                foreach (DataRow Rij in dtGegevens.Rows)
                {
                    for (int i = 0; i < Kolommen.Count; i++)
                    {
                        // A field missing from this table gives an empty cell, which counts 0 in
                        // the subtotal.
                        string Waarde = dtGegevens.Columns.Contains(Kolommen[i].VeldNaam) ? Opmaak(Rij[Kolommen[i].VeldNaam]) : "";
                        if (Kolommen[i].Totaliseren)
                        {
                            // Sums the formatted text parsed back; with the test data Aantal 2.50,
                            // 5.00 and 7.50 add to 15.00, and Bedrag 212.50, 425.00 and 637.50 add
                            // to 1275.00.
                            Subtotalen[i] += LeesGetal(Waarde);
                        }
                        Tabel.AddCell(Cel(Waarde, Kolommen[i], privFontRegel));
                    }
                }
                // Without any totalled column no subtotal lines are written at all, not even
                // TotaalTekst.
                if (ErIsTotaal)
                {
                    for (int i = 0; i < Kolommen.Count; i++)
                    {
                        string Waarde = Kolommen[i].Totaliseren ? Subtotalen[i].ToString("n2") : Kolommen[i].TotaalTekst;
                        PdfPCell Subtotaal = Cel(Waarde, Kolommen[i], privFontTotaal);
                        Subtotaal.Border = Rectangle.TOP_BORDER;
                        Subtotaal.PaddingBottom = 8f;
                        Tabel.AddCell(Subtotaal);
                    }
                }
            }

            // Grand total: each column of pubdtTotaal goes to the column with that field, otherwise
            // to the last totalled column; its name goes where the subtotal text stands.
            if (pubdtTotaal != null)
            {
                // Traced on the test report: column Totaal matches no VeldNaam, so its value goes
                // to Bedrag, the last totalled column, and the name Totaal goes to Omschrijving,
                // the first column with a TotaalTekst.
                int LaatsteTotaalKolom = Kolommen.FindLastIndex(k => k.Totaliseren);
                int TekstKolom = Kolommen.FindIndex(k => !string.IsNullOrEmpty(k.TotaalTekst));
                foreach (DataRow Rij in pubdtTotaal.Rows)
                {
                    string[] Waarden = new string[Kolommen.Count];
                    foreach (DataColumn Kolom in pubdtTotaal.Columns)
                    {
                        int Doel = Kolommen.FindIndex(k => k.VeldNaam == Kolom.ColumnName);
                        if (Doel < 0)
                        {
                            // With no totalled column the value falls to the last column. Several
                            // unmatched columns all aim at this same cell, so the last one of them
                            // stays.
                            Doel = LaatsteTotaalKolom >= 0 ? LaatsteTotaalKolom : Kolommen.Count - 1;
                            // The name is not written when it would land in the value's own cell.
                            if (TekstKolom >= 0 && TekstKolom != Doel)
                            {
                                Waarden[TekstKolom] = Kolom.ColumnName;
                            }
                        }
                        Waarden[Doel] = Opmaak(Rij[Kolom]);
                    }
                    for (int i = 0; i < Kolommen.Count; i++)
                    {
                        // Columns that receive nothing print empty.
                        PdfPCell Totaal = Cel(Waarden[i] ?? "", Kolommen[i], privFontTotaal);
                        Totaal.Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER;
                        Tabel.AddCell(Totaal);
                    }
                }
            }
            return Tabel;
        }

        private static PdfPCell Cel(string Tekst, pubKolom Kolom, Font Lettertype)
        {
            PdfPCell Cel = new PdfPCell(new Phrase(Tekst, Lettertype));
            Cel.Border = Rectangle.NO_BORDER;
            Cel.HorizontalAlignment = Kolom.Alignment == "R" ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT;
            return Cel;
        }

        private static string Opmaak(object Waarde)
        {
            // null and DBNull both print empty, so such a cell counts 0 in subtotals.
            if (Waarde == null || Waarde == DBNull.Value)
            {
                return "";
            }
            if (Waarde is DateTime)
            {
                return ((DateTime)Waarde).ToShortDateString();
            }
            // Floating and decimal values get two decimals with grouping in the current culture;
            // integers are printed as they are, without decimals.
            if (Waarde is double || Waarde is float || Waarde is decimal)
            {
                return ((IFormattable)Waarde).ToString("n2", CultureInfo.CurrentCulture);
            }
            return Waarde.ToString().Trim();
        }

        private static double LeesGetal(string Tekst)
        {
            double Getal;
            // NumberStyles.Any in the current culture reads back grouping and decimal separators
            // as Opmaak wrote them; text that is no number gives 0.
            if (double.TryParse(Tekst, NumberStyles.Any, CultureInfo.CurrentCulture, out Getal))
            {
                return Getal;
            }
            return 0;
        }

        /// <summary>
        /// Prints the PDF on the printer (asked when empty or not installed) and returns the printer
        /// used, to be passed again next time. Without any printer the PDF stays where it is, the
        /// user is told so and "" is returned.
        /// </summary>
        public string printPDF(string Bestand, string Printer, int Aantal)
        {
            List<string> Printers = new List<string>();
            try
            {
                // Collected by name so the requested printer can be checked against the installed
                // ones.
                foreach (string Naam in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    Printers.Add(Naam);
                }
            }
            catch (Exception)
            {
                // No print system: the same as no printer.
            }

            if (Printers.Count == 0)
            {
                MessageBox.Show("Geen printer gevonden, " + Bestand + " is niet afgedrukt. Het PDF bestand staat klaar.", "Afdrukken", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }

            // The dialog is shown only for an empty or unknown printer; cancelling it returns
            // empty without printing.
            if (string.IsNullOrEmpty(Printer) || !Printers.Contains(Printer))
            {
                using (PrintDialog Keuze = new PrintDialog())
                {
                    Keuze.UseEXDialog = true;
                    if (Keuze.ShowDialog() != DialogResult.OK)
                    {
                        return "";
                    }
                    Printer = Keuze.PrinterSettings.PrinterName;
                }
            }

            try
            {
                // An Aantal of 0 or below still prints one copy; each copy is a separate printto
                // call to the shell's PDF handler with the quoted printer name.
                for (int i = 0; i < Math.Max(1, Aantal); i++)
                {
                    ProcessStartInfo Afdrukken = new ProcessStartInfo(Bestand);
                    Afdrukken.Verb = "printto";
                    Afdrukken.Arguments = "\"" + Printer + "\"";
                    Afdrukken.UseShellExecute = true;
                    Afdrukken.CreateNoWindow = true;
                    Afdrukken.WindowStyle = ProcessWindowStyle.Hidden;
                    // Processes are started but not waited for, so the method returns while
                    // printing may still be running.
                    Process.Start(Afdrukken);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Afdrukken van " + Bestand + " op " + Printer + " niet gelukt:\r\n" + ex.Message, "Afdrukken", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Also returned after a failed print, so the next call uses the same printer without
            // asking.
            return Printer;
        }

        /// <summary>
        /// Makes a small sample report in the temp folder and opens it (or says where it is).
        /// </summary>
        public void TestPDFReport()
        {
            // Values are stored as text, so the subtotals go through LeesGetal.
            DataTable dtTest = new DataTable();
            dtTest.Columns.Add(new DataColumn("Datum", typeof(string)));
            dtTest.Columns.Add(new DataColumn("Omschrijving", typeof(string)));
            dtTest.Columns.Add(new DataColumn("Aantal", typeof(string)));
            dtTest.Columns.Add(new DataColumn("Bedrag", typeof(string)));
            double Totaal = 0;
            for (int i = 1; i <= 3; i++)
            {
                double Bedrag = i * 2.5 * 85;
                Totaal += Bedrag;
                dtTest.Rows.Add(new object[] { DateTime.Today.AddDays(-i).ToShortDateString(), "Testregel " + i, (i * 2.5).ToString("n2"), Bedrag.ToString("n2") });
            }
            // Tables and columns are added to this instance; running the test on a report already
            // set up mixes its data in.
            pubdtGegevens.Add(dtTest);

            addKolom(new pubKolom { KopNaam = "Datum", VeldNaam = "Datum", Breedte = 12, Alignment = "R" });
            addKolom(new pubKolom { KopNaam = "Omschrijving", VeldNaam = "Omschrijving", Breedte = 30, TotaalTekst = "Subtotaal" });
            addKolom(new pubKolom { KopNaam = "Aantal", VeldNaam = "Aantal", Breedte = 8, Totaliseren = true, Alignment = "R" });
            addKolom(new pubKolom { KopNaam = "Bedrag", VeldNaam = "Bedrag", Breedte = 12, Totaliseren = true, Alignment = "R" });

            pubdtTotaal = new DataTable();
            pubdtTotaal.Columns.Add(new DataColumn("Totaal", typeof(string)));
            pubdtTotaal.Rows.Add(new object[] { Totaal.ToString("n2") });

            pubHeaderPage = "Test PDF rapport";
            pubHeader1 = "Aangemaakt: " + DateTime.Now.ToString("g");
            pubReportHeader = Environment.MachineName + " - " + DateTime.Today.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();
            // The same temp file each run, overwritten by CreatePDFReport.
            pubFileLocation = Path.Combine(Path.GetTempPath(), "TestPDFRapport.pdf");

            try
            {
                CreatePDFReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Niet gelukt testrapport " + pubFileLocation + " aan te maken:\r\n" + ex.Message, "Test PDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Opens the PDF with its associated program; if that fails, the path is shown
                // instead.
                Process.Start(new ProcessStartInfo(pubFileLocation) { UseShellExecute = true });
            }
            catch (Exception)
            {
                MessageBox.Show("Testrapport aangemaakt: " + pubFileLocation, "Test PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// pubReportHeader at the top right and the page number at the bottom right of every page.
        /// </summary>
        private class PaginaKopVoet : PdfPageEventHelper
        {
            private readonly string privKop;

            public PaginaKopVoet(string Kop)
            {
                // null becomes empty so OnEndPage can skip the header.
                privKop = Kop ?? "";
            }

            /// <summary>
            /// Runs as each page is finished; both texts are right-aligned at the right margin.
            /// </summary>
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                Font Klein = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.NORMAL);
                if (privKop != "")
                {
                    ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_RIGHT, new Phrase(privKop, Klein), document.Right, document.Top + 24f, 0f);
                }
                ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_RIGHT, new Phrase("Pagina " + writer.PageNumber, Klein), document.Right, document.Bottom - 24f, 0f);
            }
        }
    }
}
