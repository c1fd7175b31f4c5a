/*
 * Provides two maintenance views of the form-field definitions. The first edits the rows and,
 * after a save succeeds, discards Formulieren's cached copy of them. The second builds a read-only
 * findings table by checking each form field against the live schema in information_schema and
 * against the documented fields. Its three queries are reduced to case-insensitive sets, so each
 * field is checked by set lookups rather than by further queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ScriptaUtil
{
    /// <summary>
    /// Onderhoud van de formuliervelden (welke control welk tabelveld toont) waarmee de onderhoudsformulieren
    /// laden en bewaren. Na bewaren leest Formulieren de nieuwe velden opnieuw in.
    /// </summary>
    public class ScriptaFormulierVelden : FrmScriptaTabelOnderhoud
    {
        public ScriptaFormulierVelden(string ConnectString, string TabelNaam)
            : base(ConnectString, TabelNaam, "", "FormVeldFormulier, FormVeldTabel, FormVeldID", false, "Formuliervelden")
        {
        }

        protected override async Task<bool> BewaarAsync()
        {
            // The cache is cleared only when the base save reports success, so a failed save keeps
            // the loaded definitions.
            bool Bewaard = await base.BewaarAsync();
            if (Bewaard)
            {
                Formulieren.dtFormulierVelden = null;
            }
            return Bewaard;
        }
    }

    /// <summary>
    /// Controleert de formuliervelden tegen de database: per formulierveld waarvan de tabel of het veld niet bestaat,
    /// of waarvan het veld niet gedocumenteerd is in de tabelveldentabel, één regel met de bevinding.
    /// </summary>
    public class ScriptaFormulierVeldenAnalyse : FrmScriptaTabelOnderhoud
    {
        /// <summary>
        /// These two names can be overridden by the menu before the form loads; the defaults match
        /// the library's own tables.
        /// </summary>
        public string pubNaamTabelVeldenTabel = "MAccTabelVelden";
        public string pubNaamFormulierVeldenTabel = "MAccFormulierVelden";

        public ScriptaFormulierVeldenAnalyse()
            : base("", "", "", "", true, "Analyse formuliervelden")
        {
        }

        protected override async Task<DataTable> LeesRegelsAsync()
        {
            DataTable dtVelden = await ScriptaMySql.dtAlgemeenAsync("Select * from " + pubNaamFormulierVeldenTabel + " order by FormVeldFormulier, FormVeldTabel, FormVeldTabelVeld");
            DataTable dtKolommen = await ScriptaMySql.dtAlgemeenAsync("Select TABLE_NAME, COLUMN_NAME from information_schema.COLUMNS where TABLE_SCHEMA = database()");
            DataTable dtGedocumenteerd = await ScriptaMySql.dtAlgemeenAsync("Select TabelVeldTabel, TabelVeldVeld from " + pubNaamTabelVeldenTabel);

            // The sets ignore case, so a form field stored as "klant.naam" still matches a column
            // reported as "Klant.Naam".
            HashSet<string> Tabellen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> Kolommen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow Kolom in dtKolommen.Rows)
            {
                Tabellen.Add(Kolom[0].ToString());
                // Columns are keyed as "table.column" so one set answers whether a given field
                // exists in a given table.
                Kolommen.Add(Kolom[0] + "." + Kolom[1]);
            }
            HashSet<string> Gedocumenteerd = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow Regel in dtGedocumenteerd.Rows)
            {
                Gedocumenteerd.Add(Regel[0] + "." + Regel[1]);
            }

            DataTable dt = new DataTable("Analyse");
            foreach (string Kolom in new[] { "Formulier", "Tabel", "Veld", "Control", "Bevinding" })
            {
                dt.Columns.Add(Kolom);
            }
            foreach (DataRow Veld in dtVelden.Rows)
            {
                // The stored table name is expanded with the application prefix and branch before
                // lookup, because the schema holds the full names.
                string Tabel = Formulieren.VolledigeTabelnaam(Program.ApplicatiePrefix, Program.VestigingString, Veld["FormVeldTabel"].ToString());
                string TabelVeld = Veld["FormVeldTabelVeld"].ToString();
                // The checks run in order and stop at the first failure, so a field in a missing
                // table is reported only as a missing table, never also as undocumented.
                string Bevinding = !Tabellen.Contains(Tabel) ? "Tabel " + Tabel + " bestaat niet"
                    : !Kolommen.Contains(Tabel + "." + TabelVeld) ? "Veld bestaat niet in " + Tabel
                    : !Gedocumenteerd.Contains(Tabel + "." + TabelVeld) && !Gedocumenteerd.Contains(Veld["FormVeldTabel"] + "." + TabelVeld) ? "Niet gedocumenteerd in " + pubNaamTabelVeldenTabel
                    : "";
                // Fields with no finding are left out, so an empty grid means every form field
                // checked out.
                if (Bevinding != "")
                {
                    dt.Rows.Add(Veld["FormVeldFormulier"], Veld["FormVeldTabel"], TabelVeld, Veld["FormVeldControl"], Bevinding);
                }
            }

            return dt;
        }
    }
}
