/*
 * Serves as the base selection form. On load it takes the tab name from a parent ScriptaTabPage,
 * sets the back colour, maximizes the form and styles its fields. When first shown it sizes the
 * grid to the form. Its VulKleurtjes override writes the grid's row count into the hidden
 * tbAantalBasis before running the base logic. On close it reports the form and tab to Formulieren
 * when a tab name is known.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public class FrmBelvoBexBasisSelect : FrmScriptaBasisSelect, IContextHelp
    {

        private System.ComponentModel.IContainer components = null;

        protected ScriptaTextBox tbAantalBasis;

        /// <summary>
        /// Set this to false before Load so that SetBackColor keeps the form's current colour.
        /// </summary>
        public bool UseDefaultBackColor = true;
        protected override void dgvSelect_Sorted(object sender, EventArgs e)
        {

            base.dgvSelect_Sorted(sender, e);
        }


        public FrmBelvoBexBasisSelect()
        {
            InitializeComponent();
        }
        protected ScriptaLabel lblAantalBasis;

        private void FrmBelvoBexBasisSelect_Load(object sender, EventArgs e)
        {

            if (this.Parent != null)
                try
                {
                    // The type is compared by its exact full name, so only a parent of exactly
                    // ScriptaTabPage supplies the tab name used later when the form closes.
                    if (Parent.GetType().ToString() == "ScriptaUtil.ScriptaTabPage")
                    {
                        ScriptaNaamTabblad = Parent.Name;
                    }
                }
                catch
                {
                }


            SetBackColor();
            WindowState = FormWindowState.Maximized;

            Formulieren.ScriptaVelden(this, Color.MistyRose);
        }

        private void DgvSelect_SizeChanged(object sender, EventArgs e)
        {
        }

        public void SetBackColor()
        {
            if (UseDefaultBackColor == true)
            {
                // Only runs while UseDefaultBackColor is true; otherwise BackColor is left
                // unchanged.
                BackColor = Program.DefaultBackColor;
            }
        }

        protected override Task<bool> VulKleurtjes()
        {
            tbAantalBasis.Text = dgvSelect.Rows.Count.ToString();
            return base.VulKleurtjes();
        }

        private async void FrmBelvoBexBasisSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ScriptaNaamTabblad != "")
            {
                try
                {
                    await Formulieren.FormulierOpTabbladGesloten(Name, ScriptaNaamTabblad);
                }
                catch { }
            }
        }

        protected void FrmBelvoBexBasisSelect_Shown(object sender, EventArgs e)
        {
            // The grid is unanchored and sized once at first show, leaving 50 pixels of margin.
            // For example, a form Height of 602 and a grid Top of 100 give a grid height of 452.
            dgvSelect.Anchor = AnchorStyles.None;
            dgvSelect.Height = Height - dgvSelect.Top - 50;
            dgvSelect.Width = Width - 50;

            dgvSelect.ScrollBars = ScrollBars.Both;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexBasisSelect));
            tbAantalBasis = new ScriptaTextBox();
            lblAantalBasis = new ScriptaLabel();
            ((System.ComponentModel.ISupportInitialize)(dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).BeginInit();
            gbActief.SuspendLayout();
            SuspendLayout();
            // 
            // tbFormulierNaam
            // 
            tbFormulierNaam.Location = new Point(533, 25);
            tbFormulierNaam.Margin = new Padding(4);
            tbFormulierNaam.Size = new Size(265, 22);
            // 
            // knScriptaVervers
            // 
            ttScripta.SetToolTip(knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            ttScripta.SetToolTip(knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // tbScriptaAantal
            // 
            tbScriptaAantal.Margin = new Padding(4);
            tbScriptaAantal.TabStop = false;
            // 
            // knScriptaToon
            // 
            ttScripta.SetToolTip(knScriptaToon, "Overbodige knop");
            // 
            // tbAantalBasis
            // 
            tbAantalBasis.ContextHelpID = "tbAantalBasis";
            tbAantalBasis.Location = new Point(805, 25);
            tbAantalBasis.Name = "tbAantalBasis";
            tbAantalBasis.ScriptaAnalyeseerVeld = true;
            tbAantalBasis.ScriptaDatumVeld = false;
            tbAantalBasis.ScriptaDbType = null;
            tbAantalBasis.ScriptaDoubleVeld = false;
            tbAantalBasis.ScriptaHelpNummer = 0;
            tbAantalBasis.ScriptaTextDUT = null;
            tbAantalBasis.ScriptaTextENG = null;
            tbAantalBasis.ScriptaTextGER = null;
            tbAantalBasis.ScriptaToolTipENG = null;
            tbAantalBasis.ScriptaVeld = false;
            tbAantalBasis.Size = new Size(100, 22);
            tbAantalBasis.TabIndex = 9;
            tbAantalBasis.TextOld = null;
            tbAantalBasis.Visible = false;
            // 
            // lblAantalBasis
            // 
            lblAantalBasis.AutoSize = true;
            lblAantalBasis.ContextHelpID = "lblAantalBasis";
            lblAantalBasis.Location = new Point(812, 0);
            lblAantalBasis.Name = "lblAantalBasis";
            lblAantalBasis.ScriptaDatum = new DateTime(0L);
            lblAantalBasis.ScriptaTextDUT = null;
            lblAantalBasis.ScriptaTextENG = null;
            lblAantalBasis.ScriptaTextGER = null;
            lblAantalBasis.ScriptaToolTipENG = null;
            lblAantalBasis.ScriptaVeld = false;
            lblAantalBasis.Size = new Size(48, 17);
            lblAantalBasis.TabIndex = 10;
            lblAantalBasis.Text = "Aantal";
            lblAantalBasis.Visible = false;
            // 
            // FrmBelvoBexBasisSelect
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1563, 602);
            Controls.Add(lblAantalBasis);
            Controls.Add(tbAantalBasis);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5);
            Name = "FrmBelvoBexBasisSelect";
            Text = "FrmBelvoBexBasisSelect";
            FormClosed += new FormClosedEventHandler(FrmBelvoBexBasisSelect_FormClosed);
            Load += new EventHandler(FrmBelvoBexBasisSelect_Load);
            Shown += new EventHandler(FrmBelvoBexBasisSelect_Shown);
            Controls.SetChildIndex(tbFormulierNaam, 0);
            Controls.SetChildIndex(knScriptaSluiten, 0);
            Controls.SetChildIndex(knScriptaVervers, 0);
            Controls.SetChildIndex(knScriptaNieuw, 0);
            Controls.SetChildIndex(gbActief, 0);
            Controls.SetChildIndex(lblScriptaAantal, 0);
            Controls.SetChildIndex(tbScriptaAantal, 0);
            Controls.SetChildIndex(knScriptaToon, 0);
            Controls.SetChildIndex(tbAantalBasis, 0);
            Controls.SetChildIndex(lblAantalBasis, 0);
            ((System.ComponentModel.ISupportInitialize)(dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).EndInit();
            gbActief.ResumeLayout(false);
            gbActief.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }


    }

}
