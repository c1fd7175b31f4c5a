/*
 * A bare Windows Forms window with no controls: construction sets font-based scaling and its
 * title, and disposal releases the component container before the base Form cleans up.
 */
namespace BelvoBex
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmBelvoBexInstellingStamMaint : Form
    {
        private System.ComponentModel.IContainer components;

        public FrmBelvoBexInstellingStamMaint()
        {
            this.InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmBelvoBexInstellingStamMaint";
        }
    }
}
