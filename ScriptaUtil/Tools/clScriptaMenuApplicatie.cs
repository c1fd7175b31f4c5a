using System;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// De eigen menu-items van de bibliotheek onder het menu Applicatie van de applicatie: SQL uitvoeren en
    /// selecteren, het SQL-log, bevoegdheden en hun categorieën, en de analyse van de formuliervelden. Elk
    /// formulier opent op een tabblad van het containerformulier (Formulieren.FormulierOpTabblad).
    /// </summary>
    public static class clScriptaMenuApplicatie
    {
        /// <summary>
        /// Every item gets a factory rather than a form instance, so each click builds a fresh
        /// form.
        /// </summary>
        public static void AddScriptaMenuItems(ToolStripMenuItem tsmApplicatie)
        {
            ToolStripMenuItem tsmScripta = new ToolStripMenuItem("Scripta");
            tsmScripta.ToolTipText = "Hulpmiddelen van de Scripta bibliotheek";
            tsmApplicatie.DropDownItems.Add(tsmScripta);

            VoegToe(tsmScripta, "SQL Update", "Voer een wijzigende SQL-opdracht uit", () => new FrmScriptaRunSQL());
            // The SQL Select form is told which container form, tab control and tab name to use.
            VoegToe(tsmScripta, "SQL Select", "Voer een select-opdracht uit en bekijk de regels", () => new FrmScriptaSQLResults()
            {
                pubNaamContainerFormulierMetTabbladen = Program.pubNaamContainerFormulierApplicatie,
                pubNaamTabcontrolOpContainerForm = Program.pubNaamTabcontrolContainerformulier,
                pubNaamTabblad = "SQL Select"
            });
            VoegToe(tsmScripta, "LogSQL", "Bekijk de uitgevoerde SQL-opdrachten", () => new ScriptaLogSQL());
            VoegToe(tsmScripta, "Bevoegdheden", "Onderhoud de definities van de bevoegdheden", () => new FrmScriptaBevoegdhedenSelect());
            VoegToe(tsmScripta, "Bevoegdheidcategorieën", "Onderhoud de categorieën van de bevoegdheden", () => new FrmScriptaBevoegdheidCategorieSelect());
            // Empty table names configured in Program fall back to the library's default tables,
            // so the analysis always has tables to query.
            VoegToe(tsmScripta, "Analyseer formuliervelden", "Formuliervelden waarvan tabel of veld niet bestaat of niet gedocumenteerd is", () => new ScriptaFormulierVeldenAnalyse()
            {
                pubNaamTabelVeldenTabel = string.IsNullOrEmpty(Program.pubNaamTabelVeldenTabel) ? "MAccTabelVelden" : Program.pubNaamTabelVeldenTabel,
                pubNaamFormulierVeldenTabel = string.IsNullOrEmpty(Program.pubNaamFormulierVeldenTabel) ? "MAccFormulierVelden" : Program.pubNaamFormulierVeldenTabel
            });
        }

        /// <summary>
        /// Tekst serves both as the menu caption and as the tab title passed to FormulierOpTabblad.
        /// </summary>
        private static void VoegToe(ToolStripMenuItem tsmMenu, string Tekst, string ToolTip, Func<ScriptaForm> NieuwFormulier)
        {
            ToolStripMenuItem tsmItem = new ToolStripMenuItem(Tekst);
            tsmItem.ToolTipText = ToolTip;
            // The factory runs inside the click handler, so no form exists until the item is
            // actually clicked.
            tsmItem.Click += (s, e) => Formulieren.FormulierOpTabblad(NieuwFormulier(), Tekst);
            tsmMenu.DropDownItems.Add(tsmItem);
        }
    }
}
