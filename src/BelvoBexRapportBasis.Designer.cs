namespace BelvoBex
{
    partial class BelvoBexRapportBasis
    {
        /// <summary>
        /// Vereiste ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">true als beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Door Windows Form Designer gegenereerde code

        /// <summary>
        /// Register benodigde methode voor een hulpmiddelondersteuning. De inhoud van deze methode wordt gewijzigd met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelvoBexRapportBasis));
            this.lblRapportnaam = new ScriptaUtil.ScriptaLabel();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbPeriodeVan = new ScriptaUtil.ScriptaTextBox();
            this.tbPeriodeTot = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbMedewerker = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.knAlleMedewerkers = new ScriptaUtil.ScriptaButton();
            this.knPreview = new ScriptaUtil.ScriptaButton();
            this.SuspendLayout();
            // 
            // lblRapportnaam
            // 
            this.lblRapportnaam.AutoSize = true;
            this.lblRapportnaam.ScriptaTextDUT = null;
            this.lblRapportnaam.ScriptaTextENG = null;
            this.lblRapportnaam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportnaam.Location = new System.Drawing.Point(22, 12);
            this.lblRapportnaam.Name = "lblRapportnaam";
            this.lblRapportnaam.ScriptaDatum = new System.DateTime(((long)(0)));
            this.lblRapportnaam.Size = new System.Drawing.Size(134, 24);
            this.lblRapportnaam.TabIndex = 0;
            this.lblRapportnaam.Text = "Rapportnaam";
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.Location = new System.Drawing.Point(25, 48);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.Size = new System.Drawing.Size(64, 13);
            this.scriptaLabel1.TabIndex = 1;
            this.scriptaLabel1.Text = "Periode van";
            // 
            // tbPeriodeVan
            // 
            this.tbPeriodeVan.ScriptaTextDUT = null;
            this.tbPeriodeVan.ScriptaTextENG = null;
            this.tbPeriodeVan.ScriptaDbType = null;
            this.tbPeriodeVan.Location = new System.Drawing.Point(106, 45);
            this.tbPeriodeVan.Name = "tbPeriodeVan";
            this.tbPeriodeVan.ScriptaHelpNummer = 0;
            this.tbPeriodeVan.Size = new System.Drawing.Size(34, 20);
            this.tbPeriodeVan.TabIndex = 2;
            this.tbPeriodeVan.TextOld = null;
            this.tbPeriodeVan.Validating += new System.ComponentModel.CancelEventHandler(this.tbPeriodeVan_Validating);
            // 
            // tbPeriodeTot
            // 
            this.tbPeriodeTot.ScriptaTextDUT = null;
            this.tbPeriodeTot.ScriptaTextENG = null;
            this.tbPeriodeTot.ScriptaDbType = null;
            this.tbPeriodeTot.Location = new System.Drawing.Point(238, 45);
            this.tbPeriodeTot.Name = "tbPeriodeTot";
            this.tbPeriodeTot.ScriptaHelpNummer = 0;
            this.tbPeriodeTot.Size = new System.Drawing.Size(34, 20);
            this.tbPeriodeTot.TabIndex = 4;
            this.tbPeriodeTot.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.Location = new System.Drawing.Point(157, 48);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.Size = new System.Drawing.Size(57, 13);
            this.scriptaLabel2.TabIndex = 3;
            this.scriptaLabel2.Text = "Periode tm";
            // 
            // tbMedewerker
            // 
            this.tbMedewerker.ScriptaTextDUT = null;
            this.tbMedewerker.ScriptaTextENG = null;
            this.tbMedewerker.ScriptaDbType = null;
            this.tbMedewerker.Location = new System.Drawing.Point(106, 80);
            this.tbMedewerker.Name = "tbMedewerker";
            this.tbMedewerker.ScriptaHelpNummer = 0;
            this.tbMedewerker.Size = new System.Drawing.Size(166, 20);
            this.tbMedewerker.TabIndex = 6;
            this.tbMedewerker.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.Location = new System.Drawing.Point(25, 83);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.Size = new System.Drawing.Size(66, 13);
            this.scriptaLabel3.TabIndex = 5;
            this.scriptaLabel3.Text = "Medewerker";
            // 
            // knAlleMedewerkers
            // 
            this.knAlleMedewerkers.ContextHelpID = "BelvoBexRapportBasis.knAlleMedewerkers";
            this.knAlleMedewerkers.Location = new System.Drawing.Point(278, 78);
            this.knAlleMedewerkers.Name = "knAlleMedewerkers";
            this.knAlleMedewerkers.pubBijbehorendeTextBox = null;
            this.knAlleMedewerkers.Size = new System.Drawing.Size(48, 23);
            this.knAlleMedewerkers.TabIndex = 7;
            this.knAlleMedewerkers.Text = "Allen";
            this.ttScripta.SetToolTip(this.knAlleMedewerkers, "Standaard worden alleen de actieve medewerkers getoond");
            this.knAlleMedewerkers.UseVisualStyleBackColor = true;
            // 
            // knPreview
            // 
            this.knPreview.ContextHelpID = "FrmBelvoBexBasis.knPreview";
            this.knPreview.Location = new System.Drawing.Point(40, 342);
            this.knPreview.Name = "knPreview";
            this.knPreview.pubBijbehorendeTextBox = null;
            this.knPreview.Size = new System.Drawing.Size(75, 23);
            this.knPreview.TabIndex = 8;
            this.knPreview.Text = "Preview";
            this.knPreview.UseVisualStyleBackColor = true;
            this.knPreview.Click += new System.EventHandler(this.knPreview_Click);
            // 
            // BelvoBexRapportBasis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 402);
            this.Controls.Add(this.knPreview);
            this.Controls.Add(this.knAlleMedewerkers);
            this.Controls.Add(this.tbMedewerker);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbPeriodeTot);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbPeriodeVan);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.lblRapportnaam);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BelvoBexRapportBasis";
            this.Text = "BelvoBexRapportBasis";
            this.Load += new System.EventHandler(BelvoBexRapportBasis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private ScriptaUtil.ScriptaLabel lblRapportnaam;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        protected ScriptaUtil.ScriptaTextBox tbPeriodeVan;
        protected ScriptaUtil.ScriptaTextBox tbPeriodeTot;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbMedewerker;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaButton knAlleMedewerkers;
        private ScriptaUtil.ScriptaButton knPreview;
    }
}
