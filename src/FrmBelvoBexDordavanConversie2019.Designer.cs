using ScriptaUtil;

namespace BelvoBex
{
    partial class FrmBelvoBexDordavanConversie2019
    {
        private System.ComponentModel.IContainer components = null;

        private ScriptaButton knKopieerDebiteuren;
        private ScriptaButton knWissenDebiteuren;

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
            this.knKopieerDebiteuren = new ScriptaButton();
            this.knWissenDebiteuren = new ScriptaButton();
            this.SuspendLayout();
            // 
            //knKopieerDebiteuren
            //
            this.knKopieerDebiteuren.ContextHelpID = "FrmBelvoBexBasis.knKopieerDebiteuren";
            this.knKopieerDebiteuren.Location = new System.Drawing.Point(142, 94);
            this.knKopieerDebiteuren.Name = "knKopieerDebiteuren";
            this.knKopieerDebiteuren.pubBijbehorendeTextBox = null;
            this.knKopieerDebiteuren.ScriptaTextENG = null;
            this.knKopieerDebiteuren.ScriptaToolTipENG = null;
            this.knKopieerDebiteuren.ScriptaVeld = false;
            this.knKopieerDebiteuren.Size = new System.Drawing.Size(216, 43);
            this.knKopieerDebiteuren.TabIndex = 0;
            this.knKopieerDebiteuren.Text = "Kopieer debiteuren/crediteuren naar zoekcode";
            this.ttScripta.SetToolTip(this.knKopieerDebiteuren, "Als deb/cred code afwijkt van zoekcode een nieuwe maken, met zoekcode als deb/cred code, plus overboeken openstaande posten");
            this.knKopieerDebiteuren.UseVisualStyleBackColor = true;
            this.knKopieerDebiteuren.Click += new System.EventHandler(this.knKopieerDebiteuren_Click);
            // 
            //knWissenDebiteuren
            //
            this.knWissenDebiteuren.ContextHelpID = "FrmBelvoBexBasis.knKopieerDebiteuren";
            this.knWissenDebiteuren.Location = new System.Drawing.Point(142, 153);
            this.knWissenDebiteuren.Name = "knWissenDebiteuren";
            this.knWissenDebiteuren.pubBijbehorendeTextBox = null;
            this.knWissenDebiteuren.ScriptaTextENG = null;
            this.knWissenDebiteuren.ScriptaToolTipENG = null;
            this.knWissenDebiteuren.ScriptaVeld = false;
            this.knWissenDebiteuren.Size = new System.Drawing.Size(216, 43);
            this.knWissenDebiteuren.TabIndex = 1;
            this.knWissenDebiteuren.Text = "Verwijder debiteuren/crediteuren in nieuw boekjaar";
            this.ttScripta.SetToolTip(this.knWissenDebiteuren, "Debiteuren/crediteuren met nummerieke code verwijderen in nieuw boekjaar");
            this.knWissenDebiteuren.UseVisualStyleBackColor = true;
            // 
            //FrmBelvoBexDordavanConversie2019
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.knWissenDebiteuren);
            this.Controls.Add(this.knKopieerDebiteuren);
            this.Name = "FrmBelvoBexDordavanConversie2019";
            this.Text = "Dordavan Conversie 2019";
            this.ResumeLayout(false);

        }
    }
}
