namespace BelvoBex
{
    partial class FrmBelvoBexAdministratieSelect
    {
        /// <summary>
        /// Verplichte ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up alle gebruikte bronnen.
        /// </summary>
        /// <param name="disposing">True als beheerde bronnen moeten worden verwijderd; anders false.</param>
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
        /// Methode die vereist is voor ondersteuning van de ontwerper. Wijzig de inhoud van deze methode niet
        /// met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Margin = new System.Windows.Forms.Padding(4);
            this.tbAantalBasis.Text = "0";
            this.ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            // 
            // tbFormulierNaam
            // 
            this.tbFormulierNaam.Margin = new System.Windows.Forms.Padding(5);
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
            this.tbScriptaAantal.Margin = new System.Windows.Forms.Padding(5);
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            // 
            // FrmBelvoBexAdministratieSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1627, 602);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmBelvoBexAdministratieSelect";
            this.Text = "FrmBelvoBexAdministratieSelect";
            this.Load += new System.EventHandler(this.FrmBelvoBexAdministratieSelect_Load);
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
