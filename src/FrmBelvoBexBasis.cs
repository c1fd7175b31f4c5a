/*
 * Serves as the base form. On load it applies Formulieren.ScriptaVelden with MistyRose. On close,
 * if ScriptaNaamTabblad is not empty, it reports the closed form and tab to Formulieren. It gives
 * its full type name as its context help ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;



namespace BelvoBex
{
    public class FrmBelvoBexBasis : ScriptaForm, IContextHelp
    {
        #region Variabelen
        private IContainer components = null;
        #endregion

        #region Methodes

        public FrmBelvoBexBasis()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// For this class the value is "BelvoBex.FrmBelvoBexBasis"; subclasses get their own type
        /// name unless they override it.
        /// </summary>
        public virtual string ContextHelpID => GetType().FullName;

        #region Events
        private void FrmBelvoBexBasis_Load(object sender, EventArgs e)
        {
            Formulieren.ScriptaVelden(this, Color.MistyRose);
        }

        private async void FrmBelvoBexBasis_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ScriptaNaamTabblad != "")
            {
                try
                {
                    // Any exception from the tab notification is caught and ignored, so closing
                    // the form continues.
                    await Formulieren.FormulierOpTabbladGesloten(Name, ScriptaNaamTabblad);
                }
                catch { }
            }
        }
        #endregion


        #region Onderhoud

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBelvoBexBasis));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientInactiveCaption;
            ClientSize = new Size(284, 262);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmBelvoBexBasis";
            Text = "FrmBelvoBexBasis";
            FormClosed += new FormClosedEventHandler(FrmBelvoBexBasis_FormClosed);
            Load += new EventHandler(FrmBelvoBexBasis_Load);
            ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
