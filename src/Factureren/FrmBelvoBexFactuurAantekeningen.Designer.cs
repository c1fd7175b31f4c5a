namespace BelvoBex.Factureren
{
    partial class FrmBelvoBexFactuurAantekeningen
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
            this.tbProjectLeider = new ScriptaUtil.ScriptaTextBox();
            this.cbGezien = new ScriptaUtil.ScriptaCheckBox();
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
            this.ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(629, 21);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(20, 13);
            this.scriptaLabel1.TabIndex = 10;
            this.scriptaLabel1.Text = "PL";
            // 
            // tbProjectLeider
            // 
            this.tbProjectLeider.ContextHelpID = "scriptaTextBox1";
            this.tbProjectLeider.Location = new System.Drawing.Point(655, 18);
            this.tbProjectLeider.Name = "tbProjectLeider";
            this.tbProjectLeider.ScriptaAnalyeseerVeld = true;
            this.tbProjectLeider.ScriptaDatumVeld = false;
            this.tbProjectLeider.ScriptaDbType = null;
            this.tbProjectLeider.ScriptaDoubleVeld = false;
            this.tbProjectLeider.ScriptaHelpNummer = 0;
            this.tbProjectLeider.ScriptaTextDUT = null;
            this.tbProjectLeider.ScriptaTextENG = null;
            this.tbProjectLeider.ScriptaTextGER = null;
            this.tbProjectLeider.ScriptaToolTipENG = null;
            this.tbProjectLeider.ScriptaVeld = false;
            this.tbProjectLeider.Size = new System.Drawing.Size(100, 20);
            this.tbProjectLeider.TabIndex = 11;
            this.tbProjectLeider.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProjectLeider, "Als gebruiker bevoegdheid conceptfacturen heeft worden alle aantekeningen getoond" +
        ", anders alleen eigen aantekeningen.");
            // 
            // cbGezien
            // 
            this.cbGezien.Adjustable = false;
            this.cbGezien.AutoSize = true;
            this.cbGezien.ContextHelpID = "cbGezien";
            this.cbGezien.Location = new System.Drawing.Point(297, 18);
            this.cbGezien.Name = "cbGezien";
            this.cbGezien.ScriptaBevoegdheidNummer = 0;
            this.cbGezien.ScriptaTextDUT = null;
            this.cbGezien.ScriptaTextENG = null;
            this.cbGezien.ScriptaTextGER = null;
            this.cbGezien.ScriptaToolTipENG = null;
            this.cbGezien.ScriptaVeld = false;
            this.cbGezien.Size = new System.Drawing.Size(59, 17);
            this.cbGezien.TabIndex = 12;
            this.cbGezien.Text = "Gezien";
            this.ttScripta.SetToolTip(this.cbGezien, "Laat ook de afgehandelde aantekeningen zien");
            this.cbGezien.UseVisualStyleBackColor = true;
            // 
            // FrmBelvoBexFactuurAantekeningen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.cbGezien);
            this.Controls.Add(this.tbProjectLeider);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexFactuurAantekeningen";
            this.Text = "FrmBelvoBexFactuurAantekeningen";
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbProjectLeider, 0);
            this.Controls.SetChildIndex(this.cbGezien, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbProjectLeider;
        private ScriptaUtil.ScriptaCheckBox cbGezien;
    }
}
