/*
 * Asks for login details through a dialog when none are held, opens or reuses a session kept in
 * static fields of Program, opens an administration on it, and passes form master-data loads and
 * saves to ScriptaUtil.Formulieren with the program's Vestiging. AVGebruiker and AVWachtwoord hold
 * the credentials, oAV the object built in AVInstantieer, AV the value AvOpen returned and Admin
 * the value AvAdmin returned. AVInstantieer has to succeed before AVAdminOpenen, which calls
 * Program.oAV with Program.AV. Each path that returns false blanks AVGebruiker, so the next
 * AVInstantieer shows the dialog again.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Media;
using ScriptaUtil;
using System.Reflection;

namespace BelvoBex
{
    public class clBelvoBexUtil
    {


        /// <summary>
        /// Shows the login dialog only when AVGebruiker is exactly the empty string; the dialog's
        /// user name and password are copied back however the dialog was closed.
        /// </summary>
        public static void AVGebruikerZoek()
        {
            if (Program.AVGebruiker == "")
            {
               var AVAanlogg = new ScriptaAV.FrmAVAanlog();

                AVAanlogg.ShowDialog();
                Program.AVGebruiker = AVAanlogg.pubAVGebruiker;
                Program.AVWachtwoord = AVAanlogg.pubAVWachtwoord;
            }
        }

        public static async Task SaveStamgegevens(System.Windows.Forms.Form Formulier)
        {
            await ScriptaUtil.Formulieren.SaveStamgegevens2014Async(Formulier, Formulier.Name, "", Program.Vestiging);
        }

        public static async Task LaadStamgegevens(System.Windows.Forms.Form Formulier, int KeyValue)
        {
            await LaadStamgegevens(Formulier, KeyValue, Program.Vestiging);

        }

        public static async Task<bool> LaadStamgegevens(System.Windows.Forms.Form Formulier, int KeyValue, int Vestiging)
        {
            // A numeric key goes in as KeyValue with an empty string key; the string overloads
            // below do the opposite and pass -1 as the numeric key.
            return await ScriptaUtil.Formulieren.LaadStamgegevensAsync(Formulier, KeyValue, "", Vestiging, "MA", 2, Program.ConnectStringMySQL, Formulier.Name.ToString(), "", "", "");
        }


        public static async Task<bool> LaadStamgegevens(System.Windows.Forms.Form Formulier, string KeyValue)
        {
            return await LaadStamgegevens(Formulier, KeyValue, Program.Vestiging);
        }

        public static async Task<bool> LaadStamgegevens(System.Windows.Forms.Form Formulier, string KeyValue, int Vestiging)
        {
            return await ScriptaUtil.Formulieren.LaadStamgegevensAsync(Formulier, -1, KeyValue, Vestiging, "MA", 2, Program.ConnectStringMySQL, Formulier.Name.ToString(), "", "", "");
        }
        /// <summary>
        /// vraagt de inloggegevens op en logt in
        /// </summary>
        /// <returns></returns>
        public static Boolean AVInstantieer()
        {

            AVGebruikerZoek();

            // indien nog niet ingelogd, dan proberen
            // inloggegevens in globale variable opslaan
            if (Program.AV == null || Program.AV.ToString() == "System.Object")
            {
                // Reached when Program.AV is null or its ToString is still "System.Object", both
                // treated as no open session; otherwise the else branch logs in again on the
                // existing Program.AV.
                try
                {
                    Program.oAV = new ScriptaAV.AccountView(Program.AVGebruiker, Program.AVWachtwoord, Program.ScriptaWachtWoord);
                    Program.oAV.DebugMessages.Add($"Program oAV is nu: {Program.oAV.ToString()}");

                    Program.AV = Program.oAV.AvOpen(Program.ScriptaWachtWoord, false);

                    if (Program.AV == null)
                    {
                        ScriptaMessageBoxNew.Show("Inloggen in AccountView niet gelukt");
                        // The collected DebugMessages are shown only to ScriptaMedewerker users or
                        // when ShowDebugMessages is set, each on its own line.
                        if (Program.ScriptaMedewerker || Program.ShowDebugMessages == true)
                        {
                            string forMsg = "Meldingen bij aanloggen: ";
                            for (int _i = 0; _i < Program.oAV.DebugMessages.Count; _i++)
                            {
                                forMsg += "\r\n" + Program.oAV.DebugMessages[_i];
                            }
                            ScriptaMessageBoxNew.Show(forMsg);

                        }

                        //Cleaning -------------
                        Program.AVGebruiker = "";
                        Program.AVWachtwoord = "";

                        // stoppen
                        return false;
                    }
                    else
                    {
                        // Copies the opened value into ScriptaAV.Program.AV so code in that
                        // library sees the same value.
                        ScriptaAV.Program.AV = Program.AV;
                    }


                }
                catch
                {
                    // Any exception while constructing or opening blanks only the user name,
                    // leaving AVWachtwoord as it was, and reports failure.
                    Program.AVGebruiker = "";
                    return false;
                }

            }
            else
            {
                // Relies on Program.oAV from an earlier successful open, combined with the current
                // credentials.
                Program.oAV.AvLogin(Program.AV, Program.AVGebruiker, Program.AVWachtwoord);
            }


            // gelukt
            return true;

        }


        /// <summary>
        /// Needs Program.oAV and Program.AV from a successful AVInstantieer; on both failure paths
        /// it logs out and blanks both credentials before returning false.
        /// </summary>
        public static Boolean AVAdminOpenen(string AdminCode)
        {

            // AccountView creëren
            Program.Admin = Program.oAV.AvAdmin(Program.AV, AdminCode);

            if (Program.Admin == null)
            {
                ScriptaUtil.ScriptaMessageBoxNew.Show("Openen AccountView niet gelukt");
                Program.oAV.AvLogout(Program.AV);
                Program.AVGebruiker = "";
                Program.AVWachtwoord = "";
                return false;
            }
            else
            {
                // Convert.ToBoolean throws for an Admin value it cannot convert; the empty catch
                // then lets the method fall through to true.
                try
                {

                    // When Admin converts to false, AdministratieLijst is called and the msg_last
                    // property of Program.AV, read by late-bound reflection, is shown before
                    // logout.
                    if (Convert.ToBoolean(Program.Admin) == false)
                    {
                        ScriptaUtil.ScriptaMessageBoxNew.Show("AccountView is geopend, maar het openen van de administratie is niet gelukt");
                        Program.oAV.AdministratieLijst(Program.AV);
                        ScriptaUtil.ScriptaMessageBoxNew.Show(Program.AV.GetType().InvokeMember("msg_last", System.Reflection.BindingFlags.GetProperty, null, Program.AV, null).ToString());
                        Program.oAV.AvLogout(Program.AV);
                        Program.AVGebruiker = "";
                        Program.AVWachtwoord = "";
                        return false;
                    }

                }
                catch
                {
                }

            }

            return true;

        }

    }

}
