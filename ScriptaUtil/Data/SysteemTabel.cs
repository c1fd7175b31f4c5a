using System;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace ScriptaUtil
{
    /// <summary>
    /// Tellers ("systeemtabel") per vestiging in tabel [prefix][vestiging]SysteemTabel, bijvoorbeeld
    /// MA01SysteemTabel (vestiging -1: MAccSysteemTabel). Elke aanroep hoogt de teller in de database in
    /// één opdracht op en geeft de nieuwe waarde, zodat twee aanroepen nooit hetzelfde nummer krijgen.
    /// Een teller die nog niet bestaat begint bij de ophoging.
    /// </summary>
    public static class SysteemTabel
    {
        /// <summary>
        /// Volgende waarde van teller met nummer Nummer (de regel met SysteemTabelNaam = het nummer).
        /// </summary>
        public static async Task<int> HaalSysteemTabelInt(int Vestiging, int Nummer, string Prefix, int Ophoging)
        {
            return await VolgendeWaarde(Prefix, Vestiging, Nummer.ToString(), Ophoging, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Volgende waarde van teller Naam.
        /// </summary>
        public static async Task<int> HaalSysteemTabelIntOpNaam(int Vestiging, string Naam, int Ophoging)
        {
            return await VolgendeWaarde(Program.ApplicatiePrefix, Vestiging, Naam, Ophoging, "").ConfigureAwait(false);
        }

        /// <summary>
        /// Volgende waarde van teller Naam; ConnectString "" is de standaard connectstring.
        /// </summary>
        public static async Task<int> HaalSysteemTabelIntOpNaamAsync(int Vestiging, string Naam, int Ophoging = 1, string ConnectString = "")
        {
            return await VolgendeWaarde(Program.ApplicatiePrefix, Vestiging, Naam, Ophoging, ConnectString).ConfigureAwait(false);
        }

        static string TabelNaam(string Prefix, int Vestiging)
        {
            string VestigingDeel;
            if (Vestiging < 0)
            {
                VestigingDeel = "cc";
            }
            else
            {
                int AantalCijfers = Program.AantalCijfersClientTabel > 0 ? Program.AantalCijfersClientTabel : 2;
                VestigingDeel = Vestiging.ToString().PadLeft(AantalCijfers, '0');
            }
            return (Prefix ?? "") + VestigingDeel + "SysteemTabel";
        }

        static async Task<int> VolgendeWaarde(string Prefix, int Vestiging, string Naam, int Ophoging, string ConnectString)
        {
            if (string.IsNullOrEmpty(Naam))
            {
                throw new ArgumentException("Naam van de systeemtabelwaarde is leeg");
            }

            // LAST_INSERT_ID(x) onthoudt x voor deze verbinding: zo leest de select precies de waarde
            // die deze opdracht heeft geschreven, ook als andere verbindingen tegelijk ophogen.
            string sql = "Insert into " + TabelNaam(Prefix, Vestiging) + " (SysteemTabelNaam, SysteemTabelWaarde) values (@Naam, LAST_INSERT_ID(@Ophoging))" +
                         " on duplicate key update SysteemTabelWaarde = LAST_INSERT_ID(SysteemTabelWaarde + @Ophoging)";
            try
            {
                using (MySqlConnection Verbinding = new MySqlConnection(ScriptaMySql.BepaalConnectString(ConnectString)))
                {
                    await Verbinding.OpenAsync().ConfigureAwait(false);
                    using (MySqlCommand Ophogen = new MySqlCommand(sql, Verbinding))
                    {
                        Ophogen.Parameters.AddWithValue("@Naam", Naam);
                        Ophogen.Parameters.AddWithValue("@Ophoging", Ophoging);
                        await Ophogen.ExecuteNonQueryAsync().ConfigureAwait(false);
                    }
                    using (MySqlCommand Lezen = new MySqlCommand("Select LAST_INSERT_ID()", Verbinding))
                    {
                        return Convert.ToInt32(await Lezen.ExecuteScalarAsync().ConfigureAwait(false));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Systeemtabelwaarde " + Naam + " niet kunnen ophalen uit " + TabelNaam(Prefix, Vestiging) + ": " + ex.Message, ex);
            }
        }
    }
}
