namespace BelvoBex
{
    partial class FrmBelvoBexWordList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbZoekTekst;
        private ScriptaUtil.ScriptaButton knZoekDirectory;
        private ScriptaUtil.ScriptaCheckBox cbSubDirectories;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbMaxAantal;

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
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbZoekTekst = new ScriptaUtil.ScriptaTextBox();
            this.knZoekDirectory = new ScriptaUtil.ScriptaButton();
            this.cbSubDirectories = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbMaxAantal = new ScriptaUtil.ScriptaTextBox();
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
            // tbScriptaAantal
            // 
            this.tbScriptaAantal.TabStop = false;
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(421, 3);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(89, 17);
            this.scriptaLabel1.TabIndex = 10;
            this.scriptaLabel1.Text = "Zoeken naar";
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(422, 26);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(71, 17);
            this.scriptaLabel2.TabIndex = 11;
            this.scriptaLabel2.Text = "Zoeken in";
            // 
            // tbZoekTekst
            // 
            this.tbZoekTekst.ContextHelpID = "scriptaTextBox1";
            this.tbZoekTekst.Location = new System.Drawing.Point(533, 0);
            this.tbZoekTekst.Name = "tbZoekTekst";
            this.tbZoekTekst.ScriptaAnalyeseerVeld = true;
            this.tbZoekTekst.ScriptaDatumVeld = false;
            this.tbZoekTekst.ScriptaDbType = null;
            this.tbZoekTekst.ScriptaDoubleVeld = false;
            this.tbZoekTekst.ScriptaHelpNummer = 0;
            this.tbZoekTekst.ScriptaTextDUT = null;
            this.tbZoekTekst.ScriptaTextENG = null;
            this.tbZoekTekst.ScriptaTextGER = null;
            this.tbZoekTekst.ScriptaToolTipENG = null;
            this.tbZoekTekst.ScriptaVeld = false;
            this.tbZoekTekst.Size = new System.Drawing.Size(100, 22);
            this.tbZoekTekst.TabIndex = 12;
            this.tbZoekTekst.TextOld = null;
            this.ttScripta.SetToolTip(this.tbZoekTekst, "Zoeken naar deze tekst in de titel van het Word document");
            // 
            // knZoekDirectory
            // 
            this.knZoekDirectory.ContextHelpID = "FrmBelvoBexBasisSelect.knZoekDirectory";
            this.knZoekDirectory.Location = new System.Drawing.Point(811, 26);
            this.knZoekDirectory.Name = "knZoekDirectory";
            this.knZoekDirectory.pubBijbehorendeTextBox = null;
            this.knZoekDirectory.ScriptaTextDUT = null;
            this.knZoekDirectory.ScriptaTextENG = null;
            this.knZoekDirectory.ScriptaTextGER = null;
            this.knZoekDirectory.ScriptaToolTipENG = null;
            this.knZoekDirectory.ScriptaVeld = false;
            this.knZoekDirectory.Size = new System.Drawing.Size(75, 23);
            this.knZoekDirectory.TabIndex = 13;
            this.knZoekDirectory.Text = "...";
            this.ttScripta.SetToolTip(this.knZoekDirectory, "Blader naar een te doorzoeken directory");
            this.knZoekDirectory.UseVisualStyleBackColor = true;
            this.knZoekDirectory.Click += new System.EventHandler(this.knZoekDirectory_Click);
            // 
            // cbSubDirectories
            // 
            this.cbSubDirectories.Adjustable = false;
            this.cbSubDirectories.AutoSize = true;
            this.cbSubDirectories.Checked = true;
            this.cbSubDirectories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSubDirectories.ContextHelpID = "cbSubDirectories";
            this.cbSubDirectories.Location = new System.Drawing.Point(892, 27);
            this.cbSubDirectories.Name = "cbSubDirectories";
            this.cbSubDirectories.ScriptaBevoegdheidNummer = 0;
            this.cbSubDirectories.ScriptaTextDUT = null;
            this.cbSubDirectories.ScriptaTextENG = null;
            this.cbSubDirectories.ScriptaTextGER = null;
            this.cbSubDirectories.ScriptaToolTipENG = null;
            this.cbSubDirectories.ScriptaVeld = false;
            this.cbSubDirectories.Size = new System.Drawing.Size(121, 21);
            this.cbSubDirectories.TabIndex = 14;
            this.cbSubDirectories.Text = "Subdirectories";
            this.ttScripta.SetToolTip(this.cbSubDirectories, "Doorzoek directory inclusief subdirectories");
            this.cbSubDirectories.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(1014, 7);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(33, 17);
            this.scriptaLabel3.TabIndex = 15;
            this.scriptaLabel3.Text = "Max";
            // 
            // tbMaxAantal
            // 
            this.tbMaxAantal.ContextHelpID = "tbMaxAantal";
            this.tbMaxAantal.Location = new System.Drawing.Point(985, 25);
            this.tbMaxAantal.Name = "tbMaxAantal";
            this.tbMaxAantal.ScriptaAnalyeseerVeld = true;
            this.tbMaxAantal.ScriptaDatumVeld = false;
            this.tbMaxAantal.ScriptaDbType = null;
            this.tbMaxAantal.ScriptaDoubleVeld = false;
            this.tbMaxAantal.ScriptaHelpNummer = 0;
            this.tbMaxAantal.ScriptaTextDUT = null;
            this.tbMaxAantal.ScriptaTextENG = null;
            this.tbMaxAantal.ScriptaTextGER = null;
            this.tbMaxAantal.ScriptaToolTipENG = null;
            this.tbMaxAantal.ScriptaVeld = false;
            this.tbMaxAantal.Size = new System.Drawing.Size(100, 22);
            this.tbMaxAantal.TabIndex = 16;
            this.tbMaxAantal.Text = "100";
            this.tbMaxAantal.TextOld = null;
            this.ttScripta.SetToolTip(this.tbMaxAantal, "Maximaal aantal te onderzoeken documenten");
            // 
            // FrmBelvoBexWordList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1371, 648);
            this.Controls.Add(this.tbMaxAantal);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.cbSubDirectories);
            this.Controls.Add(this.knZoekDirectory);
            this.Controls.Add(this.tbZoekTekst);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexWordList";
            this.Text = "FrmBelvoBexWordList";
            this.Load += new System.EventHandler(this.FrmBelvoBexWordList_Load);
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
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbZoekTekst, 0);
            this.Controls.SetChildIndex(this.knZoekDirectory, 0);
            this.Controls.SetChildIndex(this.cbSubDirectories, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbMaxAantal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
