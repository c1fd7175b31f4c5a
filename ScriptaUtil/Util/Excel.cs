/*
 * Moves DataTables to and from files. Excel export is handed to ExcelXLSXDataWriter. CSV export
 * writes each field and quotes it only when needed. CSV import reads the whole file, picks the
 * separator from the first line, and splits the text with a character-by-character state machine
 * that understands quoted fields. It then maps the header to string columns with unique names and
 * adds one row for each following line.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace ScriptaUtil
{
    /// <summary>
    /// DataTable naar en van Excel- en CSV-bestanden.
    /// </summary>
    public static class Excel
    {
        /// <summary>
        /// Schrijft dt als .xlsx; MetKolomNamen: eerste regel met de kolomnamen. Een bestaand bestand
        /// wordt vervangen.
        /// </summary>
        public static void exportToExcel(DataTable dt, string Bestand, bool MetKolomNamen)
        {
            // Overschrijven is passed as true, so an existing file is deleted instead of causing
            // an IOException.
            new ExcelXLSXDataWriter().ExcelWrite(dt, Bestand, MetKolomNamen, true);
        }

        /// <summary>
        /// Schrijft dt als CSV (UTF-8) met Scheiding tussen de velden; velden met het scheidingsteken,
        /// aanhalingstekens of regeleinden komen tussen dubbele aanhalingstekens.
        /// </summary>
        public static void ExportdtNaarCSV(string Bestand, DataTable dt, bool Kopregel, char Scheiding)
        {
            // The UTF8Encoding(false) writes no byte order mark, and append false replaces any
            // existing file.
            using (StreamWriter Schrijver = new StreamWriter(Bestand, false, new UTF8Encoding(false)))
            {
                if (Kopregel)
                {
                    List<string> Koppen = new List<string>();
                    foreach (DataColumn Kolom in dt.Columns)
                    {
                        Koppen.Add(CsvVeld(Kolom.ColumnName, Scheiding));
                    }
                    Schrijver.WriteLine(string.Join(Scheiding.ToString(), Koppen));
                }
                foreach (DataRow Regel in dt.Rows)
                {
                    List<string> Velden = new List<string>();
                    foreach (DataColumn Kolom in dt.Columns)
                    {
                        // A DBNull value is written as an empty field, because its ToString gives
                        // "".
                        Velden.Add(CsvVeld(Regel[Kolom].ToString(), Scheiding));
                    }
                    Schrijver.WriteLine(string.Join(Scheiding.ToString(), Velden));
                }
            }
        }

        /// <summary>
        /// Leest een CSV-bestand in dt: de eerste regel geeft de kolomnamen (als tekstkolommen toegevoegd
        /// voor zover dt ze nog niet heeft), elke volgende regel een DataRow. Het scheidingsteken (; , of tab)
        /// wordt uit de kopregel bepaald.
        /// </summary>
        public static void ImportCSVtoDt(string Bestand, ref DataTable dt)
        {
            // The ref parameter lets the method create a table when the caller passes null and
            // hand it back.
            if (dt == null)
            {
                dt = new DataTable();
            }
            string Inhoud = File.ReadAllText(Bestand, Encoding.UTF8);
            // For example, "a;b\r\n1;\"x;y\"" gives two lines: ["a","b"] and ["1","x;y"].
            List<List<string>> Regels = LeesCsv(Inhoud, BepaalScheiding(Inhoud));
            if (Regels.Count == 0)
            {
                // An empty file leaves dt without added columns or rows.
                return;
            }

            List<string> Koppen = new List<string>();
            HashSet<string> Gebruikt = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k < Regels[0].Count; k++)
            {
                // Names are made unique, ignoring case. Trace for the header "Naam;;Naam;naam": it
                // gives Naam, then Kolom2, then Naam2, then naam3, because naam2 already counts as
                // taken as Naam2.
                string Naam = Regels[0][k].Trim();
                if (Naam == "")
                {
                    Naam = "Kolom" + (k + 1);
                }
                string Uniek = Naam;
                for (int n = 2; Gebruikt.Contains(Uniek); n++)
                {
                    Uniek = Naam + n;
                }
                Gebruikt.Add(Uniek);
                Koppen.Add(Uniek);
                // Columns that the table already has are reused, so importing into a filled table
                // appends rows to it.
                if (!dt.Columns.Contains(Uniek))
                {
                    dt.Columns.Add(Uniek, typeof(string));
                }
            }

            for (int r = 1; r < Regels.Count; r++)
            {
                List<string> Velden = Regels[r];
                // A blank line is parsed as a single empty field and is skipped instead of
                // becoming an empty row.
                if (Velden.Count == 1 && Velden[0] == "")
                {
                    continue;
                }
                DataRow Nieuw = dt.NewRow();
                // Fields beyond the header's width are dropped. Columns that a short line does not
                // reach keep their default value.
                for (int k = 0; k < Koppen.Count && k < Velden.Count; k++)
                {
                    Nieuw[Koppen[k]] = Velden[k];
                }
                dt.Rows.Add(Nieuw);
            }
        }

        static string CsvVeld(string Waarde, char Scheiding)
        {
            // A value is quoted only when it contains the separator, a quote or a line break. For
            // example, a;b becomes "a;b", and 5" disk becomes "5"" disk".
            if (Waarde.IndexOf(Scheiding) >= 0 || Waarde.IndexOf('"') >= 0 || Waarde.IndexOf('\n') >= 0 || Waarde.IndexOf('\r') >= 0)
            {
                return "\"" + Waarde.Replace("\"", "\"\"") + "\"";
            }
            return Waarde;
        }

        static char BepaalScheiding(string Inhoud)
        {
            // Only the first line is counted, and quotes in it are not taken into account.
            int Einde = Inhoud.IndexOfAny(new[] { '\r', '\n' });
            string Kop = Einde < 0 ? Inhoud : Inhoud.Substring(0, Einde);
            // Split gives the number of separators plus one. For example, "a,b,c;d" gives ';' a
            // count of 2 and ',' a count of 3, so the comma is chosen.
            int PuntKomma = Kop.Split(';').Length;
            int Komma = Kop.Split(',').Length;
            int Tab = Kop.Split('\t').Length;
            // A tab must beat both other counts strictly. On a tie, the semicolon wins over the
            // comma, so a line with no separator at all gives ';'.
            if (Tab > PuntKomma && Tab > Komma)
            {
                return '\t';
            }
            return PuntKomma >= Komma ? ';' : ',';
        }

        /// <summary>
        /// Splitst CSV-tekst in regels en velden (velden tussen dubbele aanhalingstekens mogen het
        /// scheidingsteken, "" en regeleinden bevatten).
        /// </summary>
        static List<List<string>> LeesCsv(string Inhoud, char Scheiding)
        {
            List<List<string>> Regels = new List<List<string>>();
            List<string> Regel = new List<string>();
            StringBuilder Veld = new StringBuilder();
            bool TussenQuotes = false;

            for (int i = 0; i < Inhoud.Length; i++)
            {
                char Teken = Inhoud[i];
                if (TussenQuotes)
                {
                    if (Teken == '"')
                    {
                        // Inside quotes, a doubled quote stands for one literal quote and consumes
                        // both characters.
                        if (i + 1 < Inhoud.Length && Inhoud[i + 1] == '"')
                        {
                            Veld.Append('"');
                            i++;
                        }
                        else
                        {
                            // After the closing quote, any further characters up to the separator
                            // are appended to the same field unquoted.
                            TussenQuotes = false;
                        }
                    }
                    else
                    {
                        Veld.Append(Teken);
                    }
                }
                else if (Teken == '"')
                {
                    // A quote starts quoted mode wherever it appears outside quotes, not only at
                    // the start of a field.
                    TussenQuotes = true;
                }
                else if (Teken == Scheiding)
                {
                    Regel.Add(Veld.ToString());
                    Veld.Clear();
                }
                else if (Teken == '\r' || Teken == '\n')
                {
                    // A CR LF pair ends one line. A lone CR or a lone LF also ends a line. Line
                    // breaks inside quotes are added to the field as normal text.
                    if (Teken == '\r' && i + 1 < Inhoud.Length && Inhoud[i + 1] == '\n')
                    {
                        i++;
                    }
                    Regel.Add(Veld.ToString());
                    Veld.Clear();
                    Regels.Add(Regel);
                    Regel = new List<string>();
                }
                else
                {
                    Veld.Append(Teken);
                }
            }
            // Adds a last line that has no line break after it. A trailing line break adds no
            // extra line. Input ending in "a;" still gives ["a",""], because the field list is not
            // empty.
            if (Veld.Length > 0 || Regel.Count > 0)
            {
                Regel.Add(Veld.ToString());
                Regels.Add(Regel);
            }
            return Regels;
        }
    }
}
