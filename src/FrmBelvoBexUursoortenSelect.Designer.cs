namespace BelvoBex
{
    partial class FrmBelvoBexUursoortenSelect
    {
        private System.ComponentModel.IContainer components = null;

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
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbProductgroep = new ScriptaUtil.ScriptaTextBox();
            this.knResetProductGroep = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbPeildatum = new ScriptaUtil.ScriptaTextBox();
            this.knKiesPeildatum = new ScriptaUtil.ScriptaButton();
            this.knOptiesUursoort = new ScriptaUtil.ScriptaButton();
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
            this.scriptaLabel1.Location = new System.Drawing.Point(604, 22);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(71, 13);
            this.scriptaLabel1.TabIndex = 4;
            this.scriptaLabel1.Text = "Productgroep";
            // 
            // tbProductgroep
            // 
            this.tbProductgroep.ContextHelpID = "tbProductgroep";
            this.tbProductgroep.Location = new System.Drawing.Point(681, 19);
            this.tbProductgroep.Name = "tbProductgroep";
            this.tbProductgroep.ScriptaAnalyeseerVeld = true;
            this.tbProductgroep.ScriptaDatumVeld = false;
            this.tbProductgroep.ScriptaDbType = null;
            this.tbProductgroep.ScriptaDoubleVeld = false;
            this.tbProductgroep.ScriptaHelpNummer = 0;
            this.tbProductgroep.ScriptaTextDUT = null;
            this.tbProductgroep.ScriptaTextENG = null;
            this.tbProductgroep.ScriptaTextGER = null;
            this.tbProductgroep.ScriptaToolTipENG = null;
            this.tbProductgroep.ScriptaVeld = false;
            this.tbProductgroep.Size = new System.Drawing.Size(70, 20);
            this.tbProductgroep.TabIndex = 5;
            this.tbProductgroep.TextOld = null;
            this.ttScripta.SetToolTip(this.tbProductgroep, "Kies een productgroep om alleen uren van die productgroep te laten zien");
            // 
            // knResetProductGroep
            // 
            this.knResetProductGroep.ContextHelpID = "FrmBelvoBexBasisSelect.knResetProductGroep";
            this.knResetProductGroep.Location = new System.Drawing.Point(757, 17);
            this.knResetProductGroep.Name = "knResetProductGroep";
            this.knResetProductGroep.pubBijbehorendeTextBox = null;
            this.knResetProductGroep.ScriptaTextDUT = null;
            this.knResetProductGroep.ScriptaTextENG = null;
            this.knResetProductGroep.ScriptaTextGER = null;
            this.knResetProductGroep.ScriptaToolTipENG = null;
            this.knResetProductGroep.ScriptaVeld = false;
            this.knResetProductGroep.Size = new System.Drawing.Size(33, 23);
            this.knResetProductGroep.TabIndex = 6;
            this.knResetProductGroep.Text = "R";
            this.ttScripta.SetToolTip(this.knResetProductGroep, "Maak een geselecteerde productgroep weer ongedaan");
            this.knResetProductGroep.UseVisualStyleBackColor = true;
            this.knResetProductGroep.Click += new System.EventHandler(this.knResetProductGroep_Click);
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(1068, 25);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel2.TabIndex = 7;
            this.scriptaLabel2.Text = "Peildatum";
            // 
            // tbPeildatum
            // 
            this.tbPeildatum.ContextHelpID = "tbPeildatum";
            this.tbPeildatum.Location = new System.Drawing.Point(1134, 20);
            this.tbPeildatum.Name = "tbPeildatum";
            this.tbPeildatum.ScriptaAnalyeseerVeld = true;
            this.tbPeildatum.ScriptaDatumVeld = false;
            this.tbPeildatum.ScriptaDbType = null;
            this.tbPeildatum.ScriptaDoubleVeld = false;
            this.tbPeildatum.ScriptaHelpNummer = 0;
            this.tbPeildatum.ScriptaTextDUT = null;
            this.tbPeildatum.ScriptaTextENG = null;
            this.tbPeildatum.ScriptaTextGER = null;
            this.tbPeildatum.ScriptaToolTipENG = null;
            this.tbPeildatum.ScriptaVeld = false;
            this.tbPeildatum.Size = new System.Drawing.Size(79, 20);
            this.tbPeildatum.TabIndex = 8;
            this.tbPeildatum.TextOld = null;
            // 
            // knKiesPeildatum
            // 
            this.knKiesPeildatum.ContextHelpID = "FrmBelvoBexBasisSelect.knKiesPeildatum";
            this.knKiesPeildatum.Location = new System.Drawing.Point(1219, 18);
            this.knKiesPeildatum.Name = "knKiesPeildatum";
            this.knKiesPeildatum.pubBijbehorendeTextBox = null;
            this.knKiesPeildatum.ScriptaTextDUT = null;
            this.knKiesPeildatum.ScriptaTextENG = null;
            this.knKiesPeildatum.ScriptaTextGER = null;
            this.knKiesPeildatum.ScriptaToolTipENG = null;
            this.knKiesPeildatum.ScriptaVeld = false;
            this.knKiesPeildatum.Size = new System.Drawing.Size(37, 23);
            this.knKiesPeildatum.TabIndex = 9;
            this.knKiesPeildatum.Text = "...";
            this.ttScripta.SetToolTip(this.knKiesPeildatum, "Kies een peildatum met een kalender");
            this.knKiesPeildatum.UseVisualStyleBackColor = true;
            this.knKiesPeildatum.Click += new System.EventHandler(this.knKiesPeildatum_Click);
            // 
            // knOptiesUursoort
            // 
            this.knOptiesUursoort.ContextHelpID = "FrmBelvoBexBasisSelect.knOptiesUursoort";
            this.knOptiesUursoort.Location = new System.Drawing.Point(796, 17);
            this.knOptiesUursoort.Name = "knOptiesUursoort";
            this.knOptiesUursoort.pubBijbehorendeTextBox = null;
            this.knOptiesUursoort.ScriptaTextDUT = null;
            this.knOptiesUursoort.ScriptaTextENG = null;
            this.knOptiesUursoort.ScriptaTextGER = null;
            this.knOptiesUursoort.ScriptaToolTipENG = null;
            this.knOptiesUursoort.ScriptaVeld = false;
            this.knOptiesUursoort.Size = new System.Drawing.Size(31, 23);
            this.knOptiesUursoort.TabIndex = 10;
            this.knOptiesUursoort.Text = "O";
            this.ttScripta.SetToolTip(this.knOptiesUursoort, "Opties voor productgroep zoals tarief toekenning");
            this.knOptiesUursoort.UseVisualStyleBackColor = true;
            this.knOptiesUursoort.Click += new System.EventHandler(this.knOptiesUursoort_Click);
            // 
            // FrmBelvoBexUursoortenSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1502, 489);
            this.Controls.Add(this.knResetProductGroep);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.tbProductgroep);
            this.Controls.Add(this.tbPeildatum);
            this.Controls.Add(this.knKiesPeildatum);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.knOptiesUursoort);
            this.Name = "FrmBelvoBexUursoortenSelect";
            this.Text = "FrmBelvoBexUursoortenSelect";
            this.Activated += new System.EventHandler(this.FrmBelvoBexUursoortenSelect_Activated);
            this.Load += new System.EventHandler(this.FrmBelvoBexUursoortenSelect_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexUursoortenSelect_Shown);
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.knOptiesUursoort, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.knKiesPeildatum, 0);
            this.Controls.SetChildIndex(this.tbPeildatum, 0);
            this.Controls.SetChildIndex(this.tbProductgroep, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.knResetProductGroep, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbProductgroep;
        private ScriptaUtil.ScriptaButton knResetProductGroep;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbPeildatum;
        private ScriptaUtil.ScriptaButton knKiesPeildatum;
        private ScriptaUtil.ScriptaButton knOptiesUursoort;
    }
}
