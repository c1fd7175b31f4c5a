namespace BelvoBex
{
    partial class FrmBelvoBexAdviesSoortenMaint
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
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortComputer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortGebruiker = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortNummer = new ScriptaUtil.ScriptaTextBox();
            this.cbAdviesSoortActief = new ScriptaUtil.ScriptaCheckBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortOmschrijving = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbAdviesSoortCode = new ScriptaUtil.ScriptaTextBox();
            this.SuspendLayout();
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.Location = new System.Drawing.Point(353, 104);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.Size = new System.Drawing.Size(52, 13);
            this.scriptaLabel6.TabIndex = 26;
            this.scriptaLabel6.Text = "Computer";
            // 
            // tbAdviesSoortComputer
            // 
            this.tbAdviesSoortComputer.ScriptaTextDUT = null;
            this.tbAdviesSoortComputer.ScriptaTextENG = null;
            this.tbAdviesSoortComputer.ScriptaDbType = null;
            this.tbAdviesSoortComputer.Enabled = false;
            this.tbAdviesSoortComputer.Location = new System.Drawing.Point(443, 101);
            this.tbAdviesSoortComputer.Name = "tbAdviesSoortComputer";
            this.tbAdviesSoortComputer.ScriptaHelpNummer = 0;
            this.tbAdviesSoortComputer.Size = new System.Drawing.Size(100, 20);
            this.tbAdviesSoortComputer.TabIndex = 27;
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.Location = new System.Drawing.Point(353, 78);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.Size = new System.Drawing.Size(38, 13);
            this.scriptaLabel5.TabIndex = 24;
            this.scriptaLabel5.Text = "Datum";
            // 
            // tbAdviesSoortDatum
            // 
            this.tbAdviesSoortDatum.ScriptaTextDUT = null;
            this.tbAdviesSoortDatum.ScriptaTextENG = null;
            this.tbAdviesSoortDatum.ScriptaDbType = null;
            this.tbAdviesSoortDatum.Enabled = false;
            this.tbAdviesSoortDatum.Location = new System.Drawing.Point(443, 75);
            this.tbAdviesSoortDatum.Name = "tbAdviesSoortDatum";
            this.tbAdviesSoortDatum.ScriptaHelpNummer = 0;
            this.tbAdviesSoortDatum.Size = new System.Drawing.Size(100, 20);
            this.tbAdviesSoortDatum.TabIndex = 25;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.Location = new System.Drawing.Point(353, 52);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.Size = new System.Drawing.Size(53, 13);
            this.scriptaLabel4.TabIndex = 22;
            this.scriptaLabel4.Text = "Gebruiker";
            // 
            // tbAdviesSoortGebruiker
            // 
            this.tbAdviesSoortGebruiker.ScriptaTextDUT = null;
            this.tbAdviesSoortGebruiker.ScriptaTextENG = null;
            this.tbAdviesSoortGebruiker.ScriptaDbType = null;
            this.tbAdviesSoortGebruiker.Enabled = false;
            this.tbAdviesSoortGebruiker.Location = new System.Drawing.Point(443, 49);
            this.tbAdviesSoortGebruiker.Name = "tbAdviesSoortGebruiker";
            this.tbAdviesSoortGebruiker.ScriptaHelpNummer = 0;
            this.tbAdviesSoortGebruiker.Size = new System.Drawing.Size(100, 20);
            this.tbAdviesSoortGebruiker.TabIndex = 23;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.Location = new System.Drawing.Point(353, 26);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.Size = new System.Drawing.Size(46, 13);
            this.scriptaLabel3.TabIndex = 20;
            this.scriptaLabel3.Text = "Nummer";
            // 
            // tbAdviesSoortNummer
            // 
            this.tbAdviesSoortNummer.ScriptaTextDUT = null;
            this.tbAdviesSoortNummer.ScriptaTextENG = null;
            this.tbAdviesSoortNummer.ScriptaDbType = null;
            this.tbAdviesSoortNummer.Enabled = false;
            this.tbAdviesSoortNummer.Location = new System.Drawing.Point(443, 23);
            this.tbAdviesSoortNummer.Name = "tbAdviesSoortNummer";
            this.tbAdviesSoortNummer.ScriptaHelpNummer = 0;
            this.tbAdviesSoortNummer.Size = new System.Drawing.Size(100, 20);
            this.tbAdviesSoortNummer.TabIndex = 21;
            // 
            // cbAdviesSoortActief
            // 
            this.cbAdviesSoortActief.Adjustable = false;
            this.cbAdviesSoortActief.AutoSize = true;
            this.cbAdviesSoortActief.Checked = true;
            this.cbAdviesSoortActief.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAdviesSoortActief.Location = new System.Drawing.Point(106, 140);
            this.cbAdviesSoortActief.Name = "cbAdviesSoortActief";
            this.cbAdviesSoortActief.Size = new System.Drawing.Size(53, 17);
            this.cbAdviesSoortActief.TabIndex = 19;
            this.cbAdviesSoortActief.Text = "Actief";
            this.cbAdviesSoortActief.UseVisualStyleBackColor = true;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.Location = new System.Drawing.Point(16, 105);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.Size = new System.Drawing.Size(67, 13);
            this.scriptaLabel2.TabIndex = 17;
            this.scriptaLabel2.Text = "Omschrijving";
            // 
            // tbAdviesSoortOmschrijving
            // 
            this.tbAdviesSoortOmschrijving.ScriptaTextDUT = null;
            this.tbAdviesSoortOmschrijving.ScriptaTextENG = null;
            this.tbAdviesSoortOmschrijving.ScriptaDbType = null;
            this.tbAdviesSoortOmschrijving.Location = new System.Drawing.Point(106, 102);
            this.tbAdviesSoortOmschrijving.Name = "tbAdviesSoortOmschrijving";
            this.tbAdviesSoortOmschrijving.ScriptaHelpNummer = 0;
            this.tbAdviesSoortOmschrijving.Size = new System.Drawing.Size(186, 20);
            this.tbAdviesSoortOmschrijving.TabIndex = 18;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.Location = new System.Drawing.Point(16, 79);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.Size = new System.Drawing.Size(32, 13);
            this.scriptaLabel1.TabIndex = 15;
            this.scriptaLabel1.Text = "Code";
            // 
            // tbAdviesSoortCode
            // 
            this.tbAdviesSoortCode.ScriptaTextDUT = null;
            this.tbAdviesSoortCode.ScriptaTextENG = null;
            this.tbAdviesSoortCode.ScriptaDbType = null;
            this.tbAdviesSoortCode.Location = new System.Drawing.Point(106, 76);
            this.tbAdviesSoortCode.Name = "tbAdviesSoortCode";
            this.tbAdviesSoortCode.ScriptaHelpNummer = 0;
            this.tbAdviesSoortCode.Size = new System.Drawing.Size(53, 20);
            this.tbAdviesSoortCode.TabIndex = 16;
            // 
            // FrmBelvoBexAdviesSoortenMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 434);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbAdviesSoortComputer);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbAdviesSoortDatum);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbAdviesSoortGebruiker);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbAdviesSoortNummer);
            this.Controls.Add(this.cbAdviesSoortActief);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbAdviesSoortOmschrijving);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.tbAdviesSoortCode);
            this.Name = "FrmBelvoBexAdviesSoortenMaint";
            this.Text = "FrmBelvoBexAdviesSoortenMaint";
            this.Shown += new System.EventHandler(this.FrmBelvoBexAdviesSoortenMaint_Shown);
            this.Controls.SetChildIndex(this.knScriptaBewaar, 0);
            this.Controls.SetChildIndex(this.knScriptaSluit, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortCode, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortOmschrijving, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.cbAdviesSoortActief, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortNummer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel3, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortGebruiker, 0);
            this.Controls.SetChildIndex(this.scriptaLabel4, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortDatum, 0);
            this.Controls.SetChildIndex(this.scriptaLabel5, 0);
            this.Controls.SetChildIndex(this.tbAdviesSoortComputer, 0);
            this.Controls.SetChildIndex(this.scriptaLabel6, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Form pubFrmAdviesSoortenSelect;
        private ScriptaUtil.ScriptaLabel scriptaLabel6;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortComputer;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortDatum;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortGebruiker;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortNummer;
        private ScriptaUtil.ScriptaCheckBox cbAdviesSoortActief;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortOmschrijving;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaTextBox tbAdviesSoortCode;
    }
}
