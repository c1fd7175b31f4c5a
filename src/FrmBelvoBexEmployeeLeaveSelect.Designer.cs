namespace BelvoBex
{
    partial class FrmBelvoBexEmployeeLeaveSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbJaar = new ScriptaUtil.ScriptaTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Text = "0";
            this.ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            // 
            // knScriptaVervers
            // 
            this.ttScripta.SetToolTip(this.knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            this.ttScripta.SetToolTip(this.knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Toon verborgen kolommen");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(641, 20);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(27, 13);
            this.scriptaLabel1.TabIndex = 10;
            this.scriptaLabel1.Text = "Jaar";
            // 
            // tbJaar
            // 
            this.tbJaar.ContextHelpID = "scriptaTextBox1";
            this.tbJaar.Location = new System.Drawing.Point(717, 18);
            this.tbJaar.Name = "tbJaar";
            this.tbJaar.ScriptaAnalyeseerVeld = true;
            this.tbJaar.ScriptaDatumVeld = false;
            this.tbJaar.ScriptaDbType = null;
            this.tbJaar.ScriptaDoubleVeld = false;
            this.tbJaar.ScriptaHelpNummer = 0;
            this.tbJaar.ScriptaTextDUT = null;
            this.tbJaar.ScriptaTextENG = null;
            this.tbJaar.ScriptaToolTipENG = null;
            this.tbJaar.ScriptaVeld = false;
            this.tbJaar.Size = new System.Drawing.Size(71, 20);
            this.tbJaar.TabIndex = 11;
            this.tbJaar.TextOld = null;
            this.tbJaar.Leave += new System.EventHandler(this.tbJaar_Leave);
            // 
            // FrmBelvoBexEmployeeLeaveSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 450);
            this.Controls.Add(this.tbJaar);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexEmployeeLeaveSelect";
            this.Text = "FrmBelvoBexEmployeeLeaveSelect";
            this.Load += new System.EventHandler(this.FrmBelvoBexEmployeeLeaveSelect_Load);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbJaar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbJaar;
    }
}
