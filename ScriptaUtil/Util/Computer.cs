using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Gegevens van en over de computer waarop de applicatie draait.
    /// </summary>
    public static class Computer
    {
        /// <summary>
        /// Zorgt dat de map bestaat (maakt hem zo nodig aan). Lukt dat niet dan wordt Foutmelding getoond
        /// (als die niet leeg is) en komt false terug.
        /// </summary>
        public static bool BestaatMyFiles(string Directory, string Foutmelding)
        {
            try
            {
                if (string.IsNullOrEmpty(Directory))
                {
                    throw new ArgumentException("Geen directory opgegeven");
                }
                if (!System.IO.Directory.Exists(Directory))
                {
                    System.IO.Directory.CreateDirectory(Directory);
                }
                return System.IO.Directory.Exists(Directory);
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(Foutmelding))
                {
                    ScriptaMessageBoxNew.Show(Foutmelding + "\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "Computer.BestaatMyFiles");
                }
                return false;
            }
        }

        /// <summary>
        /// Versienummer van de applicatie (het startende programma); "Ontwikkel" als het programma onder
        /// een debugger draait.
        /// </summary>
        public static string VersieNummer()
        {
            if (Debugger.IsAttached)
            {
                return "Ontwikkel";
            }
            Assembly Programma = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Version Versie = Programma.GetName().Version;
            return Versie == null ? "" : Versie.ToString();
        }
    }
}
