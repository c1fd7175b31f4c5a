/*
 * Base window with a single close button: the designer setup places the button, wires its Click
 * handler to close the form and loads the window icon from the resources. The maintenance form
 * derives from it.
 */
namespace BelvoBex.Torroro20
{
    using ScriptaUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmTorroroBasis : ScriptaForm
    {
        private IContainer components;
        private ScriptaButton knScriptaSluit;

        public FrmTorroroBasis()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes only this window; derived forms get the same behaviour through the inherited
        /// button.
        /// </summary>
        private void knScriptaSluit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BelvoBex.Torroro20.FrmTorroroBasis));
            this.knScriptaSluit = new ScriptaButton();
            base.SuspendLayout();
            this.knScriptaSluit.ContextHelpID = "FrmTorroroBasis.knScriptaSluit";
            this.knScriptaSluit.Location = new Point(0x11, 13);
            this.knScriptaSluit.Name = "knScriptaSluit";
            this.knScriptaSluit.pubBijbehorendeTextBox = null;
            this.knScriptaSluit.ScriptaTextDUT = null;
            this.knScriptaSluit.ScriptaTextENG = null;
            this.knScriptaSluit.ScriptaTextGER = null;
            this.knScriptaSluit.ScriptaToolTipENG = null;
            this.knScriptaSluit.ScriptaVeld = false;
            this.knScriptaSluit.Size = new Size(0x77, 0x24);
            this.knScriptaSluit.TabIndex = 0;
            this.knScriptaSluit.Text = "Sluiten";
            ttScripta.SetToolTip(this.knScriptaSluit, "Sluit formulier");
            this.knScriptaSluit.UseVisualStyleBackColor = true;
            this.knScriptaSluit.Click += new EventHandler(this.knScriptaSluit_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 450);
            base.Controls.Add(this.knScriptaSluit);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmTorroroBasis";
            this.Text = "FrmTorroroBasis";
            base.ResumeLayout(false);
        }
    }
}
