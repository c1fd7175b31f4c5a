namespace BelvoBex
{
    partial class FrmBelvoBexEditUserCode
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
            this.tbBestaand = new ScriptaUtil.ScriptaTextBox();
            this.tbNieuw = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Text = "0";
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
            this.ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(280, 7);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(52, 13);
            this.scriptaLabel1.TabIndex = 11;
            this.scriptaLabel1.Text = "Bestaand";
            // 
            // tbBestaand
            // 
            this.tbBestaand.ContextHelpID = "scriptaTextBox1";
            this.tbBestaand.Location = new System.Drawing.Point(283, 23);
            this.tbBestaand.Name = "tbBestaand";
            this.tbBestaand.ScriptaAnalyeseerVeld = true;
            this.tbBestaand.ScriptaAutoTextVeld = true;
            this.tbBestaand.ScriptaDatumTijdVeld = false;
            this.tbBestaand.ScriptaDatumVeld = false;
            this.tbBestaand.ScriptaDbType = null;
            this.tbBestaand.ScriptaDoubleVeld = false;
            this.tbBestaand.ScriptaHelpNummer = 0;
            this.tbBestaand.ScriptaTextDUT = null;
            this.tbBestaand.ScriptaTextENG = null;
            this.tbBestaand.ScriptaTextGER = null;
            this.tbBestaand.ScriptaTijdVeld = false;
            this.tbBestaand.ScriptaToolTipENG = null;
            this.tbBestaand.ScriptaVeld = false;
            this.tbBestaand.Size = new System.Drawing.Size(40, 20);
            this.tbBestaand.TabIndex = 12;
            this.tbBestaand.TextOld = null;
            // 
            // tbNieuw
            // 
            this.tbNieuw.ContextHelpID = "scriptaTextBox1";
            this.tbNieuw.Location = new System.Drawing.Point(332, 22);
            this.tbNieuw.Name = "tbNieuw";
            this.tbNieuw.ScriptaAnalyeseerVeld = true;
            this.tbNieuw.ScriptaAutoTextVeld = true;
            this.tbNieuw.ScriptaDatumTijdVeld = false;
            this.tbNieuw.ScriptaDatumVeld = false;
            this.tbNieuw.ScriptaDbType = null;
            this.tbNieuw.ScriptaDoubleVeld = false;
            this.tbNieuw.ScriptaHelpNummer = 0;
            this.tbNieuw.ScriptaTextDUT = null;
            this.tbNieuw.ScriptaTextENG = null;
            this.tbNieuw.ScriptaTextGER = null;
            this.tbNieuw.ScriptaTijdVeld = false;
            this.tbNieuw.ScriptaToolTipENG = null;
            this.tbNieuw.ScriptaVeld = false;
            this.tbNieuw.Size = new System.Drawing.Size(40, 20);
            this.tbNieuw.TabIndex = 14;
            this.tbNieuw.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(335, 8);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(37, 13);
            this.scriptaLabel2.TabIndex = 13;
            this.scriptaLabel2.Text = "Nieuw";
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(406, 3);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(32, 13);
            this.scriptaLabel3.TabIndex = 15;
            this.scriptaLabel3.Text = "Email";
            // 
            // FrmBelvoBexEditUserCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1328, 475);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbNieuw);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbBestaand);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexEditUserCode";
            this.Text = "FrmBelvoBexEditUserCode";
            this.Load += new System.EventHandler(this.FrmBelvoBexEditUserCode_Load);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbBestaand, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbNieuw, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbBestaand;
        private ScriptaUtil.ScriptaTextBox tbNieuw;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
    }
}
