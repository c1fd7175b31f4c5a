namespace BelvoBex
{
    partial class FrmBelvoBexInstellingenGebruiker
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cbPuntAlsDecimaal = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbGebruiker = new ScriptaUtil.ScriptaTextBox();
            this.cbToonUurtarief = new ScriptaUtil.ScriptaCheckBox();
            this.cbOpenUrenOnStart = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.SuspendLayout();
            // 
            // cbPuntAlsDecimaal
            // 
            this.cbPuntAlsDecimaal.Adjustable = false;
            this.cbPuntAlsDecimaal.AutoSize = true;
            this.cbPuntAlsDecimaal.ContextHelpID = "cbPuntAlsDecimaal";
            this.cbPuntAlsDecimaal.Location = new System.Drawing.Point(12, 105);
            this.cbPuntAlsDecimaal.Name = "cbPuntAlsDecimaal";
            this.cbPuntAlsDecimaal.ScriptaBevoegdheidNummer = 0;
            this.cbPuntAlsDecimaal.ScriptaVeld = false;
            this.cbPuntAlsDecimaal.Size = new System.Drawing.Size(136, 17);
            this.cbPuntAlsDecimaal.TabIndex = 2;
            this.cbPuntAlsDecimaal.Text = "Punt als decimaalteken";
            this.ttScripta.SetToolTip(this.cbPuntAlsDecimaal, "Normaal wordt de komma gebruikt als decimaalteken, vink dit vakje aan om voortaan de punt te gebruiken");
            this.cbPuntAlsDecimaal.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(12, 75);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel1.TabIndex = 3;
            this.scriptaLabel1.Text = "Gebruiker";
            // 
            // tbGebruiker
            // 
            this.tbGebruiker.ScriptaTextDUT = null;
            this.tbGebruiker.ScriptaTextENG = null;
            this.tbGebruiker.ContextHelpID = "tbGebruiker";
            this.tbGebruiker.Location = new System.Drawing.Point(93, 72);
            this.tbGebruiker.Name = "tbGebruiker";
            this.tbGebruiker.ReadOnly = true;
            this.tbGebruiker.ScriptaDbType = null;
            this.tbGebruiker.ScriptaDoubleVeld = false;
            this.tbGebruiker.ScriptaHelpNummer = 0;
            this.tbGebruiker.ScriptaVeld = false;
            this.tbGebruiker.Size = new System.Drawing.Size(100, 20);
            this.tbGebruiker.TabIndex = 4;
            this.tbGebruiker.TextOld = null;
            // 
            // cbToonUurtarief
            // 
            this.cbToonUurtarief.Adjustable = false;
            this.cbToonUurtarief.AutoSize = true;
            this.cbToonUurtarief.ContextHelpID = "cbToonUurtarief";
            this.cbToonUurtarief.Location = new System.Drawing.Point(12, 128);
            this.cbToonUurtarief.Name = "cbToonUurtarief";
            this.cbToonUurtarief.ScriptaBevoegdheidNummer = 0;
            this.cbToonUurtarief.ScriptaVeld = false;
            this.cbToonUurtarief.Size = new System.Drawing.Size(92, 17);
            this.cbToonUurtarief.TabIndex = 5;
            this.cbToonUurtarief.Text = "Toon uurtarief";
            this.ttScripta.SetToolTip(this.cbToonUurtarief, "Toon een kolom uurtarief op ureninvoerscherm");
            this.cbToonUurtarief.UseVisualStyleBackColor = true;
            // 
            // cbOpenUrenOnStart
            // 
            this.cbOpenUrenOnStart.Adjustable = false;
            this.cbOpenUrenOnStart.AutoSize = true;
            this.cbOpenUrenOnStart.ContextHelpID = "cbOpenUrenOnStart";
            this.cbOpenUrenOnStart.Location = new System.Drawing.Point(12, 150);
            this.cbOpenUrenOnStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbOpenUrenOnStart.Name = "cbOpenUrenOnStart";
            this.cbOpenUrenOnStart.ScriptaBevoegdheidNummer = 0;
            this.cbOpenUrenOnStart.ScriptaVeld = false;
            this.cbOpenUrenOnStart.Size = new System.Drawing.Size(74, 17);
            this.cbOpenUrenOnStart.TabIndex = 6;
            this.cbOpenUrenOnStart.Text = "Start Uren";
            this.ttScripta.SetToolTip(this.cbOpenUrenOnStart, "Open het uren (weken) formulier bij opstarten BelvoBex");
            this.cbOpenUrenOnStart.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(16, 46);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(608, 13);
            this.scriptaLabel2.TabIndex = 7;
            this.scriptaLabel2.Text = "Wachtwoord kan gewijzigd worden door op inlogscherm na ingeven gebruikersnaam en wachtwoord op knop Wijzig te drukken";
            // 
            // FrmBelvoBexInstellingenGebruiker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 262);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.cbOpenUrenOnStart);
            this.Controls.Add(this.cbPuntAlsDecimaal);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.cbToonUurtarief);
            this.Controls.Add(this.tbGebruiker);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmBelvoBexInstellingenGebruiker";
            this.Text = "FrmBelvoBexInstellingenGebruiker";
            this.Shown += new System.EventHandler(this.FrmBelvoBexInstellingenGebruiker_Shown);
            this.Controls.SetChildIndex(this.tbGebruiker, 0);
            this.Controls.SetChildIndex(this.cbToonUurtarief, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.cbPuntAlsDecimaal, 0);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.cbOpenUrenOnStart, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaCheckBox cbPuntAlsDecimaal;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbGebruiker;
        private ScriptaUtil.ScriptaCheckBox cbToonUurtarief;
        private ScriptaUtil.ScriptaCheckBox cbOpenUrenOnStart;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
    }
}
