/*
 * Selection window that changes nothing structural in its base and only adjusts inherited
 * controls. It sets tooltips, starts the count box at "0" and takes it out of the tab order. It
 * also sets size and icon between paired BeginInit/EndInit and Suspend/ResumeLayout calls.
 */
namespace BelvoBex.Torroro20
{
    using ScriptaUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Selection window on top of FrmBelvoBexBasisSelect; the grid, binding source and buttons come
    /// from that base.
    /// </summary>
    public class FrmTorroroBasisSelect : FrmBelvoBexBasisSelect
    {
        private IContainer components;

        public FrmTorroroBasisSelect()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds no item in this class; it only awaits a one-millisecond delay.
        /// </summary>
        protected override async void Nieuw()
        {
            await Task.Delay(1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BelvoBex.Torroro20.FrmTorroroBasisSelect));
            ((ISupportInitialize) dtData).BeginInit();
            ((ISupportInitialize) _bindingSource).BeginInit();
            this.gbActief.SuspendLayout();
            base.SuspendLayout();
            this.tbAantalBasis.Text = "0";
            ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            ttScripta.SetToolTip(this.knScriptaVervers, "Haal opnieuw gegevens uit database op");
            ttScripta.SetToolTip(this.knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            this.tbScriptaAantal.TabStop = false;
            ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 450);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmTorroroBasisSelect";
            this.Text = "FrmTorroroBasisSelect";
            ((ISupportInitialize) dtData).EndInit();
            ((ISupportInitialize) _bindingSource).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
