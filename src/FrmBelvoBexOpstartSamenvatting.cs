/*
 * Shows a start-up summary listing each active employee with the latest week they reported
 * complete in the chosen year and the hours entered for it. Load fills the year from Program.Jaar
 * and runs ZoekLaatsteUurweekCompleet; leaving the year box checks the year and reruns the same
 * query. Clicking a cell moves a single row highlight, tracked in RegelNummerGemarkeerd, and the
 * Sluiten button closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public class FrmBelvoBexOpstartSamenvatting : FrmBelvoBexBasis
    {
        /// <summary>
        /// Top visible grid row, saved on each cell click.
        /// </summary>
        int pubFirstDisplayScrollingRowIndex = -1;
        /// <summary>
        /// Row currently highlighted in the grid, -1 when none.
        /// </summary>
        int RegelNummerGemarkeerd = -1;

        private System.ComponentModel.IContainer components = null;
        private ScriptaUtil.ScriptaDataGridView dgvUurweekCompleet;
        private ScriptaUtil.ScriptaLabel scriptaLabel1;
        private ScriptaUtil.ScriptaDataGridView scriptaDataGridView2;
        private ScriptaUtil.ScriptaLabel scriptaLabel2;
        private ScriptaUtil.ScriptaDataGridView scriptaDataGridView3;
        private ScriptaUtil.ScriptaLabel scriptaLabel3;
        private ScriptaUtil.ScriptaDataGridView scriptaDataGridView4;
        private ScriptaUtil.ScriptaLabel scriptaLabel4;
        private ScriptaUtil.ScriptaButton knGezien;
        private ScriptaUtil.ScriptaLabel scriptaLabel5;
        private ScriptaUtil.ScriptaTextBox tbJaar;

        public FrmBelvoBexOpstartSamenvatting()
        {
            InitializeComponent();
        }

        private void knGezien_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void FrmBelvoBexOpstartSamenvatting_Load(object sender, EventArgs e)
        {
            // The query below reads the year from this box, so it must be filled first.
            this.tbJaar.Text = Program.Jaar.ToString();            
            await ZoekLaatsteUurweekCompleet();
            this.knGezien.Select();
        }

        private async Task ZoekLaatsteUurweekCompleet()
        {
            DataTable dtMedewerkers = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Employee where Actief = true");
            // Sorting by employee, then week descending, puts each employee's latest complete week
            // first. The year goes into the SQL unquoted, straight from the box text.
            string sqlUurweken = "Select * from MA" + Program.VestigingString + "Uurweken where UurweekJaar = " + this.tbJaar.Text + " and UurweekCompleet = true order by UurweekEmployee, UurweekWeek DESC";
            DataTable dtUurwekenOrigineel = await clMisaData.dtAlgemeenAsync(sqlUurweken);

            //Lege dataset aanmaken en vullen met relevante gegevens
            DataTable dt02 = new DataTable();
            dt02.Columns.Add(new DataColumn("Medewerker", typeof(string)));
            dt02.Columns.Add(new DataColumn("WeekNummer", typeof(int)));
            dt02.Columns.Add(new DataColumn("Uren", typeof(double)));

            // For each active employee the first matching row is the latest complete week: rows
            // for weeks 12, 11 and 10 yield week 12 with its hours. Employees with no complete
            // week get no row.
            for (int i = 0; i < dtMedewerkers.Rows.Count; i++)
            {
                DataRow[] drUW = dtUurwekenOrigineel.Select("UurweekEmployee = '" + dtMedewerkers.Rows[i]["Emp_Nr"].ToString().Replace("'", "''") + "'");
                // GetUpperBound(0) is -1 for an empty array, so this means at least one match.
                if (drUW.GetUpperBound(0) > -1)
                {
                    dt02.Rows.Add(dtMedewerkers.Rows[i]["Emp_Nr"], Convert.ToInt32(drUW[0]["UurweekWeek"]), Convert.ToDouble(drUW[0]["UurWeekUrenIngevoerd"]));
                }
            }

            // Columns are cleared and added by hand, so only the three built columns plus a button
            // column show. The grid keeps the source SQL, not SQL for dt02.
            dgvUurweekCompleet.pubSQLDGV = sqlUurweken;
            dgvUurweekCompleet.AutoGenerateColumns = false;
            dgvUurweekCompleet.AllowUserToAddRows = false;
            dgvUurweekCompleet.DataSource = dt02;
            dgvUurweekCompleet.Columns.Clear();
            Formulieren.AddTekstKolom(dgvUurweekCompleet, "Medewerker", "Medewerker", "Medewerker", 10, 0, "");
            Formulieren.AddTekstKolom(dgvUurweekCompleet, "WeekNummer", "Week", "WeekNummer", 10, 0, "");
            Formulieren.AddTekstKolom(dgvUurweekCompleet, "Uren", "Uren", "Uren", 10, 2, "Ingevulde uren");
            Formulieren.AddButtonKolom(dgvUurweekCompleet, "knUren", "Uren", Program.ScriptaBreedte, "Aantal uren ingevuld recente weken");
        }

        private async void tbJaar_Leave(object sender, EventArgs e)
        {
            // Only the length is checked here; a 4-character value that is not a number is caught
            // by the conversion below.
            if (this.tbJaar.Text.Length != 4)
            {
               ScriptaMessageBoxNew.Show("Vul het jaar in 4 cijfers in", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return;
            }

            // JAAR NUMMERIEK
            try
            {
                // Round-tripping through int makes sure the text is a plain number before it is
                // put into the query.
                this.tbJaar.Text = Convert.ToInt32(this.tbJaar.Text).ToString();
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Niet gelukt jaar te converteren tot een geldig getal", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a"); return;
            }

            await ZoekLaatsteUurweekCompleet();
        }        

        private void dgvUurweekCompleet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header row or header column carry index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            string strNaamKolom = this.dgvUurweekCompleet.Columns[e.ColumnIndex].Name;

            int regnum = -1;
            regnum = e.RowIndex;
            pubFirstDisplayScrollingRowIndex = this.dgvUurweekCompleet.FirstDisplayedScrollingRowIndex;
            // The previous row is unmarked first so that only one row stays highlighted.
            if (RegelNummerGemarkeerd > -1) Formulieren.DGVMarkeerRegel(dgvUurweekCompleet, RegelNummerGemarkeerd, false);
            RegelNummerGemarkeerd = regnum;
            Formulieren.DGVMarkeerRegel(dgvUurweekCompleet, RegelNummerGemarkeerd, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// knGezien is also the AcceptButton, so Enter closes the form; the year box reloads the
        /// grid on Leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexOpstartSamenvatting));
            this.dgvUurweekCompleet = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.scriptaDataGridView2 = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.scriptaDataGridView3 = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.scriptaDataGridView4 = new ScriptaUtil.ScriptaDataGridView();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.knGezien = new ScriptaUtil.ScriptaButton();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbJaar = new ScriptaUtil.ScriptaTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUurweekCompleet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUurweekCompleet
            // 
            this.dgvUurweekCompleet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUurweekCompleet.ContextHelpID = "scriptaDataGridView1";
            this.dgvUurweekCompleet.Location = new System.Drawing.Point(16, 60);
            this.dgvUurweekCompleet.Margin = new System.Windows.Forms.Padding(4);
            this.dgvUurweekCompleet.Name = "dgvUurweekCompleet";
            this.dgvUurweekCompleet.RowHeadersWidth = 51;
            this.dgvUurweekCompleet.ScriptaVeld = false;
            this.dgvUurweekCompleet.Size = new System.Drawing.Size(475, 564);
            this.dgvUurweekCompleet.TabIndex = 0;
            this.dgvUurweekCompleet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUurweekCompleet_CellClick);
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(16, 28);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(117, 17);
            this.scriptaLabel1.TabIndex = 1;
            this.scriptaLabel1.Text = "Compleet gemeld";
            // 
            // scriptaDataGridView2
            // 
            this.scriptaDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scriptaDataGridView2.ContextHelpID = "scriptaDataGridView2";
            this.scriptaDataGridView2.Location = new System.Drawing.Point(529, 60);
            this.scriptaDataGridView2.Margin = new System.Windows.Forms.Padding(4);
            this.scriptaDataGridView2.Name = "scriptaDataGridView2";
            this.scriptaDataGridView2.RowHeadersWidth = 51;
            this.scriptaDataGridView2.ScriptaVeld = false;
            this.scriptaDataGridView2.Size = new System.Drawing.Size(457, 192);
            this.scriptaDataGridView2.TabIndex = 2;
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel2";
            this.scriptaLabel2.Location = new System.Drawing.Point(533, 27);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(230, 17);
            this.scriptaLabel2.TabIndex = 3;
            this.scriptaLabel2.Text = "Verkoopfacturen naar AccountView";
            // 
            // scriptaDataGridView3
            // 
            this.scriptaDataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scriptaDataGridView3.ContextHelpID = "scriptaDataGridView3";
            this.scriptaDataGridView3.Location = new System.Drawing.Point(1040, 59);
            this.scriptaDataGridView3.Margin = new System.Windows.Forms.Padding(4);
            this.scriptaDataGridView3.Name = "scriptaDataGridView3";
            this.scriptaDataGridView3.RowHeadersWidth = 51;
            this.scriptaDataGridView3.ScriptaVeld = false;
            this.scriptaDataGridView3.Size = new System.Drawing.Size(521, 256);
            this.scriptaDataGridView3.TabIndex = 4;
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel3";
            this.scriptaLabel3.Location = new System.Drawing.Point(1048, 22);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(102, 17);
            this.scriptaLabel3.TabIndex = 5;
            this.scriptaLabel3.Text = "Inkoopfacturen";
            // 
            // scriptaDataGridView4
            // 
            this.scriptaDataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scriptaDataGridView4.ContextHelpID = "scriptaDataGridView4";
            this.scriptaDataGridView4.Location = new System.Drawing.Point(529, 318);
            this.scriptaDataGridView4.Margin = new System.Windows.Forms.Padding(4);
            this.scriptaDataGridView4.Name = "scriptaDataGridView4";
            this.scriptaDataGridView4.RowHeadersWidth = 51;
            this.scriptaDataGridView4.ScriptaVeld = false;
            this.scriptaDataGridView4.Size = new System.Drawing.Size(457, 306);
            this.scriptaDataGridView4.TabIndex = 6;
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel4";
            this.scriptaLabel4.Location = new System.Drawing.Point(536, 278);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(183, 17);
            this.scriptaLabel4.TabIndex = 7;
            this.scriptaLabel4.Text = "AccountView synchronisatie";
            // 
            // knGezien
            // 
            this.knGezien.ContextHelpID = "FrmBelvoBexBasis.knGezien";
            this.knGezien.Location = new System.Drawing.Point(1647, 62);
            this.knGezien.Margin = new System.Windows.Forms.Padding(4);
            this.knGezien.Name = "knGezien";
            this.knGezien.pubBijbehorendeTextBox = null;
            this.knGezien.ScriptaTextDUT = null;
            this.knGezien.ScriptaTextENG = null;
            this.knGezien.ScriptaTextGER = null;
            this.knGezien.ScriptaToolTipENG = null;
            this.knGezien.ScriptaVeld = false;
            this.knGezien.Size = new System.Drawing.Size(100, 28);
            this.knGezien.TabIndex = 8;
            this.knGezien.Text = "Sluiten";
            this.ttScripta.SetToolTip(this.knGezien, "Gezien en sluiten");
            this.knGezien.UseVisualStyleBackColor = true;
            this.knGezien.Click += new System.EventHandler(this.knGezien_Click);
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel5";
            this.scriptaLabel5.Location = new System.Drawing.Point(316, 18);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(36, 17);
            this.scriptaLabel5.TabIndex = 9;
            this.scriptaLabel5.Text = "Jaar";
            // 
            // tbJaar
            // 
            this.tbJaar.ContextHelpID = "tbJaar";
            this.tbJaar.Location = new System.Drawing.Point(391, 15);
            this.tbJaar.Name = "tbJaar";
            this.tbJaar.ScriptaAnalyeseerVeld = true;
            this.tbJaar.ScriptaDatumVeld = false;
            this.tbJaar.ScriptaDbType = null;
            this.tbJaar.ScriptaDoubleVeld = false;
            this.tbJaar.ScriptaHelpNummer = 0;
            this.tbJaar.ScriptaTextDUT = null;
            this.tbJaar.ScriptaTextENG = null;
            this.tbJaar.ScriptaTextGER = null;
            this.tbJaar.ScriptaToolTipENG = null;
            this.tbJaar.ScriptaVeld = false;
            this.tbJaar.Size = new System.Drawing.Size(100, 22);
            this.tbJaar.TabIndex = 10;
            this.tbJaar.TextOld = null;
            this.ttScripta.SetToolTip(this.tbJaar, "Jaar in 4 cijfers");
            this.tbJaar.Leave += new System.EventHandler(this.tbJaar_Leave);
            // 
            // FrmBelvoBexOpstartSamenvatting
            // 
            this.AcceptButton = this.knGezien;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1835, 639);
            this.Controls.Add(this.tbJaar);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.knGezien);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.scriptaDataGridView4);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.scriptaDataGridView3);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.scriptaDataGridView2);
            this.Controls.Add(this.scriptaLabel1);
            this.Controls.Add(this.dgvUurweekCompleet);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBelvoBexOpstartSamenvatting";
            this.Text = "FrmBelvoBexOpstartSamenvatting";
            this.Load += new System.EventHandler(this.FrmBelvoBexOpstartSamenvatting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUurweekCompleet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptaDataGridView4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
