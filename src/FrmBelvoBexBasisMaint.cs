/*
 * Serves as the base maintenance form with Bewaar and Sluit buttons. On load it applies field
 * styling outside the designer and, when pubKeyValueInt is positive, loads that record for the
 * current Vestiging. Bewaar saves through Formulieren.SaveStamgegens2014Async, passing the "MA"
 * prefix and the form Name, and then closes the form. Subclasses can override Bewaar to change
 * what saving does.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public class FrmBelvoBexBasisMaint : FrmBelvoBexBasis, IContextHelp
    {
        #region Variabelen
        protected ScriptaButton knScriptaBewaar;
        protected ScriptaButton knScriptaSluit;

        public bool pubPrimaryAutoNumber;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Copied from Program.Vestiging when each instance is created; a later change to
        /// Program.Vestiging does not affect an open form.
        /// </summary>
        protected int Vestiging = Program.Vestiging;
        protected bool pubSaveAsync = true;
        #endregion

        #region Methodes

        public FrmBelvoBexBasisMaint()
        {
            InitializeComponent();
        }

        #region Events

        private void knScriptaSluit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void knScriptaBewaar_Click(object sender, EventArgs e)
        {
            await Bewaar();
        }

        protected virtual async Task Bewaar()
        {
            string v = Program.VestigingString;
            // When Vestiging is -1, the literal "cc" is passed to the save call instead of
            // Program.VestigingString.
            if (Vestiging == -1)
            {
                v = "cc";
            }

            await Formulieren.SaveStamgegens2014Async(this, v, "MA", Name);
            // The form closes only after the save has completed; if the save throws, the exception
            // propagates and the form stays open.
            knScriptaSluit_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// This only calls Bewaar, so overriding Bewaar also changes this method.
        /// </summary>
        protected virtual async Task SaveAndCloseAsync()
        {
            await Bewaar();
        }

        private async void FrmBelvoBexBasisMaint_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from styling fields or reading the database.
            if (!DesignMode)
            {
                Formulieren.ScriptaVelden(this, Color.MistyRose);

                // A key of zero or below loads nothing, so the form opens with empty fields.
                if (pubKeyValueInt > 0)
                {
                    await Formulieren.LaadStamgegevens(this, pubKeyValueInt, "", Vestiging, "", -1, "", "", "", "", false);
                }
            }
        }
        #endregion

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
            knScriptaBewaar = new ScriptaButton();
            knScriptaSluit = new ScriptaButton();
            SuspendLayout();
            // 
            // knScriptaBewaar
            // 
            knScriptaBewaar.ContextHelpID = "FrmBelvoBexBasis.knScriptaBewaar";
            knScriptaBewaar.Location = new Point(16, 15);
            knScriptaBewaar.Margin = new Padding(4, 4, 4, 4);
            knScriptaBewaar.Name = "knScriptaBewaar";
            knScriptaBewaar.pubBijbehorendeTextBox = null;
            knScriptaBewaar.ScriptaTextDUT = null;
            knScriptaBewaar.ScriptaTextENG = null;
            knScriptaBewaar.ScriptaTextGER = null;
            knScriptaBewaar.ScriptaToolTipENG = null;
            knScriptaBewaar.ScriptaVeld = false;
            knScriptaBewaar.Size = new Size(100, 28);
            knScriptaBewaar.TabIndex = 0;
            knScriptaBewaar.Text = "&Bewaar";
            knScriptaBewaar.UseVisualStyleBackColor = true;
            knScriptaBewaar.Click += new EventHandler(knScriptaBewaar_Click);
            // 
            // knScriptaSluit
            // 
            knScriptaSluit.ContextHelpID = "FrmBelvoBexBasis.knScriptaSluit";
            knScriptaSluit.Location = new Point(124, 15);
            knScriptaSluit.Margin = new Padding(4, 4, 4, 4);
            knScriptaSluit.Name = "knScriptaSluit";
            knScriptaSluit.pubBijbehorendeTextBox = null;
            knScriptaSluit.ScriptaTextDUT = null;
            knScriptaSluit.ScriptaTextENG = null;
            knScriptaSluit.ScriptaTextGER = null;
            knScriptaSluit.ScriptaToolTipENG = null;
            knScriptaSluit.ScriptaVeld = false;
            knScriptaSluit.Size = new Size(100, 28);
            knScriptaSluit.TabIndex = 1;
            knScriptaSluit.Text = "&Sluit";
            knScriptaSluit.UseVisualStyleBackColor = true;
            knScriptaSluit.Click += new EventHandler(knScriptaSluit_Click);
            // 
            // FrmBelvoBexBasisMaint
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 326);
            Controls.Add(knScriptaSluit);
            Controls.Add(knScriptaBewaar);
            Margin = new Padding(5, 5, 5, 5);
            Name = "FrmBelvoBexBasisMaint";
            Text = "FrmBelvoBexBasisMaint";
            Load += new EventHandler(FrmBelvoBexBasisMaint_Load);
            ResumeLayout(false);
        }
        #endregion
    }
}
