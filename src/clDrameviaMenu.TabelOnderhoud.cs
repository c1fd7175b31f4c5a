using System;

namespace BelvoBex
{
    static partial class clDrameviaMenu
    {
        /// <summary>
        /// Applicatie > TabelOnderhoud > Tabelonderhoud klassiek: de regels van een gekozen tabel onderhouden.
        /// </summary>
        private static void tsmTabelOnderhoud_Click(object sender, EventArgs e)
        {
            clMisaUtil.FormulierOpTabblad(new ScriptaUtil.FrmScriptaTabelOnderhoudKlassiek(Program.ConnectStringMySQL), "Tabelonderhoud");
        }
    }
}
