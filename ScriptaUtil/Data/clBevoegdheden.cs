using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Bevoegdheden van gebruikers. MAccGebruikersBevoegdheden heeft per gebruiker (Gebruikersnaam) een
    /// regel per toegekende bevoegdheid (BevoegdheidCode). De definities met hun categorie staan in
    /// MAccBevoegdheden (BevoegdheidCode, BevoegdheidOmschrijving, BevoegdheidCategorie).
    /// Een Scripta-medewerker heeft alle bevoegdheden.
    /// </summary>
    public static class clBevoegdheden
    {
        /// <summary>
        /// Heeft de gebruiker de bevoegdheid?
        /// </summary>
        public static async Task<bool> BevoegdheidGebruiker(string Bevoegdheid, string Gebruiker)
        {
            return await BevoegdheidGebruiker(new string[] { Bevoegdheid }, Gebruiker).ConfigureAwait(false);
        }

        /// <summary>
        /// Heeft de gebruiker minstens één van de bevoegdheden?
        /// </summary>
        public static async Task<bool> BevoegdheidGebruiker(string[] Bevoegdheden, string Gebruiker)
        {
            if (Program.ScriptaMedewerker)
            {
                return true;
            }
            if (Bevoegdheden == null || Bevoegdheden.Length == 0 || string.IsNullOrEmpty(Gebruiker))
            {
                return false;
            }

            List<MySqlParameter> Parameters = new List<MySqlParameter> { new MySqlParameter("@Gebruiker", Gebruiker) };
            List<string> Namen = new List<string>();
            for (int i = 0; i < Bevoegdheden.Length; i++)
            {
                Namen.Add("@Code" + i);
                Parameters.Add(new MySqlParameter("@Code" + i, Bevoegdheden[i] ?? ""));
            }

            DataTable dtGevonden = await ScriptaMySql.dtParameterAsync(
                "Select count(*) as Aantal from MAccGebruikersBevoegdheden where Gebruikersnaam = @Gebruiker and BevoegdheidCode in (" + string.Join(", ", Namen) + ")",
                true, Parameters.ToArray()).ConfigureAwait(false);

            return dtGevonden.Rows.Count > 0 && Convert.ToInt32(dtGevonden.Rows[0]["Aantal"]) > 0;
        }

        /// <summary>
        /// Heeft de gebruiker minstens één bevoegdheid uit de categorie?
        /// </summary>
        public static async Task<bool> BevoegdheidCategorie(string Categorie, string Gebruiker)
        {
            if (Program.ScriptaMedewerker)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Categorie) || string.IsNullOrEmpty(Gebruiker))
            {
                return false;
            }

            DataTable dtGevonden = await ScriptaMySql.dtParameterAsync(
                "Select count(*) as Aantal from MAccGebruikersBevoegdheden as GB inner join MAccBevoegdheden as B on B.BevoegdheidCode = GB.BevoegdheidCode" +
                " where GB.Gebruikersnaam = @Gebruiker and B.BevoegdheidCategorie = @Categorie",
                true,
                new MySqlParameter("@Gebruiker", Gebruiker),
                new MySqlParameter("@Categorie", Categorie)).ConfigureAwait(false);

            return dtGevonden.Rows.Count > 0 && Convert.ToInt32(dtGevonden.Rows[0]["Aantal"]) > 0;
        }
    }
}
