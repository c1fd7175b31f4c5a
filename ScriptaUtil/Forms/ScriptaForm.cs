using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Basis van alle applicatieformulieren: gedeelde ToolTip, sleutel van het bewerkte record en
    /// de koppeling met het tabblad waarop het formulier getoond wordt.
    /// </summary>
    public class ScriptaForm : Form
    {
        private IContainer components;
        private string contextHelpID;

        /// <summary>
        /// Gedeelde ToolTip; afgeleide designers gebruiken hem zonder hem aan te maken.
        /// </summary>
        protected ToolTip ttScripta;

        /// <summary>
        /// Sleutel van het record dat het formulier bewerkt; -1 (standaard) of 0 is een nieuw record.
        /// </summary>
        public int pubKeyValueInt = -1;

        /// <summary>
        /// Naam van het tabblad waarop het formulier staat, "" als het niet op een tabblad staat.
        /// </summary>
        public string ScriptaNaamTabblad = "";

        /// <summary>
        /// True zolang het formulier niet bewaarde wijzigingen heeft.
        /// </summary>
        public bool pubWijzigingenBewaren;

        /// <summary>
        /// Bij true verdwijnt het tabblad waarop het formulier staat zodra het formulier sluit.
        /// </summary>
        public bool pubCloseTabPageOnClosing;

        /// <summary>
        /// Gezet zodra het sluiten doorgaat (niet geannuleerd); Formulieren.FormulierOpTabbladGesloten herkent er het tabblad aan.
        /// </summary>
        internal bool Gesloten;

        public ScriptaForm()
        {
            components = new Container();
            ttScripta = new ToolTip(components);
        }

        public virtual string ContextHelpID
        {
            get { return string.IsNullOrEmpty(contextHelpID) ? GetType().FullName : contextHelpID; }
            set { contextHelpID = value; }
        }

        internal ToolTip ToolTipScripta
        {
            get { return ttScripta; }
        }

        /// <summary>
        /// Een formulier op een tabblad is geen topformulier en krijgt geen Activated van Windows;
        /// Formulieren roept dit aan als zijn tabblad weer gekozen wordt.
        /// </summary>
        internal void TabbladGeactiveerd()
        {
            OnActivated(EventArgs.Empty);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                Gesloten = true;
                if (pubCloseTabPageOnClosing)
                {
                    Formulieren.VerwijderTabblad(this);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
