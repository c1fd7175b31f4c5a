using ScriptaUtil;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.Torroro20
{
    public class frmTorroro20ControleFacturen : FrmTorroroBasisSelect
    {
        private System.ComponentModel.IContainer components;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaCheckBox cbStap7;

        public frmTorroro20ControleFacturen()
        {
            
            InitializeComponent();
        }

        protected override async Task VulDGVAsync()
        {
            // Each table name is built from "MA", Program.VestigingString and a fixed suffix, so
            // the query targets that value's set of tables. Both left outer joins keep every
            // import row, even without a registrant or logbook match.
            string sqlRegistranten = "Select * " +
                        "from (Select * from MA" +
                            Program.VestigingString +
                            "TorroroImportAlleRegistranten as Import " +
                            " left outer join MA" +
                            Program.VestigingString +
                            "TorroroRegistranten as Registranten " +
                            " on Import.ImportRegistrantID = Registranten.ID ) as ImportRegels " +
                            " left outer join MA" +
                            Program.VestigingString +
                            "TorroroRegistrantenLogboek as Logboek " +
                            " on ImportRegels.ImportRegistrantID = Logboek.TorroroLogRegistrant ";


            sqlRegistranten += " Order by TorroroLogRegistrant ";


            // The result is bound and the SQL text stored on the grid before colouring.
            DataTable dtAlg = await clMisaData.dtAlgemeenAsync(sqlRegistranten, "", false);
            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = true; 
            dgvSelect.pubSQLDGV = sqlRegistranten;
            dgvSelect.DataSource = dtAlg;
           // Awaited after binding, because colouring walks the rows the new DataSource created.
           await VulKleurtjes();
        }

        protected override async Task<bool> VulKleurtjes()
        {
            await Task.Delay(1);

            // Both checks run on every row, so an event containing both phrases ends up light
            // blue, since the second assignment wins.
            for (int x = 0; x < dgvSelect.Rows.Count; x++)
            {
                if (dgvSelect.Rows[x].Cells["TorroroLogEvent"].Value.ToString().IndexOf("Concept stap 7") > -1)
                {
                    dgvSelect.Rows[x].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }
                if (dgvSelect.Rows[x].Cells["TorroroLogEvent"].Value.ToString().IndexOf("Concept stap 0") > -1)
                {
                    dgvSelect.Rows[x].DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
                }

            }
            return true;
        }

        /// <summary>
        /// Hides two controls inherited from the base select form.
        /// </summary>
        private void frmTorroro20ControleFacturen_Load(object sender, EventArgs e)
        {
            tbFormulierNaam.Visible = false;
            gbActief.Visible = false;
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
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.cbStap7 = new ScriptaUtil.ScriptaCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.ttScripta.SetToolTip(this.tbAantalBasis, "Aantal regels in de lijst");
            // 
            // knScriptaVervers
            // 
            this.ttScripta.SetToolTip(this.knScriptaVervers, "Haal opnieuw gegevens uit database op");
            // 
            // knScriptaNieuw
            // 
            this.ttScripta.SetToolTip(this.knScriptaNieuw, "Voer een nieuw item in met behulp van een onderhoud formulier");
            // 
            // knScriptaToon
            // 
            this.ttScripta.SetToolTip(this.knScriptaToon, "Overbodige knop");
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(281, 3);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(83, 13);
            this.scriptaLabel1.TabIndex = 11;
            this.scriptaLabel1.Text = "Zichtbare regels";
            // 
            // cbStap7
            // 
            this.cbStap7.Adjustable = false;
            this.cbStap7.AutoSize = true;
            this.cbStap7.Checked = true;
            this.cbStap7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStap7.ContextHelpID = "cbStap7";
            this.cbStap7.Location = new System.Drawing.Point(288, 24);
            this.cbStap7.Name = "cbStap7";
            this.cbStap7.ScriptaBevoegdheidNummer = 0;
            this.cbStap7.ScriptaIDInt = 0;
            this.cbStap7.ScriptaTextDUT = null;
            this.cbStap7.ScriptaTextENG = null;
            this.cbStap7.ScriptaTextGER = null;
            this.cbStap7.ScriptaToolTipENG = null;
            this.cbStap7.ScriptaVeld = false;
            this.cbStap7.Size = new System.Drawing.Size(60, 17);
            this.cbStap7.TabIndex = 12;
            this.cbStap7.Text = "Stap 7 ";
            this.ttScripta.SetToolTip(this.cbStap7, "Stap 7 in logboek");
            this.cbStap7.UseVisualStyleBackColor = true;
            // 
            // frmTorroro20ControleFacturen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 450);
            this.Controls.Add(this.cbStap7);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "frmTorroro20ControleFacturen";
            this.Text = "frmTorroro20ControleFacturen";
            this.Load += new System.EventHandler(this.frmTorroro20ControleFacturen_Load);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblScriptaAantal, 0);
            this.Controls.SetChildIndex(this.tbScriptaAantal, 0);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.cbStap7, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
