/*
 * Writes a DataTable as a minimal .xlsx file with one sheet. Five XML parts are built as strings
 * and collected in memory in the nested ZipBestand. Only after that is the file opened and the
 * parts written as an uncompressed zip: local entries first, then a central directory, then the
 * end record. Cells use inline strings, so the package needs no shared-strings or styles part.
 * Numbers are written as numeric cells, and everything else, including dates, is written as text.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace ScriptaUtil
{
    /// <summary>
    /// Schrijft een DataTable als Excel-werkblad (.xlsx, Office Open XML) met één blad.
    /// </summary>
    public class ExcelXLSXDataWriter
    {
        /// <summary>
        /// Schrijft dt naar Bestand. MetKolomNamen: eerste regel met de kolomnamen. Overschrijven: een
        /// bestaand bestand wordt vervangen, anders volgt een IOException.
        /// </summary>
        public void ExcelWrite(DataTable dt, string Bestand, bool MetKolomNamen, bool Overschrijven)
        {
            // An existing file is deleted before the new one is written, because the FileStream
            // below uses FileMode.CreateNew, which throws if the file is present.
            if (File.Exists(Bestand))
            {
                if (!Overschrijven)
                {
                    throw new IOException("Bestand " + Bestand + " bestaat al");
                }
                File.Delete(Bestand);
            }

            ZipBestand Archief = new ZipBestand();
            // The part names in the Override entries must match the names given to SchrijfDeel
            // below. Other parts get their type from the rels and xml Default entries.
            SchrijfDeel(Archief, "[Content_Types].xml",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>" +
                "</Types>");
            // The package relationship marks xl/workbook.xml as the main document.
            SchrijfDeel(Archief, "_rels/.rels",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>" +
                "</Relationships>");
            // The r:id value rId1 must equal the Id in xl/_rels/workbook.xml.rels, which links the
            // sheet to worksheets/sheet1.xml.
            SchrijfDeel(Archief, "xl/workbook.xml",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                "<sheets><sheet name=\"" + BladNaam(dt) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets>" +
                "</workbook>");
            SchrijfDeel(Archief, "xl/_rels/workbook.xml.rels",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                "</Relationships>");
            SchrijfDeel(Archief, "xl/worksheets/sheet1.xml", Werkblad(dt, MetKolomNamen));
            // The archive is written in one pass to the new file.
            using (FileStream Stroom = new FileStream(Bestand, FileMode.CreateNew))
            {
                Archief.Schrijf(Stroom);
            }
        }

        static void SchrijfDeel(ZipBestand Archief, string Naam, string Inhoud)
        {
            // The UTF-8 is written without a byte order mark, so the bytes match the
            // encoding="UTF-8" declaration at the start of each part.
            Archief.Voegtoe(Naam, new UTF8Encoding(false).GetBytes(Inhoud));
        }

        /// <summary>
        /// Eenvoudig zip-archief (onderdelen ongecomprimeerd opgeslagen), genoeg voor een xlsx-pakket.
        /// </summary>
        class ZipBestand
        {
            /// <summary>
            /// Parts are kept in the order they are added. That same order is used for the local
            /// entries and for the central directory.
            /// </summary>
            readonly List<KeyValuePair<string, byte[]>> Delen = new List<KeyValuePair<string, byte[]>>();

            public void Voegtoe(string Naam, byte[] Inhoud)
            {
                Delen.Add(new KeyValuePair<string, byte[]>(Naam, Inhoud));
            }

            public void Schrijf(Stream Stroom)
            {
                // BinaryWriter writes little-endian, as the zip format needs. It is not disposed,
                // so the stream stays open for the caller's using block; the Flush at the end
                // pushes out the buffered bytes.
                BinaryWriter Schrijver = new BinaryWriter(Stroom);
                DateTime Nu = DateTime.Now;
                // DOS time puts the hour in bits 11 to 15, the minute in bits 5 to 10 and the
                // seconds divided by two in bits 0 to 4. For example, 14:37:45 gives
                // (14<<11)|(37<<5)|22 = 29878.
                ushort DosTijd = (ushort)((Nu.Hour << 11) | (Nu.Minute << 5) | (Nu.Second / 2));
                // DOS date puts the years since 1980 in bits 9 to 15, the month in bits 5 to 8 and
                // the day in bits 0 to 4.
                ushort DosDatum = (ushort)(((Nu.Year - 1980) << 9) | (Nu.Month << 5) | Nu.Day);
                // The offsets and checksums are remembered so the central directory can repeat
                // them without computing them again.
                List<uint> Posities = new List<uint>();
                List<uint> Controles = new List<uint>();

                foreach (KeyValuePair<string, byte[]> Deel in Delen)
                {
                    byte[] Naam = Encoding.UTF8.GetBytes(Deel.Key);
                    uint Crc = Crc32(Deel.Value);
                    // This is the offset of the local header, which the central directory points
                    // to for this entry.
                    Posities.Add((uint)Stroom.Position);
                    Controles.Add(Crc);
                    // These are the local file header signature and version needed 2.0. Flag bit
                    // 11 (0x0800) marks the names as UTF-8, and method 0 means the data is stored
                    // uncompressed.
                    Schrijver.Write(0x04034b50u);
                    Schrijver.Write((ushort)20);
                    Schrijver.Write((ushort)0x0800);
                    Schrijver.Write((ushort)0);
                    Schrijver.Write(DosTijd);
                    Schrijver.Write(DosDatum);
                    Schrijver.Write(Crc);
                    // Because nothing is compressed, the compressed and uncompressed sizes are the
                    // same value.
                    Schrijver.Write((uint)Deel.Value.Length);
                    Schrijver.Write((uint)Deel.Value.Length);
                    Schrijver.Write((ushort)Naam.Length);
                    // The extra field length is 0, so the name is followed directly by the data.
                    Schrijver.Write((ushort)0);
                    Schrijver.Write(Naam);
                    Schrijver.Write(Deel.Value);
                }

                // The central directory starts straight after the last entry's data.
                uint BeginInhoudsopgave = (uint)Stroom.Position;
                for (int i = 0; i < Delen.Count; i++)
                {
                    byte[] Naam = Encoding.UTF8.GetBytes(Delen[i].Key);
                    // These are the central directory signature, version made by and version
                    // needed. The flag and method values are the same as in the local header.
                    Schrijver.Write(0x02014b50u);
                    Schrijver.Write((ushort)20);
                    Schrijver.Write((ushort)20);
                    Schrijver.Write((ushort)0x0800);
                    Schrijver.Write((ushort)0);
                    Schrijver.Write(DosTijd);
                    Schrijver.Write(DosDatum);
                    Schrijver.Write(Controles[i]);
                    Schrijver.Write((uint)Delen[i].Value.Length);
                    Schrijver.Write((uint)Delen[i].Value.Length);
                    Schrijver.Write((ushort)Naam.Length);
                    Schrijver.Write((ushort)0);
                    // The comment length, start disk and internal and external attributes are all
                    // zero.
                    Schrijver.Write((ushort)0);
                    Schrijver.Write((ushort)0);
                    Schrijver.Write((ushort)0);
                    Schrijver.Write(0u);
                    // This points back to the local header written for this entry in the first
                    // loop.
                    Schrijver.Write(Posities[i]);
                    Schrijver.Write(Naam);
                }
                // The size of the central directory is needed in the end record.
                uint LengteInhoudsopgave = (uint)Stroom.Position - BeginInhoudsopgave;

                // This is the end-of-central-directory record. It declares a single disk, the
                // entry count twice (on this disk and in total), the directory's size and offset,
                // and an empty comment.
                Schrijver.Write(0x06054b50u);
                Schrijver.Write((ushort)0);
                Schrijver.Write((ushort)0);
                Schrijver.Write((ushort)Delen.Count);
                Schrijver.Write((ushort)Delen.Count);
                Schrijver.Write(LengteInhoudsopgave);
                Schrijver.Write(BeginInhoudsopgave);
                Schrijver.Write((ushort)0);
                Schrijver.Flush();
            }

            /// <summary>
            /// This is the bitwise CRC-32 used by zip: polynomial 0xEDB88320 in reflected form, a
            /// start value of all ones, and the result inverted at the end. It processes eight bit
            /// steps per byte and uses no lookup table.
            /// </summary>
            static uint Crc32(byte[] Gegevens)
            {
                uint Crc = 0xFFFFFFFFu;
                foreach (byte b in Gegevens)
                {
                    Crc ^= b;
                    for (int k = 0; k < 8; k++)
                    {
                        Crc = (Crc & 1) != 0 ? (Crc >> 1) ^ 0xEDB88320u : Crc >> 1;
                    }
                }
                return ~Crc;
            }
        }

        /// <summary>
        /// Characters that sheet names may not contain become '_', and the name is cut to 31
        /// characters. For example, "Klanten/Leveranciers" becomes "Klanten_Leveranciers".
        /// </summary>
        static string BladNaam(DataTable dt)
        {
            string Naam = string.IsNullOrEmpty(dt.TableName) ? "Blad1" : dt.TableName;
            foreach (char Teken in new[] { '\\', '/', '?', '*', '[', ']', ':' })
            {
                Naam = Naam.Replace(Teken, '_');
            }
            // Escaping comes after truncation, so an XML entity can never be cut in half.
            return SecurityElement.Escape(Naam.Length > 31 ? Naam.Substring(0, 31) : Naam);
        }

        static string Werkblad(DataTable dt, bool MetKolomNamen)
        {
            StringBuilder Blad = new StringBuilder();
            Blad.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
            Blad.Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            // Rows are numbered from 1, so with a header the data starts on row 2.
            int RegelNummer = 1;
            if (MetKolomNamen)
            {
                Blad.Append("<row r=\"1\">");
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    Blad.Append(TekstCel(CelNaam(k, RegelNummer), dt.Columns[k].ColumnName));
                }
                Blad.Append("</row>");
                RegelNummer++;
            }
            foreach (DataRow Regel in dt.Rows)
            {
                Blad.Append("<row r=\"" + RegelNummer + "\">");
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    object Waarde = Regel[k];
                    // Empty values produce no cell at all. The following cells still land in the
                    // right column because CelNaam uses the column index k.
                    if (Waarde == null || Waarde == DBNull.Value)
                    {
                        continue;
                    }
                    // Only these six types become numeric cells, written in the invariant culture.
                    // A decimal 1234,5 is written as 1234.5. Other types, such as byte or bool,
                    // fall through to text.
                    if (Waarde is int || Waarde is long || Waarde is short || Waarde is double || Waarde is decimal || Waarde is float)
                    {
                        Blad.Append("<c r=\"" + CelNaam(k, RegelNummer) + "\"><v>" + Convert.ToString(Waarde, CultureInfo.InvariantCulture) + "</v></c>");
                    }
                    else if (Waarde is DateTime)
                    {
                        // Dates are written as text in the form dd-MM-yyyy HH:mm:ss, not as
                        // numeric date values.
                        Blad.Append(TekstCel(CelNaam(k, RegelNummer), ((DateTime)Waarde).ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture)));
                    }
                    else
                    {
                        Blad.Append(TekstCel(CelNaam(k, RegelNummer), Waarde.ToString()));
                    }
                }
                Blad.Append("</row>");
                RegelNummer++;
            }
            Blad.Append("</sheetData></worksheet>");
            return Blad.ToString();
        }

        static string TekstCel(string Cel, string Tekst)
        {
            // An inline string keeps its text inside the cell. xml:space="preserve" keeps leading
            // and trailing spaces, and Escape protects the XML.
            return "<c r=\"" + Cel + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(Tekst) + "</t></is></c>";
        }

        /// <summary>
        /// Turns a 0-based column index into letters using base 26 without a zero digit. For
        /// example, 0 gives A, 25 gives Z and 26 gives AA. Column 27 traces as follows: Nummer 28
        /// leaves remainder 1, giving B, then Nummer 1 leaves remainder 0, giving A, so the result
        /// is AB.
        /// </summary>
        static string CelNaam(int Kolom, int Regel)
        {
            string Letters = "";
            int Nummer = Kolom + 1;
            while (Nummer > 0)
            {
                int Rest = (Nummer - 1) % 26;
                Letters = (char)('A' + Rest) + Letters;
                Nummer = (Nummer - 1) / 26;
            }
            return Letters + Regel;
        }
    }
}
