namespace BelvoBex
{
    partial class FrmBelvoBexInkoopFactuur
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
            this.scriptaTextBox1 = new ScriptaUtil.ScriptaTextBox();
            this.knBlader = new ScriptaUtil.ScriptaButton();
            this.knBewaar = new ScriptaUtil.ScriptaButton();
            this.knVolgende = new ScriptaUtil.ScriptaButton();
            this.knWissen = new ScriptaUtil.ScriptaButton();
            this.knSluiten = new ScriptaUtil.ScriptaButton();
            this.tbDirectory = new ScriptaUtil.ScriptaTextBox();
            this.SuspendLayout();
            // 
            // scriptaTextBox1
            // 
            this.scriptaTextBox1.ScriptaTextDUT = null;
            this.scriptaTextBox1.ScriptaTextENG = null;
            this.scriptaTextBox1.ContextHelpID = "scriptaTextBox1";
            this.scriptaTextBox1.ScriptaDbType = null;
            this.scriptaTextBox1.Location = new System.Drawing.Point(1, -3);
            this.scriptaTextBox1.Name = "scriptaTextBox1";
            this.scriptaTextBox1.ScriptaHelpNummer = 0;
            this.scriptaTextBox1.ScriptaVeld = false;
            this.scriptaTextBox1.Size = new System.Drawing.Size(400, 20);
            this.scriptaTextBox1.TabIndex = 0;
            this.scriptaTextBox1.Text = "Controls maximaal even breed als deze balk maken";
            this.scriptaTextBox1.TextOld = null;
            this.scriptaTextBox1.Visible = false;
            // 
            // knBlader
            // 
            this.knBlader.ContextHelpID = "FrmBelvoBexBasis.knBlader";
            this.knBlader.Location = new System.Drawing.Point(1, 23);
            this.knBlader.Name = "knBlader";
            this.knBlader.pubBijbehorendeTextBox = null;
            this.knBlader.Size = new System.Drawing.Size(75, 23);
            this.knBlader.TabIndex = 1;
            this.knBlader.Text = "Blader";
            this.ttScripta.SetToolTip(this.knBlader, "Blader naar de gescande inkoopfacturen");
            this.knBlader.UseVisualStyleBackColor = true;
            this.knBlader.Click += new System.EventHandler(this.knBlader_Click);
            // 
            // knBewaar
            // 
            this.knBewaar.ContextHelpID = "FrmBelvoBexBasis.knBlader";
            this.knBewaar.Location = new System.Drawing.Point(82, 23);
            this.knBewaar.Name = "knBewaar";
            this.knBewaar.pubBijbehorendeTextBox = null;
            this.knBewaar.Size = new System.Drawing.Size(75, 23);
            this.knBewaar.TabIndex = 2;
            this.knBewaar.Text = "Bewaar";
            this.ttScripta.SetToolTip(this.knBewaar, "Bewaar de getoonde scan met de ingevulde gegevens");
            this.knBewaar.UseVisualStyleBackColor = true;
            // 
            // knVolgende
            // 
            this.knVolgende.ContextHelpID = "FrmBelvoBexBasis.knBlader";
            this.knVolgende.Location = new System.Drawing.Point(313, 23);
            this.knVolgende.Name = "knVolgende";
            this.knVolgende.pubBijbehorendeTextBox = null;
            this.knVolgende.Size = new System.Drawing.Size(75, 23);
            this.knVolgende.TabIndex = 3;
            this.knVolgende.Text = "Volgende";
            this.ttScripta.SetToolTip(this.knVolgende, "Ga naar de volgende scan in deze directory");
            this.knVolgende.UseVisualStyleBackColor = true;
            // 
            // knWissen
            // 
            this.knWissen.ContextHelpID = "FrmBelvoBexBasis.knBlader";
            this.knWissen.Location = new System.Drawing.Point(313, 52);
            this.knWissen.Name = "knWissen";
            this.knWissen.pubBijbehorendeTextBox = null;
            this.knWissen.Size = new System.Drawing.Size(75, 23);
            this.knWissen.TabIndex = 4;
            this.knWissen.Text = "Wissen";
            this.ttScripta.SetToolTip(this.knWissen, "Wis deze (mislukte) scan");
            this.knWissen.UseVisualStyleBackColor = true;
            // 
            // knSluiten
            // 
            this.knSluiten.ContextHelpID = "FrmBelvoBexBasis.knBlader";
            this.knSluiten.Location = new System.Drawing.Point(163, 23);
            this.knSluiten.Name = "knSluiten";
            this.knSluiten.pubBijbehorendeTextBox = null;
            this.knSluiten.Size = new System.Drawing.Size(75, 23);
            this.knSluiten.TabIndex = 5;
            this.knSluiten.Text = "Sluiten";
            this.ttScripta.SetToolTip(this.knSluiten, "Sluit dit formulier");
            this.knSluiten.UseVisualStyleBackColor = true;
            this.knSluiten.Click += new System.EventHandler(this.knSluiten_Click);
            // 
            // tbDirectory
            // 
            this.tbDirectory.ScriptaTextDUT = null;
            this.tbDirectory.ScriptaTextENG = null;
            this.tbDirectory.ContextHelpID = "tbDirectory";
            this.tbDirectory.ScriptaDbType = null;
            this.tbDirectory.Location = new System.Drawing.Point(1, 55);
            this.tbDirectory.Name = "tbDirectory";
            this.tbDirectory.ScriptaHelpNummer = 0;
            this.tbDirectory.ScriptaVeld = false;
            this.tbDirectory.Size = new System.Drawing.Size(237, 20);
            this.tbDirectory.TabIndex = 6;
            this.tbDirectory.TextOld = null;
            // 
            // FrmBelvoBexInkoopFactuur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 441);
            this.Controls.Add(this.tbDirectory);
            this.Controls.Add(this.knSluiten);
            this.Controls.Add(this.knWissen);
            this.Controls.Add(this.knVolgende);
            this.Controls.Add(this.knBewaar);
            this.Controls.Add(this.knBlader);
            this.Controls.Add(this.scriptaTextBox1);
            this.Name = "FrmBelvoBexInkoopFactuur";
            this.Text = "FrmBelvoBexInkoopFactuur";
            this.Load += new System.EventHandler(this.FrmBelvoBexInkoopFactuur_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScriptaUtil.ScriptaTextBox scriptaTextBox1;
        private ScriptaUtil.ScriptaButton knBlader;
        private ScriptaUtil.ScriptaButton knBewaar;
        private ScriptaUtil.ScriptaButton knVolgende;
        private ScriptaUtil.ScriptaButton knWissen;
        private ScriptaUtil.ScriptaButton knSluiten;
        private ScriptaUtil.ScriptaTextBox tbDirectory;
    }
}
