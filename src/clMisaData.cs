/*
 * Static data-access helpers that pick a MySQL connection string by server number, run queries and
 * statements through ScriptaMySql, reload cached lookup tables, query Access and look up
 * per-machine settings. The settings lookup reports its value through two shared static fields,
 * not through its return value. Callers therefore await ZoekInstelling and then read
 * pubGevondenInstellingWaarde and pubGevondenInstellingDataNummer before another lookup overwrites
 * them.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
namespace BelvoBex
{
    public static class clMisaData
    {
        public static string ConnectStringMySQL(int Server = 1)
        {
            // Server 1 uses the configured BelvoBex connection string and falls back to a built-in
            // one when that entry or its value is missing. Server 2 always gets a fixed string.
            if (Server == 1)
            {
                return System.Configuration.ConfigurationManager.ConnectionStrings["BelvoBex"]?.ConnectionString ?? "server=203.0.113.10;port=3306;uid=<db-user>;pwd=<db-password>;database=admin_belvobex;CharSet=utf8";
            }
            if (Server == 2)
            {
                return "server=203.0.113.11;uid=<db-user>;pwd=<db-password>;database=admin_misa;CharSet=utf8; functions return string=true; respect binary flags=false";
            }
            // Any other number shows a message and returns an empty string instead of throwing.
            ScriptaMessageBoxNew.Show("Server niet gevonden, sluit programma en kies server 1 of 2", "", MessageBoxButtons.OK);
            return "";
        }
        public static string ConnectStringHetzner()
        {
            return "server=203.0.113.11;uid=<db-user>;pwd=<db-password>;database=admin_misa;CharSet=utf8; functions return string=true; respect binary flags=false";
        }
        /// <summary>
        /// Forwards the query to ScriptaMySql.dtAlgemeenAsync and names the returned table Terug.
        /// </summary>
        public static async Task<DataTable> dtAlgemeenAsync( string sql, string TabelNaam = "", bool UseForgivingMode = false)
        {
            return await ScriptaMySql.dtAlgemeenAsync(sql, "", "Terug",false);
        }
        /// <summary>
        /// Runs the statement through RunSQLAutonummer and returns its integer result. RunSQL wraps
        /// this call once more.
        /// </summary>
        public static async Task<int> RunSQLMySQL(string sql)
        {
            return await ScriptaUtil.ScriptaMySql.RunSQLAutonummer( sql);
        }

        /// <summary>
        /// Each cache is first replaced with an empty DataTable. The awaited accessor calls then
        /// run one after another, each finishing before the next one starts.
        /// </summary>
        public static async Task VerversStamtabellen()
        {
            Program.pubDtProductGroep = new DataTable();
            clMisaUurtarief.pubdtUurTarieven = new DataTable();
            clMisaUurtarief.pubdtAdviesSoorten = new DataTable();
            clMisaUurtarief.pubdtProductGroepen = new DataTable();
            clMisaUurtarief.pubdtUurSoorten = new DataTable();
            BelvoBex.DataLayer.Uursoorten.Uursoorten.pubdtUursoorten = new DataTable();
            BelvoBex.DataLayer.Secretariaten.Secretariaten.pubdtSecretariaten = new DataTable();
            BelvoBex.DataLayer.TermijnProject.TermijnProject.dtTermijnProject = new DataTable();

            // This call is not awaited and runs between the clearing and the sequential reloads.
            clMisaMCB.VerversStamtabellenMCB();
            await DataLayer.TorroroAVAdministraties.TorroroAVAdministraties.pubdtTorroroAVAdministraties(true);
            await DataLayer.TorroroAVDebiteuren.TorroroAVDebiteuren.pubdtTorroroAVDebiteuren(true);
            await DataLayer.TorroroRegistranten.TorroroRegistranten.pubdtTorroroRegistranten(true);

            await DataLayer.SPTypes.SPTypes.pubdtSPTypes(true);
            await DataLayer.SPKolommen.SPKolommen.pubdtSPKolommen(true);
            await DataLayer.SPTennants.SPTennants.pubdtSPTennants(true);
            await DataLayer.StatusProjectStatus.StatusProjectStatus.pubdtStatusProjectStatus(true);
            await DataLayer.ProductGroep.ProductGroep.pubdtProductGroep(true);

            BIFFacturen.clBIFUtil.dtBIFAdministraties = new DataTable();

            Datatables.VerversStamtabellen();
            return;
        }
        public static async Task<int> RunSQL(string sql)
        {
            return Convert.ToInt32( await RunSQLMySQL(sql));
        }
        public static DataTable dtAlgemeenAccess(string sql)
        {
            // ZoekConnectstringAccess is called only while Program.ConnectStringAccess is empty.
            // The query then runs with whatever string that field holds.
            if (Program.ConnectStringAccess == "")
            {
                ZoekConnectstringAccess();
            }
            return ScriptaMSAccess.dtAlgemeen(sql, Program.ConnectStringAccess);
        }
        static private void ZoekConnectstringAccess()
        {
        }
        /// <summary>
        /// Reads the settings row for this number and this machine's name. On a match with a string
        /// value it fills the shared fields and returns true.
        /// </summary>
        public static async Task<bool> ZoekInstelling(int InstellingStamNummer, bool EncryptStringWaarde, bool WaardeIsString = true)
        {
            // The shared results are reset first, so a failed lookup leaves -1 and an empty value
            // rather than the result of an earlier lookup.
            pubGevondenInstellingDataNummer = -1;
            pubGevondenInstellingWaarde = "";
            DataTable dtInstelling = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "InstellingenData where InstellingStamNummer = " + InstellingStamNummer.ToString() + " and InstellingDataComputer = '" + Environment.MachineName.ToString() + "'");
            if (dtInstelling.Rows.Count == 0) { return false; }
            if (WaardeIsString == true)
            {
                // When several rows match, only the first one is read.
                string strWaarde = dtInstelling.Rows[0]["InstellingDataString"].ToString();
                if (EncryptStringWaarde == true)
                {
                    // The stored string is decrypted with Program.EncryptionString only when the
                    // caller marks it as encrypted.
                    strWaarde = Encryptie.Decrypt(strWaarde, true, Program.EncryptionString);
                }
                pubGevondenInstellingWaarde = strWaarde;
                pubGevondenInstellingDataNummer = Convert.ToInt32(dtInstelling.Rows[0]["InstellingDataNummer"]);
                return true;
            }
            else
            {
                // Non-string values are not read here. A message is shown and false is returned,
                // and the shared fields keep their reset values.
                ScriptaMessageBoxNew.Show("Integers nog te programmeren", "", MessageBoxButtons.OK);
                return false;
            }
        }
        /// <summary>
        /// These are the results of ZoekInstelling. -1 and an empty value mean the last lookup
        /// found nothing usable.
        /// </summary>
        public static int pubGevondenInstellingDataNummer = -1;
        public static string pubGevondenInstellingWaarde = "";
    }
}
