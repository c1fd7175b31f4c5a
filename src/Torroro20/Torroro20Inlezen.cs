/*
 * Reads the branch's unprocessed CSV website rows and, for each row, queries the registrants with
 * the same e-mail address. Messages are collected in pubListInleesmeldingen, which is replaced
 * with a new list on every run. When no rows are unprocessed, the only message added says so.
 */
namespace BelvoBex.Torroro20
{
    using ScriptaUtil;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public static class Torroro20Inlezen
    {
        public static List<string> pubListInleesmeldingen = new List<string>();

        public static async Task pubVerwerkCSVImport()
        {
            pubListInleesmeldingen = new List<string>();
            DataTable dtImport = await clMisaData.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "V_CSVWebsite where Verwerkt = false", "", false);
            if (dtImport.Rows.Count == 0)
            {
                pubListInleesmeldingen.Add("Geen nieuwe regels aangetroffen om te importeren");
            }
            else
            {
                for (int i = 0; i < dtImport.Rows.Count; i++)
                {
                    // A null value yields null here and a DBNull yields an empty string; both end
                    // up as an empty e-mail in the query.
                    string email = dtImport.Rows[i]["Email"]?.ToString();
                    // The e-mail is escaped by doubling backslashes, then single quotes.
                    DataTable dtRegistrant = await clMisaData.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "V_Registranten where Email = '" + ((email == null) ? "" : email.Replace("\\", "\\\\").Replace("'", "''")) + "'", "", false);
                    int aantalRegistranten = dtRegistrant.Rows.Count;
                }
            }
        }
    }
}
