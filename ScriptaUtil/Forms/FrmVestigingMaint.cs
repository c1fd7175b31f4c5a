/*
 * Base form for editing a branch number and name. Its buttons go through the virtual Bewaar and
 * Sluiten, so derived forms can replace saving or closing. Bewaar saves the form's fields through
 * Formulieren.SaveStamgegevens2014Async and then calls Sluiten.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptaUtil
{
    /// <summary>
    /// Basis voor het onderhoud van een vestiging: nummer en naam, knoppen Bewaar (Bewaar()) en Sluiten (Sluiten()).
    /// </summary>
    public class FrmVestigingMaint : ScriptaForm
    {
        private IContainer components;
        private ScriptaLabel lblVestigingNummer;
        private ScriptaLabel lblVestigingNaam;

        protected ScriptaButton knBewaar;
        protected ScriptaButton knSluiten;
        protected ScriptaTextBox tbVestigingNummer;
        protected ScriptaTextBox tbVestigingNaam;

        /// <summary>
        /// Nummer van de te bewerken vestiging, -1 is een nieuwe.
        /// </summary>
        public int pubVestigingNummer = -1;

        public FrmVestigingMaint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bewaart de velden van het formulier via de formuliervelden (MAccFormulierVelden) en sluit.
        /// </summary>
        protected virtual async void Bewaar()
        {
            await Formulieren.SaveStamgegevens2014Async(this, Name);
            Sluiten();
        }

        /// <summary>
        /// Both buttons end here, so an override can run work before closing or keep the form open.
        /// </summary>
        protected virtual void Sluiten()
        {
            Close();
        }

        private void knBewaar_Click(object sender, EventArgs e)
        {
            Bewaar();
        }

        private void knSluiten_Click(object sender, EventArgs e)
        {
            Sluiten();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            knBewaar = new ScriptaButton();
            knSluiten = new ScriptaButton();
            lblVestigingNummer = new ScriptaLabel();
            tbVestigingNummer = new ScriptaTextBox();
            lblVestigingNaam = new ScriptaLabel();
            tbVestigingNaam = new ScriptaTextBox();
            SuspendLayout();

            knBewaar.Location = new Point(23, 15);
            knBewaar.Name = "knBewaar";
            knBewaar.Size = new Size(100, 28);
            knBewaar.TabIndex = 0;
            knBewaar.Text = "Bewaar";
            knBewaar.UseVisualStyleBackColor = true;
            knBewaar.Click += knBewaar_Click;

            knSluiten.Location = new Point(131, 15);
            knSluiten.Name = "knSluiten";
            knSluiten.Size = new Size(100, 28);
            knSluiten.TabIndex = 1;
            knSluiten.Text = "Sluiten";
            knSluiten.UseVisualStyleBackColor = true;
            knSluiten.Click += knSluiten_Click;

            lblVestigingNummer.AutoSize = true;
            lblVestigingNummer.Location = new Point(20, 60);
            lblVestigingNummer.Name = "lblVestigingNummer";
            lblVestigingNummer.Text = "Vestiging";

            tbVestigingNummer.Location = new Point(23, 80);
            tbVestigingNummer.Name = "tbVestigingNummer";
            tbVestigingNummer.Size = new Size(60, 22);
            tbVestigingNummer.TabIndex = 2;

            lblVestigingNaam.AutoSize = true;
            lblVestigingNaam.Location = new Point(100, 60);
            lblVestigingNaam.Name = "lblVestigingNaam";
            lblVestigingNaam.Text = "Naam";

            tbVestigingNaam.Location = new Point(103, 80);
            tbVestigingNaam.Name = "tbVestigingNaam";
            tbVestigingNaam.Size = new Size(300, 22);
            tbVestigingNaam.TabIndex = 3;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(tbVestigingNaam);
            Controls.Add(lblVestigingNaam);
            Controls.Add(tbVestigingNummer);
            Controls.Add(lblVestigingNummer);
            Controls.Add(knSluiten);
            Controls.Add(knBewaar);
            Name = "FrmVestigingMaint";
            Text = "FrmVestigingMaint";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
