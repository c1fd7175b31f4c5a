using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Hulpfuncties bij het factureren.
    /// </summary>
    public static class clFactuurUtil
    {
        /// <summary>
        /// Markeert de inkoopfactuur (regel in Transact) als doorbelast, met de opmerking waarom of hoe; een lege
        /// opmerking betekent dat de factuur bewust niet doorbelast wordt.
        /// </summary>
        public static async Task MarkeerInkoopFactuurAlsDoorbelast(string TransactNummer, string Opmerking)
        {
            await ScriptaMySql.RunSQLParameterAsync("Update MA" + Program.VestigingString + "Transact set Doorbelast = true, DoorbelastOpmerking = @Opmerking where TransactNummer = @TransactNummer", true,
                new MySqlParameter("@Opmerking", Opmerking ?? ""), new MySqlParameter("@TransactNummer", TransactNummer));
        }
    }
}
