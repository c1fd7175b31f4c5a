/*
 * Lists employees for a chosen year and week, each joined with that week's hour record, and lets
 * the user edit an employee or switch the program to another employee's hours. On load,
 * MaakMCBUurWeek checks the year in tbJaar, builds the week combo box through
 * clMisaMCB.mcbUurWekenCreate, preselects a week and hooks its change event. VulDGVAsync then runs
 * the query and rebuilds the grid columns, and leaving tbJaar repeats that path. Choosing an
 * employee sets Program.Emp_Nr and the back color before SetProgramVariables reloads program
 * state. The reset button sets Emp_Nr back to Program.Gebruiker.
 */
using Edneeis.Controls;
using ScriptaUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public class FrmBelvoBexEmployeeSelect : FrmBelvoBexBasisSelect
    {
        private IContainer components;
        private ScriptaTextBox tbWeek;
        private ScriptaLabel scriptaLabel1;
        private ScriptaTextBox tbJaar;
        private ScriptaLabel scriptaLabel2;
        private ScriptaButton knBerekenenUursoortSaldo;
        private ScriptaButton knResetGebruiker;
        /// <summary>
        /// Starts as an empty combo box, so VulDGVAsync finds no SelectedValue and returns early
        /// until MaakMCBUurWeek replaces it with the created control.
        /// </summary>
        private MultiColumnComboBox mcbUurWeken = new MultiColumnComboBox();
        public FrmBelvoBexEmployeeSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a blank maintenance form in the same MDI parent and sets the same refresh flag
        /// that the edit button sets.
        /// </summary>
        protected override void Nieuw()
        {
            FrmBelvoBexEmployeeMaint EmployeeMaint = new FrmBelvoBexEmployeeMaint()
            {
                MdiParent = this.MdiParent
            };  //Als je een child form wilt openen
            EmployeeMaint.Show();        //Dit is een windows Form

            pubVerversDGVonActivated = true;
        }

        protected override async Task VulDGVAsync()
        {
            // Columns are cleared on every call, before the early returns, so repeated calls never
            // stack duplicate columns and an invalid year or week leaves the grid without columns.
            dgvSelect.Columns.Clear();

            if (mcbUurWeken.SelectedValue == null || mcbUurWeken.SelectedValue.ToString() == "")
            {
                return;
            }

            if (!int.TryParse(tbJaar.Text, out int uurweekJaar))
            {
                return;
            }

            // The left outer join keeps employees with no hour record for the week; their Uurweek
            // fields come back null. For year 2023 and week 5 the subquery filters UurweekJaar =
            // 2023 and UurweekWeek = 5.
            string sqlEmployee = "Select Employee.*, Uurweken.* from MA" + Program.VestigingString + "Employee as Employee " +
                                 " left outer join " +
                                 " (select * from MA" + Program.VestigingString + "Uurweken where UurweekJaar = " + uurweekJaar + " and UurweekWeek = " + mcbUurWeken.SelectedValue + ") as Uurweken " +
                                 " on Employee.Emp_Nr = Uurweken.UurweekEmployee ";

            if (rbActief.Checked)
            {
                sqlEmployee += " where Employee.Actief = true ";
            }

            sqlEmployee += " order by Emp_Nr;";

            DataTable dtEmployee = await clMisaData.dtAlgemeenAsync(sqlEmployee, "");

            dgvSelect.DataSource = dtEmployee;
            dgvSelect.pubSQLDGV = sqlEmployee;
            tbAantalBasis.Text = dtEmployee.Rows.Count.ToString();

            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Code", "Emp_Nr", 10, 0, "");
            Formulieren.AddTekstKolom(dgvSelect, "Ad_Name", "Naam", "Ad_Name", 40, 0, "Klik op de naam van de medewerker om te kiezen");
            Formulieren.AddTekstKolom(dgvSelect, "UurweekWeek", "Week", "UurweekWeek", 5, 0, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "UurweekCompleet", "Compleet", "UurweekCompleet", 5, "Uurweek compleet gemeld door medewerker");
            Formulieren.AddTekstKolom(dgvSelect, "UurweekUrenIngevoerd", "Ingevoerd", "UurweekUrenIngevoerd", 10, 2, "Aantal ingevoerde uren", "R");
            Formulieren.AddTekstKolom(dgvSelect, "Emp_LeaveAmount", "Verlof", "Emp_LeaveAmount", 10, 2, "Aantal resterende uren verlof (laatste calculatie huidig verlofjaar)", "R");

            // With the active filter on, every row is active, so the Actief column is only added
            // when all employees are shown.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "cbActief", "Actief", "Actief", 5, "Is medewerker actief");
            }
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties voor medewerkers");
            Formulieren.AddButtonKolom(dgvSelect, "knKies", "Kies", 10, "Log in als deze medewerker");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze medewerker");
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header row or row-header cell has index -1 and is ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            string ColNaam = (dgvSelect.Columns[e.ColumnIndex] as DataGridViewColumn).Name;

            if (ColNaam == "knBewerk")
            {
                FrmBelvoBexEmployeeMaint EmployeeMaint = new FrmBelvoBexEmployeeMaint()
                {
                    MdiParent = this.MdiParent,
                    pubEmp_Nr = dgvSelect.Rows[e.RowIndex].Cells["Emp_Nr"].Value.ToString()
                };

                clMisaUtil.FormulierOpTabblad(EmployeeMaint, "Medewerkers");
                //Dit zorgt ervoor dat na sluiten van selectie wordt ververst
                pubVerversDGVonActivated = true;
            }
            // Clicking the name does the same as the Kies button.
            if (ColNaam == "knKies" || ColNaam == "Ad_Name")
            {
                Program.Emp_Nr = dgvSelect.Rows[e.RowIndex].Cells["Emp_Nr"].Value.ToString();
                FrmBelvoBexContainer frmBelvoBexContainer = (FrmBelvoBexContainer)Application.OpenForms["FrmBelvoBexContainer"];
                // LightGray marks that the user is viewing their own hours and Yellow that they
                // are viewing another employee's.
                if (Program.Emp_Nr == Program.Gebruiker)
                {
                    Program.DefaultBackColor = Color.LightGray;
                }
                else
                {
                    Program.DefaultBackColor = Color.Yellow;
                }
                // Runs after Emp_Nr and the color are set, so the reloaded variables belong to the
                // chosen employee.
                await clMisaUtil.SetProgramVariables(Program.Vestiging);
                ScriptaMessageBoxNew.Show("U krijgt nu de uren van medewerker " + Program.Emp_Nr + " te zien");
            }
        }

        private async void FrmBelvoBexEmployeeSelect_Load(object sender, EventArgs e)
        {
            // Set before the grid is filled.
            pubGebruikDGVAsync = true;

            tbFormulierNaam.Text = "Medewerker onderhoud";

            await MaakMCBUurWeek();
            await VulDGVAsync();
        }
        private async Task MaakMCBUurWeek()
        {
            int jaar = 0;

            // An empty year defaults to the current year; valid years run from 2015 up to the
            // current year.
            if (tbJaar.Text == "")
            {
                tbJaar.Text = DateTime.Today.Year.ToString();
            }

            try
            {
                jaar = Convert.ToInt32(tbJaar.Text);
                if (jaar < 2015 || jaar > DateTime.Today.Year)
                {
                    ScriptaMessageBoxNew.Show("Geen geldig jaar ingegeven, het huidige jaar wordt gebruikt", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    // An out-of-range entry, e.g. 2014 or next year, is replaced by Program.Jaar,
                    // both in tbJaar and as the year passed on to mcbUurWekenCreate.
                    jaar = Program.Jaar;
                    tbJaar.Text = jaar.ToString();
                }
            }
            catch
            {
                tbJaar.Text = Program.Jaar.ToString();
            }

            if (tbWeek.Text == "")
            {
                tbWeek.Text = "1";
            }
            // The returned startWeek drives the preselection below.
            int startWeek = await clMisaMCB.mcbUurWekenCreate(this, tbWeek, ttScripta, false, jaar);
            // Fetched by name from the form's controls, which is where mcbUurWekenCreate put the
            // combo box.
            mcbUurWeken = (MultiColumnComboBox)this.Controls["mcbUurWeken"];

            // Preselects the week before startWeek, so 12 gives 11; startWeek 1 or lower gives
            // week 1, since there is no week 0.
            if (startWeek > 1)
            {
                mcbUurWeken.SelectedValue = startWeek - 1;
            }
            else             //index = 0 niet mogelijk
            {
                mcbUurWeken.SelectedValue = 1;
            }
            // Subscribed only after the preselection, so setting SelectedValue here does not
            // trigger its own grid refresh.
            mcbUurWeken.SelectedIndexChanged += new EventHandler(mcbUurWeken_SelectedIndexChanged);
            await VulDGVAsync();
        }

        private async void mcbUurWeken_SelectedIndexChanged(object sender, EventArgs e)
        {
            await VulDGVAsync();
        }

        private async void tbJaar_Leave(object sender, EventArgs e)
        {
            await MaakMCBUurWeek();
        }

        private void knBerekenenUursoortSaldo_Click(object sender, EventArgs e)
        {

        }

        private async void knResetGebruiker_Click(object sender, EventArgs e)
        {
            Program.Emp_Nr = Program.Gebruiker;
            FrmBelvoBexContainer frmBelvoBexContainer = (FrmBelvoBexContainer)Application.OpenForms["FrmBelvoBexContainer"];
            // Emp_Nr was just set to Gebruiker, so this always takes the LightGray branch.
            if (Program.Emp_Nr == Program.Gebruiker)
            {
                Program.DefaultBackColor = Color.LightGray;
            }
            else
            {
                Program.DefaultBackColor = Color.Yellow;
            }
            await clMisaUtil.SetProgramVariables(Program.Vestiging);
            ScriptaMessageBoxNew.Show("U krijgt weer uw eigen uren te zien", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code; each SetChildIndex call with index 0 moves that control to the
        /// front, so later calls end up on top. The Leave handler on tbJaar rebuilds the week list.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbWeek = new ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaLabel();
            this.tbJaar = new ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaLabel();
            this.knBerekenenUursoortSaldo = new ScriptaButton();
            this.knResetGebruiker = new ScriptaButton();
            ((ISupportInitialize)(this.dtData)).BeginInit();
            ((ISupportInitialize)(this._bindingSource)).BeginInit();
            this.gbActief.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAantalBasis
            // 
            this.tbAantalBasis.Text = "0";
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
            this.ttScripta.SetToolTip(this.knScriptaToon, "Toon verborgen kolommen");
            // 
            // tbWeek
            // 
            this.tbWeek.ContextHelpID = "tbWeek";
            this.tbWeek.Location = new Point(728, 25);
            this.tbWeek.Name = "tbWeek";
            this.tbWeek.ScriptaAnalyeseerVeld = true;
            this.tbWeek.ScriptaDatumVeld = false;
            this.tbWeek.ScriptaDbType = null;
            this.tbWeek.ScriptaDoubleVeld = false;
            this.tbWeek.ScriptaHelpNummer = 0;
            this.tbWeek.ScriptaTextDUT = null;
            this.tbWeek.ScriptaTextENG = null;
            this.tbWeek.ScriptaToolTipENG = null;
            this.tbWeek.ScriptaVeld = false;
            this.tbWeek.Size = new Size(59, 20);
            this.tbWeek.TabIndex = 4;
            this.tbWeek.TextOld = null;
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new Point(674, 29);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new Size(36, 13);
            this.scriptaLabel1.TabIndex = 5;
            this.scriptaLabel1.Text = "Week";
            // 
            // tbJaar
            // 
            this.tbJaar.ContextHelpID = "tbWeek";
            this.tbJaar.Location = new Point(728, -1);
            this.tbJaar.Name = "tbJaar";
            this.tbJaar.ScriptaAnalyeseerVeld = true;
            this.tbJaar.ScriptaDatumVeld = false;
            this.tbJaar.ScriptaDbType = null;
            this.tbJaar.ScriptaDoubleVeld = false;
            this.tbJaar.ScriptaHelpNummer = 0;
            this.tbJaar.ScriptaTextDUT = null;
            this.tbJaar.ScriptaTextENG = null;
            this.tbJaar.ScriptaToolTipENG = null;
            this.tbJaar.ScriptaVeld = false;
            this.tbJaar.Size = new Size(59, 20);
            this.tbJaar.TabIndex = 10;
            this.tbJaar.TextOld = null;
            this.tbJaar.Leave += new EventHandler(this.tbJaar_Leave);
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new Point(674, 3);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new Size(27, 13);
            this.scriptaLabel2.TabIndex = 11;
            this.scriptaLabel2.Text = "Jaar";
            // 
            // knBerekenenUursoortSaldo
            // 
            this.knBerekenenUursoortSaldo.ContextHelpID = "FrmBelvoBexBasisSelect.knBerekenenUursoortSaldo";
            this.knBerekenenUursoortSaldo.Location = new Point(188, 41);
            this.knBerekenenUursoortSaldo.Name = "knBerekenenUursoortSaldo";
            this.knBerekenenUursoortSaldo.pubBijbehorendeTextBox = null;
            this.knBerekenenUursoortSaldo.ScriptaTextENG = null;
            this.knBerekenenUursoortSaldo.ScriptaToolTipENG = null;
            this.knBerekenenUursoortSaldo.ScriptaVeld = true;
            this.knBerekenenUursoortSaldo.Size = new Size(75, 23);
            this.knBerekenenUursoortSaldo.TabIndex = 12;
            this.knBerekenenUursoortSaldo.Text = "Berekenen";
            this.ttScripta.SetToolTip(this.knBerekenenUursoortSaldo, "Bereken uursoortsaldo");
            this.knBerekenenUursoortSaldo.UseVisualStyleBackColor = true;
            this.knBerekenenUursoortSaldo.Click += new EventHandler(this.knBerekenenUursoortSaldo_Click);
            // 
            // knResetGebruiker
            // 
            this.knResetGebruiker.ContextHelpID = "FrmBelvoBexBasisSelect.knResetGebruiker";
            this.knResetGebruiker.Location = new Point(276, 13);
            this.knResetGebruiker.Name = "knResetGebruiker";
            this.knResetGebruiker.pubBijbehorendeTextBox = null;
            this.knResetGebruiker.ScriptaTextENG = null;
            this.knResetGebruiker.ScriptaToolTipENG = null;
            this.knResetGebruiker.ScriptaVeld = false;
            this.knResetGebruiker.Size = new Size(75, 23);
            this.knResetGebruiker.TabIndex = 13;
            this.knResetGebruiker.Text = "Reset";
            this.ttScripta.SetToolTip(this.knResetGebruiker, "Schakel weer terug naar de eigen uren");
            this.knResetGebruiker.UseVisualStyleBackColor = true;
            this.knResetGebruiker.Click += new EventHandler(this.knResetGebruiker_Click);
            // 
            // FrmBelvoBexEmployeeSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1370, 647);
            this.Controls.Add(this.knResetGebruiker);
            this.Controls.Add(this.knBerekenenUursoortSaldo);
            this.Controls.Add(this.tbJaar);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbWeek);
            this.Controls.Add(this.scriptaLabel1);
            this.Name = "FrmBelvoBexEmployeeSelect";
            this.Text = "FrmBelvoBexEmployeeSelect";
            this.Load += new EventHandler(this.FrmBelvoBexEmployeeSelect_Load);
            this.Controls.SetChildIndex(this.knScriptaToon, 0);
            this.Controls.SetChildIndex(this.gbActief, 0);
            this.Controls.SetChildIndex(this.lblAantalBasis, 0);
            this.Controls.SetChildIndex(this.tbAantalBasis, 0);
            this.Controls.SetChildIndex(this.scriptaLabel1, 0);
            this.Controls.SetChildIndex(this.tbWeek, 0);
            this.Controls.SetChildIndex(this.tbFormulierNaam, 0);
            this.Controls.SetChildIndex(this.knScriptaSluiten, 0);
            this.Controls.SetChildIndex(this.knScriptaVervers, 0);
            this.Controls.SetChildIndex(this.knScriptaNieuw, 0);
            this.Controls.SetChildIndex(this.scriptaLabel2, 0);
            this.Controls.SetChildIndex(this.tbJaar, 0);
            this.Controls.SetChildIndex(this.knBerekenenUursoortSaldo, 0);
            this.Controls.SetChildIndex(this.knResetGebruiker, 0);
            ((ISupportInitialize)(this.dtData)).EndInit();
            ((ISupportInitialize)(this._bindingSource)).EndInit();
            this.gbActief.ResumeLayout(false);
            this.gbActief.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
