/*
 * Shows one employee's leave balance for a single leave year. On load, the year is taken from the
 * first row of the branch table. Start and accrued hours come from that employee's leave record
 * for the year, and the hours booked on leave-type hour kinds in that calendar year fill the grid.
 * The grid rows are then summed into the balance. The back and forward buttons move one year only
 * when a leave record exists for the target year, and refresh recalculates. The text in
 * tbVerlofJaar is the year every query uses, so it must hold an integer before any calculation
 * runs.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public class FrmBelvoBexEmployeeLeaveLedger : FrmBelvoBexBasis
    {
        // Designer components
        private System.ComponentModel.IContainer components;
        private ScriptaLabel scriptaLabel1;
        private ScriptaTextBox tbVerlofJaar;
        private ScriptaTextBox tbBeginSaldo;
        private ScriptaLabel scriptaLabel2;
        private ScriptaTextBox tbOpbouw;
        private ScriptaLabel scriptaLabel3;
        private ScriptaTextBox tbOpgenomen;
        private ScriptaLabel scriptaLabel4;
        private ScriptaTextBox tbCorrecties;
        private ScriptaLabel scriptaLabel5;
        private ScriptaTextBox tbHuidigSaldo;
        private ScriptaLabel scriptaLabel6;
        private ScriptaDataGridView dgvOpgenomen;
        private ScriptaTextBox tbCompensatie;
        private ScriptaLabel scriptaLabel7;
        private ScriptaButton knSluit;
        private ScriptaButton knBack;
        private ScriptaButton knForward;
        private ScriptaButton knVervers;

        public FrmBelvoBexEmployeeLeaveLedger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal, e.g.
        /// ab'c becomes ab''c.
        /// </summary>
        private static string SqlTekst(object waarde)
        {
            return Convert.ToString(waarde).Replace("'", "''");
        }

        private async void FrmBelvoBexEmployeeLeaveLedger_Load(object sender, EventArgs e)
        {
            // The year must be set before the calculation, because every query reads it from this
            // text box.
            tbVerlofJaar.Text = Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"].ToString();
            await CalculateEmployeeLeave();
        }

        private async Task CalculateEmployeeLeave()
        {
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "EmployeeLeave  where " +
                "EmployeeLeaveEmployee = '" + SqlTekst(Program.Emp_Nr) + "' and EmployeeLeaveYear = " + tbVerlofJaar.Text, "", false);

            double BeginSaldo = 0;
            // If no leave record exists for the year, Rows[0] throws; a database-null value also
            // throws. In either case the catch leaves the value at 0.
            try { BeginSaldo = Convert.ToDouble(dt.Rows[0]["EmployeeLeaveHoursStart"]); } catch { }
            tbBeginSaldo.Text = BeginSaldo.ToString("n2");

            double Opbouw = 0;
            try { Opbouw = Convert.ToDouble(dt.Rows[0]["EmployeeLeaveHoursAccrued"]); } catch { }
            tbOpbouw.Text = Opbouw.ToString("n2");

            // The grid must be filled before the loop below, because taken hours are summed from
            // the grid rows, not from dt.
            await VulDGVVerlofuren();

            double Opgenomen = 0;
            for (int i = 0; i < dgvOpgenomen.Rows.Count; i++)
            {
                // An empty or database-null cell counts as 0, so it adds nothing to the total.
                object uurAantal = dgvOpgenomen.Rows[i].Cells["UurAantal"].Value;
                if (!(uurAantal is DBNull)) Opgenomen += Convert.ToDouble(uurAantal);
            }
            // Taken hours are shown negated so the balance is a plain sum, e.g. 24 hours taken
            // shows as -24.00.
            tbOpgenomen.Text = (Opgenomen * -1).ToString("n2");
            // Corrections and compensation are always set to zero here but still take part in the
            // balance sum.
            tbCorrecties.Text = 0.ToString("n2");
            tbCompensatie.Text = 0.ToString("n2");
            // Adds the formatted n2 texts back up, so it sums values rounded to two decimals:
            // start 40, accrued 160, taken -24, plus two zeros gives 176.00.
            tbHuidigSaldo.Text = (Convert.ToDouble(tbBeginSaldo.Text) + Convert.ToDouble(tbOpbouw.Text) + Convert.ToDouble(tbCompensatie.Text) + Convert.ToDouble(tbCorrecties.Text) + Convert.ToDouble(tbOpgenomen.Text)).ToString("n2");
        }

        private async Task VulDGVVerlofuren()
        {
            // Joins hour rows to hour kinds and keeps only this employee's rows whose kind is
            // flagged as leave, in the calendar year equal to the leave year, oldest first.
            string sqlVerlofUren = "Select * from MA" + Program.VestigingString + "Uren as Uren " +
                " inner join MA" + Program.VestigingString + "Uursoorten as UurSoorten " +
                "  on Uren.UurSoort = UurSoorten.UursoortNummer where UurMedewerker = '" + SqlTekst(Program.Emp_Nr) +
                "' and UurSoorten.UursoortVerlofuur = true " +
                " and Year(UurDatum) = " + tbVerlofJaar.Text + " order by Uren.UurDatum";

            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlVerlofUren, "", false);
            // Turning off auto columns and clearing the old ones means only the three columns
            // added below appear, and repeated refreshes don't stack columns.
            dgvOpgenomen.AutoGenerateColumns = false;
            dgvOpgenomen.Columns.Clear();
            dgvOpgenomen.pubSQLDGV = sqlVerlofUren;
            dgvOpgenomen.DataSource = dt;
            Formulieren.AddTekstKolom(dgvOpgenomen, "UurDatum",
                "Datum", "UurDatum", 10, -1, "Datum opgenomen verlof", "L", false, true, false, false, "");
            Formulieren.AddTekstKolom(dgvOpgenomen, "UurOmschrijving",
                "Omschrijving", "UurOmschrijving", 30, 0, "Eigen omschrijving uren", "L", false, true, false, false, "");
            // CalculateEmployeeLeave reads cells by the name UurAantal, so renaming this column
            // breaks the taken-hours total.
            Formulieren.AddTekstKolom(dgvOpgenomen, "UurAantal",
                "Aantal", "UurAantal", 10, 2, "Aantal opgenomen verlofuren", "L", false, true, false, false, "");
        }

        private void knSluit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void knForward_Click(object sender, EventArgs e)
        {
            // The year only changes once BestaatVakantiejaar has found a record for it.
            int VakantieJaar = Convert.ToInt32(tbVerlofJaar.Text) + 1;

            await BestaatVakantiejaar(VakantieJaar);
        }



        /// <summary>
        /// Returns false and leaves the shown year untouched when the employee has no leave record
        /// for the year; otherwise switches to that year, recalculates and returns true.
        /// </summary>
        private async Task<bool> BestaatVakantiejaar(int VakantieJaar)
        {
            DataTable dt = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "EmployeeLeave where " +
               "EmployeeLeaveYear = " + VakantieJaar.ToString() + " and EmployeeLeaveEmployee = '" + SqlTekst(Program.Emp_Nr) + "'"
               , "", false);

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Vakantiejaar " + VakantieJaar.ToString() + " bestaat niet, bewerking afgebroken");
                return false;
            }

            tbVerlofJaar.Text = VakantieJaar.ToString();
            await CalculateEmployeeLeave();
            return true;
        }

        private async void knBack_Click(object sender, EventArgs e)
        {
            // Mirrors the forward button one year back, with the same existence check.
            int VakantieJaar = Convert.ToInt32(tbVerlofJaar.Text) - 1;
            await BestaatVakantiejaar(VakantieJaar);
        }

        private async void knVervers_Click(object sender, EventArgs e)
        {
            await CalculateEmployeeLeave();
        }

        #region "Generated code"
        /// <summary>
        /// Releases designer components before the base form disposes.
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
        /// Builds the read-only fields, the grid and the buttons, and wires the click and Load
        /// handlers that drive the calculation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBelvoBexEmployeeLeaveLedger));
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbVerlofJaar = new ScriptaUtil.ScriptaTextBox();
            this.tbBeginSaldo = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbOpbouw = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.tbOpgenomen = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel4 = new ScriptaUtil.ScriptaLabel();
            this.tbCorrecties = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel5 = new ScriptaUtil.ScriptaLabel();
            this.tbHuidigSaldo = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel6 = new ScriptaUtil.ScriptaLabel();
            this.dgvOpgenomen = new ScriptaUtil.ScriptaDataGridView();
            this.tbCompensatie = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel7 = new ScriptaUtil.ScriptaLabel();
            this.knSluit = new ScriptaUtil.ScriptaButton();
            this.knBack = new ScriptaUtil.ScriptaButton();
            this.knForward = new ScriptaUtil.ScriptaButton();
            this.knVervers = new ScriptaUtil.ScriptaButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpgenomen)).BeginInit();
            this.SuspendLayout();
            // 
            // scriptaLabel1
            // 
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(53, 82);
            this.scriptaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(69, 17);
            this.scriptaLabel1.TabIndex = 0;
            this.scriptaLabel1.Text = "Verlofjaar";
            // 
            // tbVerlofJaar
            // 
            this.tbVerlofJaar.ContextHelpID = "scriptaTextBox1";
            this.tbVerlofJaar.Location = new System.Drawing.Point(200, 79);
            this.tbVerlofJaar.Margin = new System.Windows.Forms.Padding(4);
            this.tbVerlofJaar.Name = "tbVerlofJaar";
            this.tbVerlofJaar.ReadOnly = true;
            this.tbVerlofJaar.ScriptaAnalyeseerVeld = true;
            this.tbVerlofJaar.ScriptaAutoTextVeld = true;
            this.tbVerlofJaar.ScriptaDatumVeld = false;
            this.tbVerlofJaar.ScriptaDbType = null;
            this.tbVerlofJaar.ScriptaDoubleVeld = false;
            this.tbVerlofJaar.ScriptaHelpNummer = 0;
            this.tbVerlofJaar.ScriptaTextDUT = null;
            this.tbVerlofJaar.ScriptaTextENG = null;
            this.tbVerlofJaar.ScriptaTextGER = null;
            this.tbVerlofJaar.ScriptaToolTipENG = null;
            this.tbVerlofJaar.ScriptaVeld = false;
            this.tbVerlofJaar.Size = new System.Drawing.Size(132, 22);
            this.tbVerlofJaar.TabIndex = 1;
            this.tbVerlofJaar.TextOld = null;
            // 
            // tbBeginSaldo
            // 
            this.tbBeginSaldo.ContextHelpID = "scriptaTextBox1";
            this.tbBeginSaldo.Location = new System.Drawing.Point(564, 15);
            this.tbBeginSaldo.Margin = new System.Windows.Forms.Padding(4);
            this.tbBeginSaldo.Name = "tbBeginSaldo";
            this.tbBeginSaldo.ReadOnly = true;
            this.tbBeginSaldo.ScriptaAnalyeseerVeld = true;
            this.tbBeginSaldo.ScriptaAutoTextVeld = true;
            this.tbBeginSaldo.ScriptaDatumVeld = false;
            this.tbBeginSaldo.ScriptaDbType = null;
            this.tbBeginSaldo.ScriptaDoubleVeld = true;
            this.tbBeginSaldo.ScriptaHelpNummer = 0;
            this.tbBeginSaldo.ScriptaTextDUT = null;
            this.tbBeginSaldo.ScriptaTextENG = null;
            this.tbBeginSaldo.ScriptaTextGER = null;
            this.tbBeginSaldo.ScriptaToolTipENG = null;
            this.tbBeginSaldo.ScriptaVeld = false;
            this.tbBeginSaldo.Size = new System.Drawing.Size(132, 22);
            this.tbBeginSaldo.TabIndex = 3;
            this.tbBeginSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBeginSaldo.TextOld = null;
            this.ttScripta.SetToolTip(this.tbBeginSaldo, "Saldo verlofuren vorig verlofjaar");
            // 
            // scriptaLabel2
            // 
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(417, 18);
            this.scriptaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(78, 17);
            this.scriptaLabel2.TabIndex = 2;
            this.scriptaLabel2.Text = "Beginsaldo";
            // 
            // tbOpbouw
            // 
            this.tbOpbouw.ContextHelpID = "scriptaTextBox1";
            this.tbOpbouw.Location = new System.Drawing.Point(564, 47);
            this.tbOpbouw.Margin = new System.Windows.Forms.Padding(4);
            this.tbOpbouw.Name = "tbOpbouw";
            this.tbOpbouw.ReadOnly = true;
            this.tbOpbouw.ScriptaAnalyeseerVeld = true;
            this.tbOpbouw.ScriptaAutoTextVeld = true;
            this.tbOpbouw.ScriptaDatumVeld = false;
            this.tbOpbouw.ScriptaDbType = null;
            this.tbOpbouw.ScriptaDoubleVeld = true;
            this.tbOpbouw.ScriptaHelpNummer = 0;
            this.tbOpbouw.ScriptaTextDUT = null;
            this.tbOpbouw.ScriptaTextENG = null;
            this.tbOpbouw.ScriptaTextGER = null;
            this.tbOpbouw.ScriptaToolTipENG = null;
            this.tbOpbouw.ScriptaVeld = false;
            this.tbOpbouw.Size = new System.Drawing.Size(132, 22);
            this.tbOpbouw.TabIndex = 5;
            this.tbOpbouw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOpbouw.TextOld = null;
            this.ttScripta.SetToolTip(this.tbOpbouw, "Opbouw verlofuren tot einde verlofjaar");
            // 
            // scriptaLabel3
            // 
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(417, 50);
            this.scriptaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(60, 17);
            this.scriptaLabel3.TabIndex = 4;
            this.scriptaLabel3.Text = "Opbouw";
            // 
            // tbOpgenomen
            // 
            this.tbOpgenomen.ContextHelpID = "scriptaTextBox1";
            this.tbOpgenomen.Location = new System.Drawing.Point(564, 79);
            this.tbOpgenomen.Margin = new System.Windows.Forms.Padding(4);
            this.tbOpgenomen.Name = "tbOpgenomen";
            this.tbOpgenomen.ReadOnly = true;
            this.tbOpgenomen.ScriptaAnalyeseerVeld = true;
            this.tbOpgenomen.ScriptaAutoTextVeld = true;
            this.tbOpgenomen.ScriptaDatumVeld = false;
            this.tbOpgenomen.ScriptaDbType = null;
            this.tbOpgenomen.ScriptaDoubleVeld = true;
            this.tbOpgenomen.ScriptaHelpNummer = 0;
            this.tbOpgenomen.ScriptaTextDUT = null;
            this.tbOpgenomen.ScriptaTextENG = null;
            this.tbOpgenomen.ScriptaTextGER = null;
            this.tbOpgenomen.ScriptaToolTipENG = null;
            this.tbOpgenomen.ScriptaVeld = false;
            this.tbOpgenomen.Size = new System.Drawing.Size(132, 22);
            this.tbOpgenomen.TabIndex = 7;
            this.tbOpgenomen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOpgenomen.TextOld = null;
            this.ttScripta.SetToolTip(this.tbOpgenomen, "Tot nu toe verantwoorde verlofuren opgenomen");
            // 
            // scriptaLabel4
            // 
            this.scriptaLabel4.AutoSize = true;
            this.scriptaLabel4.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel4.Location = new System.Drawing.Point(417, 82);
            this.scriptaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel4.Name = "scriptaLabel4";
            this.scriptaLabel4.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel4.ScriptaTextDUT = null;
            this.scriptaLabel4.ScriptaTextENG = null;
            this.scriptaLabel4.ScriptaTextGER = null;
            this.scriptaLabel4.ScriptaToolTipENG = null;
            this.scriptaLabel4.ScriptaVeld = false;
            this.scriptaLabel4.Size = new System.Drawing.Size(86, 17);
            this.scriptaLabel4.TabIndex = 6;
            this.scriptaLabel4.Text = "Opgenomen";
            // 
            // tbCorrecties
            // 
            this.tbCorrecties.ContextHelpID = "scriptaTextBox1";
            this.tbCorrecties.Location = new System.Drawing.Point(564, 111);
            this.tbCorrecties.Margin = new System.Windows.Forms.Padding(4);
            this.tbCorrecties.Name = "tbCorrecties";
            this.tbCorrecties.ReadOnly = true;
            this.tbCorrecties.ScriptaAnalyeseerVeld = true;
            this.tbCorrecties.ScriptaAutoTextVeld = true;
            this.tbCorrecties.ScriptaDatumVeld = false;
            this.tbCorrecties.ScriptaDbType = null;
            this.tbCorrecties.ScriptaDoubleVeld = true;
            this.tbCorrecties.ScriptaHelpNummer = 0;
            this.tbCorrecties.ScriptaTextDUT = null;
            this.tbCorrecties.ScriptaTextENG = null;
            this.tbCorrecties.ScriptaTextGER = null;
            this.tbCorrecties.ScriptaToolTipENG = null;
            this.tbCorrecties.ScriptaVeld = false;
            this.tbCorrecties.Size = new System.Drawing.Size(132, 22);
            this.tbCorrecties.TabIndex = 9;
            this.tbCorrecties.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCorrecties.TextOld = null;
            this.ttScripta.SetToolTip(this.tbCorrecties, "Correcties eerdere verlofjaren");
            // 
            // scriptaLabel5
            // 
            this.scriptaLabel5.AutoSize = true;
            this.scriptaLabel5.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel5.Location = new System.Drawing.Point(417, 114);
            this.scriptaLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel5.Name = "scriptaLabel5";
            this.scriptaLabel5.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel5.ScriptaTextDUT = null;
            this.scriptaLabel5.ScriptaTextENG = null;
            this.scriptaLabel5.ScriptaTextGER = null;
            this.scriptaLabel5.ScriptaToolTipENG = null;
            this.scriptaLabel5.ScriptaVeld = false;
            this.scriptaLabel5.Size = new System.Drawing.Size(72, 17);
            this.scriptaLabel5.TabIndex = 8;
            this.scriptaLabel5.Text = "Correcties";
            // 
            // tbHuidigSaldo
            // 
            this.tbHuidigSaldo.ContextHelpID = "scriptaTextBox1";
            this.tbHuidigSaldo.Location = new System.Drawing.Point(564, 172);
            this.tbHuidigSaldo.Margin = new System.Windows.Forms.Padding(4);
            this.tbHuidigSaldo.Name = "tbHuidigSaldo";
            this.tbHuidigSaldo.ReadOnly = true;
            this.tbHuidigSaldo.ScriptaAnalyeseerVeld = true;
            this.tbHuidigSaldo.ScriptaAutoTextVeld = true;
            this.tbHuidigSaldo.ScriptaDatumVeld = false;
            this.tbHuidigSaldo.ScriptaDbType = null;
            this.tbHuidigSaldo.ScriptaDoubleVeld = true;
            this.tbHuidigSaldo.ScriptaHelpNummer = 0;
            this.tbHuidigSaldo.ScriptaTextDUT = null;
            this.tbHuidigSaldo.ScriptaTextENG = null;
            this.tbHuidigSaldo.ScriptaTextGER = null;
            this.tbHuidigSaldo.ScriptaToolTipENG = null;
            this.tbHuidigSaldo.ScriptaVeld = false;
            this.tbHuidigSaldo.Size = new System.Drawing.Size(132, 22);
            this.tbHuidigSaldo.TabIndex = 11;
            this.tbHuidigSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHuidigSaldo.TextOld = null;
            this.ttScripta.SetToolTip(this.tbHuidigSaldo, "Saldo uren resterend voor dit verlofjaar");
            // 
            // scriptaLabel6
            // 
            this.scriptaLabel6.AutoSize = true;
            this.scriptaLabel6.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel6.Location = new System.Drawing.Point(417, 176);
            this.scriptaLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel6.Name = "scriptaLabel6";
            this.scriptaLabel6.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel6.ScriptaTextDUT = null;
            this.scriptaLabel6.ScriptaTextENG = null;
            this.scriptaLabel6.ScriptaTextGER = null;
            this.scriptaLabel6.ScriptaToolTipENG = null;
            this.scriptaLabel6.ScriptaVeld = false;
            this.scriptaLabel6.Size = new System.Drawing.Size(86, 17);
            this.scriptaLabel6.TabIndex = 10;
            this.scriptaLabel6.Text = "Huidig saldo";
            // 
            // dgvOpgenomen
            // 
            this.dgvOpgenomen.AllowUserToAddRows = false;
            this.dgvOpgenomen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpgenomen.ContextHelpID = "dgvOpgenomen";
            this.dgvOpgenomen.Location = new System.Drawing.Point(49, 204);
            this.dgvOpgenomen.Margin = new System.Windows.Forms.Padding(4);
            this.dgvOpgenomen.Name = "dgvOpgenomen";
            this.dgvOpgenomen.RowHeadersWidth = 51;
            this.dgvOpgenomen.ScriptaVeld = false;
            this.dgvOpgenomen.Size = new System.Drawing.Size(948, 335);
            this.dgvOpgenomen.TabIndex = 12;
            // 
            // tbCompensatie
            // 
            this.tbCompensatie.ContextHelpID = "scriptaTextBox1";
            this.tbCompensatie.Location = new System.Drawing.Point(564, 143);
            this.tbCompensatie.Margin = new System.Windows.Forms.Padding(4);
            this.tbCompensatie.Name = "tbCompensatie";
            this.tbCompensatie.ReadOnly = true;
            this.tbCompensatie.ScriptaAnalyeseerVeld = true;
            this.tbCompensatie.ScriptaAutoTextVeld = true;
            this.tbCompensatie.ScriptaDatumVeld = false;
            this.tbCompensatie.ScriptaDbType = null;
            this.tbCompensatie.ScriptaDoubleVeld = true;
            this.tbCompensatie.ScriptaHelpNummer = 0;
            this.tbCompensatie.ScriptaTextDUT = null;
            this.tbCompensatie.ScriptaTextENG = null;
            this.tbCompensatie.ScriptaTextGER = null;
            this.tbCompensatie.ScriptaToolTipENG = null;
            this.tbCompensatie.ScriptaVeld = true;
            this.tbCompensatie.Size = new System.Drawing.Size(132, 22);
            this.tbCompensatie.TabIndex = 14;
            this.tbCompensatie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCompensatie.TextOld = null;
            this.ttScripta.SetToolTip(this.tbCompensatie, "Opgebouwde compensatieuren");
            // 
            // scriptaLabel7
            // 
            this.scriptaLabel7.AutoSize = true;
            this.scriptaLabel7.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel7.Location = new System.Drawing.Point(417, 146);
            this.scriptaLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.scriptaLabel7.Name = "scriptaLabel7";
            this.scriptaLabel7.ScriptaDatum = new System.DateTime(((long)(0)));
            this.scriptaLabel7.ScriptaTextDUT = null;
            this.scriptaLabel7.ScriptaTextENG = null;
            this.scriptaLabel7.ScriptaTextGER = null;
            this.scriptaLabel7.ScriptaToolTipENG = null;
            this.scriptaLabel7.ScriptaVeld = true;
            this.scriptaLabel7.Size = new System.Drawing.Size(90, 17);
            this.scriptaLabel7.TabIndex = 13;
            this.scriptaLabel7.Text = "Compensatie";
            // 
            // knSluit
            // 
            this.knSluit.ContextHelpID = "FrmBelvoBexBasis.knSluit";
            this.knSluit.Location = new System.Drawing.Point(59, 11);
            this.knSluit.Margin = new System.Windows.Forms.Padding(4);
            this.knSluit.Name = "knSluit";
            this.knSluit.pubBijbehorendeTextBox = null;
            this.knSluit.ScriptaTextDUT = null;
            this.knSluit.ScriptaTextENG = null;
            this.knSluit.ScriptaTextGER = null;
            this.knSluit.ScriptaToolTipENG = null;
            this.knSluit.ScriptaVeld = false;
            this.knSluit.Size = new System.Drawing.Size(100, 28);
            this.knSluit.TabIndex = 15;
            this.knSluit.Text = "Sluit";
            this.ttScripta.SetToolTip(this.knSluit, "Sluit dit formulier");
            this.knSluit.UseVisualStyleBackColor = true;
            this.knSluit.Click += new System.EventHandler(this.knSluit_Click);
            // 
            // knBack
            // 
            this.knBack.BackgroundImage = global::BelvoBex.Properties.Resources._45Back;
            this.knBack.ContextHelpID = "FrmBelvoBexBasis.knBack";
            this.knBack.Location = new System.Drawing.Point(201, 114);
            this.knBack.Margin = new System.Windows.Forms.Padding(4);
            this.knBack.Name = "knBack";
            this.knBack.pubBijbehorendeTextBox = null;
            this.knBack.ScriptaTextDUT = null;
            this.knBack.ScriptaTextENG = null;
            this.knBack.ScriptaTextGER = null;
            this.knBack.ScriptaToolTipENG = null;
            this.knBack.ScriptaVeld = false;
            this.knBack.Size = new System.Drawing.Size(61, 57);
            this.knBack.TabIndex = 16;
            this.knBack.UseVisualStyleBackColor = true;
            this.knBack.Click += new System.EventHandler(this.knBack_Click);
            // 
            // knForward
            // 
            this.knForward.BackgroundImage = global::BelvoBex.Properties.Resources._45Forward;
            this.knForward.ContextHelpID = "FrmBelvoBexBasis.knBack";
            this.knForward.Location = new System.Drawing.Point(272, 114);
            this.knForward.Margin = new System.Windows.Forms.Padding(4);
            this.knForward.Name = "knForward";
            this.knForward.pubBijbehorendeTextBox = null;
            this.knForward.ScriptaTextDUT = null;
            this.knForward.ScriptaTextENG = null;
            this.knForward.ScriptaTextGER = null;
            this.knForward.ScriptaToolTipENG = null;
            this.knForward.ScriptaVeld = false;
            this.knForward.Size = new System.Drawing.Size(61, 57);
            this.knForward.TabIndex = 17;
            this.knForward.UseVisualStyleBackColor = true;
            this.knForward.Click += new System.EventHandler(this.knForward_Click);
            // 
            // knVervers
            // 
            this.knVervers.ContextHelpID = "FrmBelvoBexBasis.knVervers";
            this.knVervers.Location = new System.Drawing.Point(176, 14);
            this.knVervers.Name = "knVervers";
            this.knVervers.pubBijbehorendeTextBox = null;
            this.knVervers.ScriptaTextDUT = null;
            this.knVervers.ScriptaTextENG = null;
            this.knVervers.ScriptaTextGER = null;
            this.knVervers.ScriptaToolTipENG = null;
            this.knVervers.ScriptaVeld = false;
            this.knVervers.Size = new System.Drawing.Size(75, 23);
            this.knVervers.TabIndex = 18;
            this.knVervers.Text = "Ververs";
            this.ttScripta.SetToolTip(this.knVervers, "Haal gegevens opnieuw uit database op (als op ander tabblad wijzigingen zijn door" +
        "gevoerd)");
            this.knVervers.UseVisualStyleBackColor = true;
            this.knVervers.Click += new System.EventHandler(this.knVervers_Click);
            // 
            // FrmBelvoBexEmployeeLeaveLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 554);
            this.Controls.Add(this.knVervers);
            this.Controls.Add(this.knForward);
            this.Controls.Add(this.knBack);
            this.Controls.Add(this.knSluit);
            this.Controls.Add(this.tbCompensatie);
            this.Controls.Add(this.scriptaLabel7);
            this.Controls.Add(this.dgvOpgenomen);
            this.Controls.Add(this.tbHuidigSaldo);
            this.Controls.Add(this.scriptaLabel6);
            this.Controls.Add(this.tbCorrecties);
            this.Controls.Add(this.scriptaLabel5);
            this.Controls.Add(this.tbOpgenomen);
            this.Controls.Add(this.scriptaLabel4);
            this.Controls.Add(this.tbOpbouw);
            this.Controls.Add(this.scriptaLabel3);
            this.Controls.Add(this.tbBeginSaldo);
            this.Controls.Add(this.scriptaLabel2);
            this.Controls.Add(this.tbVerlofJaar);
            this.Controls.Add(this.scriptaLabel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBelvoBexEmployeeLeaveLedger";
            this.Text = "FrmBelvoBexEmployeeLeaveLedger";
            this.Load += new System.EventHandler(this.FrmBelvoBexEmployeeLeaveLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpgenomen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
