namespace BelvoBex
{
    partial class FrmBelvoBexKilometerMaint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbSubNr;
        private ScriptaUtil.ScriptaTextBox tbKilometerOmschrijving;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbVervoerNummer;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaCheckBox cbKilometerActief;
        private ScriptaUtil.ScriptaCheckBox cbKilometerDefault;
        private ScriptaUtil.ScriptaTextBox tbKilometerAantal;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;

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
            this.tbSubNr = new ScriptaUtil.ScriptaTextBox();
            this.tbKilometerOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbVervoerNummer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.cbKilometerActief = new ScriptaUtil.ScriptaCheckBox();
            this.cbKilometerDefault = new ScriptaUtil.ScriptaCheckBox();
            this.tbKilometerAantal = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.pnlScriptaVelden.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScriptaVelden
            // 
            this.pnlScriptaVelden.TabIndex = 12;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(18, 87);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(47, 13);
            this.scriptaLabel1.TabIndex = 2;
            this.scriptaLabel1.Text = "Debiteur";
            // 
            // tbSubNr
            // 
            this.tbSubNr.ContextHelpID = "tbSubNr";
            this.tbSubNr.Location = new System.Drawing.Point(162, 80);
            this.tbSubNr.Name = "tbSubNr";
            this.tbSubNr.ScriptaDbType = null;
            this.tbSubNr.ScriptaHelpNummer = 0;
            this.tbSubNr.ScriptaTextDUT = null;
            this.tbSubNr.ScriptaTextENG = null;
            this.tbSubNr.ScriptaVeld = false;
            this.tbSubNr.Size = new System.Drawing.Size(100, 20);
            this.tbSubNr.TabIndex = 3;
            this.tbSubNr.TextOld = null;
            // 
            // tbKilometerOmschrijving
            // 
            this.tbKilometerOmschrijving.ContextHelpID = "scriptaTextBox1";
            this.tbKilometerOmschrijving.Location = new System.Drawing.Point(162, 106);
            this.tbKilometerOmschrijving.Name = "tbKilometerOmschrijving";
            this.tbKilometerOmschrijving.ScriptaDbType = null;
            this.tbKilometerOmschrijving.ScriptaHelpNummer = 0;
            this.tbKilometerOmschrijving.ScriptaTextDUT = null;
            this.tbKilometerOmschrijving.ScriptaTextENG = null;
            this.tbKilometerOmschrijving.ScriptaVeld = false;
            this.tbKilometerOmschrijving.Size = new System.Drawing.Size(372, 20);
            this.tbKilometerOmschrijving.TabIndex = 5;
            this.tbKilometerOmschrijving.TextOld = null;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(18, 113);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel2.TabIndex = 4;
            this.scriptaLabel2.Text = "Omschrijving";
            // 
            // tbVervoerNummer
            // 
            this.tbVervoerNummer.ContextHelpID = "scriptaTextBox1";
            this.tbVervoerNummer.Location = new System.Drawing.Point(162, 132);
            this.tbVervoerNummer.Name = "tbVervoerNummer";
            this.tbVervoerNummer.ScriptaDbType = null;
            this.tbVervoerNummer.ScriptaHelpNummer = 0;
            this.tbVervoerNummer.ScriptaTextDUT = null;
            this.tbVervoerNummer.ScriptaTextENG = null;
            this.tbVervoerNummer.ScriptaVeld = false;
            this.tbVervoerNummer.Size = new System.Drawing.Size(100, 20);
            this.tbVervoerNummer.TabIndex = 7;
            this.tbVervoerNummer.TextOld = null;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(18, 139);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(74, 13);
            this.scriptaLabel3.TabIndex = 6;
            this.scriptaLabel3.Text = "Vervoermiddel";
            // 
            // cbKilometerActief
            // 
            this.cbKilometerActief.Adjustable = false;
            this.cbKilometerActief.AutoSize = true;
            this.cbKilometerActief.Checked = true;
            this.cbKilometerActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKilometerActief.ContextHelpID = "cbKilometerActief";
            this.cbKilometerActief.Location = new System.Drawing.Point(162, 203);
            this.cbKilometerActief.Name = "cbKilometerActief";
            this.cbKilometerActief.ScriptaBevoegdheidNummer = 0;
            this.cbKilometerActief.ScriptaVeld = false;
            this.cbKilometerActief.Size = new System.Drawing.Size(53, 17);
            this.cbKilometerActief.TabIndex = 10;
            this.cbKilometerActief.Text = "Actief";
            this.ttScripta.SetToolTip(this.cbKilometerActief, "Alleen actieve kilometerdefinities kunnen gekozen worden");
            this.cbKilometerActief.UseVisualStyleBackColor = true;
            // 
            // cbKilometerDefault
            // 
            this.cbKilometerDefault.Adjustable = false;
            this.cbKilometerDefault.AutoSize = true;
            this.cbKilometerDefault.ContextHelpID = "cbKilometerDefault";
            this.cbKilometerDefault.Location = new System.Drawing.Point(161, 226);
            this.cbKilometerDefault.Name = "cbKilometerDefault";
            this.cbKilometerDefault.ScriptaBevoegdheidNummer = 0;
            this.cbKilometerDefault.ScriptaVeld = false;
            this.cbKilometerDefault.Size = new System.Drawing.Size(75, 17);
            this.cbKilometerDefault.TabIndex = 11;
            this.cbKilometerDefault.Text = "Standaard";
            this.ttScripta.SetToolTip(this.cbKilometerDefault, "Standaard kilometerdefinitie wordt automatisch ingevuld als een project van deze " +
        "debiteur gekozen wordt");
            this.cbKilometerDefault.UseVisualStyleBackColor = true;
            // 
            // tbKilometerAantal
            // 
            this.tbKilometerAantal.ContextHelpID = "scriptaTextBox1";
            this.tbKilometerAantal.Location = new System.Drawing.Point(161, 158);
            this.tbKilometerAantal.Name = "tbKilometerAantal";
            this.tbKilometerAantal.ScriptaDbType = null;
            this.tbKilometerAantal.ScriptaHelpNummer = 0;
            this.tbKilometerAantal.ScriptaTextDUT = null;
            this.tbKilometerAantal.ScriptaTextENG = null;
            this.tbKilometerAantal.ScriptaVeld = false;
            this.tbKilometerAantal.Size = new System.Drawing.Size(100, 20);
            this.tbKilometerAantal.TabIndex = 9;
            this.tbKilometerAantal.TextOld = null;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel4.Location = new System.Drawing.Point(17, 165);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(56, 13);
            this.scriptaLabel4.TabIndex = 8;
            this.scriptaLabel4.Text = "Aantal KM";
            // 
            // FrmBelvoBexKilometerMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 470);
            this.Controls.Add(this.tbKilometerAantal);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.cbKilometerDefault);
            this.Controls.Add(this.cbKilometerActief);
            this.Controls.Add(this.tbVervoerNummer);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbKilometerOmschrijving);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbSubNr);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexKilometerMaint";
            this.Text = "FrmBelvoBexKilometerMaint";
            this.Load += new System.EventHandler(this.FrmBelvoBexKilometerMaint_Load);
            this.Shown += new System.EventHandler(this.FrmBelvoBexKilometerMaint_Shown);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.pnlScriptaVelden, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbSubNr, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbKilometerOmschrijving, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbVervoerNummer, 0);
            this.Controls.SetChildIndex(this.cbKilometerActief, 0);
            this.Controls.SetChildIndex(this.cbKilometerDefault, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbKilometerAantal, 0);
            this.pnlScriptaVelden.ResumeLayout(false);
            this.pnlScriptaVelden.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
