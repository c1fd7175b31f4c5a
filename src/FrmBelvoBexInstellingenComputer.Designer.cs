namespace BelvoBex
{
    partial class FrmBelvoBexInstellingenComputer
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbRapportenLocatieNummer = new ScriptaUtil.ScriptaTextBox();
            this.knNacalculatieRapporten = new ScriptaUtil.ScriptaButton();
            this.tbRapportenLocatie = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbKopieFactuurNummer = new ScriptaUtil.ScriptaTextBox();
            this.knZoek = new ScriptaUtil.ScriptaButton();
            this.tbKopieFacturen = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaTextBox1 = new ScriptaUtil.ScriptaTextBox();
            this.pnlScriptaVelden.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(22, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(743, 380);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.scriptaTextBox1);
            this.tabPage1.Controls.Add(this.tbRapportenLocatieNummer);
            this.tabPage1.Controls.Add(this.knNacalculatieRapporten);
            this.tabPage1.Controls.Add(this.tbRapportenLocatie);
            this.tabPage1.Controls.Add(this.scriptaLabel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(735, 354);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Rapporten";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbRapportenLocatieNummer
            // 
            this.tbRapportenLocatieNummer.ScriptaTextDUT = null;
            this.tbRapportenLocatieNummer.ScriptaTextENG = null;
            this.tbRapportenLocatieNummer.ContextHelpID = "tbKopieFactuurNummer";
            this.tbRapportenLocatieNummer.ScriptaDbType = null;
            this.tbRapportenLocatieNummer.Location = new System.Drawing.Point(436, 57);
            this.tbRapportenLocatieNummer.Name = "tbRapportenLocatieNummer";
            this.tbRapportenLocatieNummer.ScriptaHelpNummer = 0;
            this.tbRapportenLocatieNummer.ScriptaVeld = true;
            this.tbRapportenLocatieNummer.Size = new System.Drawing.Size(51, 20);
            this.tbRapportenLocatieNummer.TabIndex = 7;
            this.tbRapportenLocatieNummer.TextOld = null;
            // 
            // knNacalculatieRapporten
            // 
            this.knNacalculatieRapporten.ContextHelpID = "tabPage2.knZoek";
            this.knNacalculatieRapporten.Location = new System.Drawing.Point(389, 56);
            this.knNacalculatieRapporten.Name = "knNacalculatieRapporten";
            this.knNacalculatieRapporten.pubBijbehorendeTextBox = null;
            this.knNacalculatieRapporten.Size = new System.Drawing.Size(41, 19);
            this.knNacalculatieRapporten.TabIndex = 6;
            this.knNacalculatieRapporten.Text = "...";
            this.ttScripta.SetToolTip(this.knNacalculatieRapporten, "Blader naar de directory waar de nacalculatierapporten terecht moeten komen");
            this.knNacalculatieRapporten.UseVisualStyleBackColor = true;
            this.knNacalculatieRapporten.Click += new System.EventHandler(this.knNacalculatieRapporten_Click);
            // 
            // tbRapportenLocatie
            // 
            this.tbRapportenLocatie.ScriptaTextDUT = null;
            this.tbRapportenLocatie.ScriptaTextENG = null;
            this.tbRapportenLocatie.ContextHelpID = "tbKopieFacturen";
            this.tbRapportenLocatie.ScriptaDbType = null;
            this.tbRapportenLocatie.Location = new System.Drawing.Point(147, 55);
            this.tbRapportenLocatie.Name = "tbRapportenLocatie";
            this.tbRapportenLocatie.ScriptaHelpNummer = 0;
            this.tbRapportenLocatie.ScriptaVeld = false;
            this.tbRapportenLocatie.Size = new System.Drawing.Size(222, 20);
            this.tbRapportenLocatie.TabIndex = 5;
            this.tbRapportenLocatie.TextOld = null;
            this.ttScripta.SetToolTip(this.tbRapportenLocatie, "Locatie kopie facturen AccountView");
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(22, 57);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(116, 13);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "NacalculatieRapporten";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbKopieFactuurNummer);
            this.tabPage2.Controls.Add(this.knZoek);
            this.tabPage2.Controls.Add(this.tbKopieFacturen);
            this.tabPage2.Controls.Add(this.scriptaLabel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(735, 354);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "AccountView";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbKopieFactuurNummer
            // 
            this.tbKopieFactuurNummer.ScriptaTextDUT = null;
            this.tbKopieFactuurNummer.ScriptaTextENG = null;
            this.tbKopieFactuurNummer.ContextHelpID = "tbKopieFactuurNummer";
            this.tbKopieFactuurNummer.ScriptaDbType = null;
            this.tbKopieFactuurNummer.Location = new System.Drawing.Point(432, 37);
            this.tbKopieFactuurNummer.Name = "tbKopieFactuurNummer";
            this.tbKopieFactuurNummer.ScriptaHelpNummer = 0;
            this.tbKopieFactuurNummer.ScriptaVeld = true;
            this.tbKopieFactuurNummer.Size = new System.Drawing.Size(51, 20);
            this.tbKopieFactuurNummer.TabIndex = 3;
            this.tbKopieFactuurNummer.TextOld = null;
            // 
            // knZoek
            // 
            this.knZoek.ContextHelpID = "tabPage2.knZoek";
            this.knZoek.Location = new System.Drawing.Point(385, 36);
            this.knZoek.Name = "knZoek";
            this.knZoek.pubBijbehorendeTextBox = null;
            this.knZoek.Size = new System.Drawing.Size(41, 19);
            this.knZoek.TabIndex = 2;
            this.knZoek.Text = "...";
            this.ttScripta.SetToolTip(this.knZoek, "Blader naar de directory met kopie facturen");
            this.knZoek.UseVisualStyleBackColor = true;
            this.knZoek.Click += new System.EventHandler(this.knZoek_Click);
            // 
            // tbKopieFacturen
            // 
            this.tbKopieFacturen.ScriptaTextDUT = null;
            this.tbKopieFacturen.ScriptaTextENG = null;
            this.tbKopieFacturen.ContextHelpID = "tbKopieFacturen";
            this.tbKopieFacturen.ScriptaDbType = null;
            this.tbKopieFacturen.Location = new System.Drawing.Point(143, 35);
            this.tbKopieFacturen.Name = "tbKopieFacturen";
            this.tbKopieFacturen.ScriptaHelpNummer = 0;
            this.tbKopieFacturen.ScriptaVeld = false;
            this.tbKopieFacturen.Size = new System.Drawing.Size(222, 20);
            this.tbKopieFacturen.TabIndex = 1;
            this.tbKopieFacturen.TextOld = null;
            this.ttScripta.SetToolTip(this.tbKopieFacturen, "Locatie kopie facturen AccountView");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(18, 37);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(73, 13);
            this.scriptaLabel1.TabIndex = 0;
            this.scriptaLabel1.Text = "Kopiefacturen";
            // 
            // scriptaTextBox1
            // 
            this.scriptaTextBox1.ScriptaTextDUT = null;
            this.scriptaTextBox1.ScriptaTextENG = null;
            this.scriptaTextBox1.ContextHelpID = "scriptaTextBox1";
            this.scriptaTextBox1.ScriptaDbType = null;
            this.scriptaTextBox1.Location = new System.Drawing.Point(25, 6);
            this.scriptaTextBox1.Multiline = true;
            this.scriptaTextBox1.Name = "scriptaTextBox1";
            this.scriptaTextBox1.ReadOnly = true;
            this.scriptaTextBox1.ScriptaHelpNummer = 0;
            this.scriptaTextBox1.ScriptaVeld = false;
            this.scriptaTextBox1.Size = new System.Drawing.Size(405, 43);
            this.scriptaTextBox1.TabIndex = 8;
            this.scriptaTextBox1.Text = "Let op: in de gekozen directory worden per administratie en per periode subdirectories aangemaakt!";
            this.scriptaTextBox1.TextOld = null;
            // 
            // FrmBelvoBexInstellingenComputer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 620);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmBelvoBexInstellingenComputer";
            this.Text = "FrmBelvoBexInstellingenComputer";
            this.Load += new System.EventHandler(this.FrmBelvoBexInstellingenComputer_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.pnlScriptaVelden, 0);
            this.pnlScriptaVelden.ResumeLayout(false);
            this.pnlScriptaVelden.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ScriptaUtil.ScriptaButton knZoek;
        private ScriptaUtil.ScriptaTextBox tbKopieFacturen;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbKopieFactuurNummer;
        private ScriptaUtil.ScriptaTextBox tbRapportenLocatieNummer;
        private ScriptaUtil.ScriptaButton knNacalculatieRapporten;
        private ScriptaUtil.ScriptaTextBox tbRapportenLocatie;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox scriptaTextBox1;
    }
}
