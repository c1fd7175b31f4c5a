using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ScriptaUtil
{
    public static class clPDFUtils
    {
        /// <summary>
        /// Copies all pages of the files, in list order, into one new PDF; entries that are no
        /// existing file (e.g. a report that could not be made) are skipped, and without any
        /// existing file nothing is written.
        /// </summary>
        public static void MergePDFFiles(string doelBestand, List<string> bestanden)
        {
            List<string> Bestaand = bestanden.FindAll(b => File.Exists(b));
            if (Bestaand.Count == 0)
            {
                return;
            }

            string Map = Path.GetDirectoryName(doelBestand);
            if (!string.IsNullOrEmpty(Map))
            {
                Directory.CreateDirectory(Map);
            }

            using (FileStream Stroom = new FileStream(doelBestand, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                Document Document = new Document();
                PdfCopy Kopie = new PdfCopy(Document, Stroom);
                Document.Open();
                foreach (string Bestand in Bestaand)
                {
                    PdfReader Lezer = new PdfReader(Bestand);
                    for (int Pagina = 1; Pagina <= Lezer.NumberOfPages; Pagina++)
                    {
                        Kopie.AddPage(Kopie.GetImportedPage(Lezer, Pagina));
                    }
                    Kopie.FreeReader(Lezer);
                    Lezer.Close();
                }
                Document.Close();
            }
        }
    }
}
