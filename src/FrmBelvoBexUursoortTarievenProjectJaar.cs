/*
 * Closes open project-specific hour-type rates for one year digit and copies them to the next
 * year's projects. On load the form proposes the last digit of last year and of this year, and 1
 * January as start date. The button queries every rate row with no end date whose project begins
 * with the old digit. For each row it ends it, takes a new rate number from the system table and
 * inserts a copy under the renamed project.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public class FrmBelvoBexUursoortTarievenProjectJaar : FrmBelvoBexBasis
    {
        private IContainer components;

        private ScriptaTextBox tbToelichting;

        private ScriptaLabel scriptaLabel1;

        private ScriptaTextBox tbHuidigJaarCijfer;

        private ScriptaTextBox tbNieuwJaarCijfer;

        private ScriptaLabel scriptaLabel2;

        private ScriptaTextBox tbIngangsDatum;

        private ScriptaLabel scriptaLabel3;

        private ScriptaButton knAanmakenUurtarieven;

        public FrmBelvoBexUursoortTarievenProjectJaar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes text fit inside a single-quoted MySQL literal by doubling backslashes and quotes;
        /// null yields an empty string, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlTekst(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmBelvoBexUursoortTarievenProjectJaar_Load(object sender, EventArgs e)
        {
            int year = DateTime.Today.Year;
            // Substring(3) of a four-digit year keeps its last digit: in 2025 this gives 4 here
            // and 5 below.
            tbHuidigJaarCijfer.Text = (year - 1).ToString().Substring(3);
            tbNieuwJaarCijfer.Text = year.ToString().Substring(3);
            // ToString uses the current culture, and the click handler parses it back with
            // Convert.ToDateTime.
            tbIngangsDatum.Text = new DateTime(year, 1, 1).ToString();
        }

        private async void knAanmakenUurtarieven_Click(object sender, EventArgs e)
        {
            if (tbHuidigJaarCijfer.Text == "")
            {
                ScriptaMessageBoxNew.Show("Geef nog een huidig jaar");
            }
            else
            {
                if (tbNieuwJaarCijfer.Text == "")
                {
                    ScriptaMessageBoxNew.Show("Geef nog een nieuw jaar");
                    return;
                }
                DataTable dtProjectTarieven = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "UursoortTarieven where UursoortProject like '" + SqlTekst(tbHuidigJaarCijfer.Text) + "%' and isnull(UursoortTariefEindDatum) ");
                // Old rates end the day before the start date, so 1 January 2025 gives 31 December
                // 2024.
                DateTime EindDatum = Convert.ToDateTime(tbIngangsDatum.Text).AddDays(-1.0);
                for (int i = 0; i < dtProjectTarieven.Rows.Count; i++)
                {
                    await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UursoortTarieven set UursoortTariefEindDatum = " + ScriptaMySql.MaakMySqlDatum(EindDatum) + " where UursoortTariefNummer = " + dtProjectTarieven.Rows[i]["UursoortTariefNummer"].ToString());
                    int NieuwTariefNummer = await clMisaUtil.HaalSysteemTabelIntOpNaam("UursoortTariefNummer");
                    // Swaps the old digit prefix for the new one, so project 4123 with digits 4
                    // and 5 becomes 5123.
                    string NieuwProject = tbNieuwJaarCijfer.Text + dtProjectTarieven.Rows[i]["UursoortProject"].ToString().Substring(tbHuidigJaarCijfer.Text.Trim().Length);
                    // Copies the old row's rate fields by its number, filling in computer, today's
                    // date, user and start date anew and leaving the end date unset.
                    await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "UursoortTarieven (UursoortTariefNummer, UursoortNummer, AdviesSoortNummer, ProductGroepNummer, UursoortProject, UursoortTarief, UursoortTariefComputer, UursoortTariefDatum, UursoortTariefEmployee, UursoortTariefGebruiker, UursoortTariefStartDatum)" + "Select " + NieuwTariefNummer.ToString() + ", UursoortNummer, AdviesSoortNummer, ProductGroepNummer, '" + SqlTekst(NieuwProject) + "', UursoortTarief, '" + Environment.MachineName + "', " + ScriptaMySql.MaakMySqlDatum(DateTime.Today) + ", UursoortTariefEmployee, '" + SqlTekst(Program.Gebruiker) + "', " + ScriptaMySql.MaakMySqlDatum(tbIngangsDatum.Text) + " from MA" + Program.VestigingString + "UursoortTarieven where UursoortTariefNummer = " + dtProjectTarieven.Rows[i]["UursoortTariefNummer"].ToString());
                }
                // The form closes once every matching row is handled; with no matches it closes at
                // once.
                Close();
            }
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
            this.tbToelichting = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel1 = new ScriptaUtil.ScriptaLabel();
            this.tbHuidigJaarCijfer = new ScriptaUtil.ScriptaTextBox();
            this.tbNieuwJaarCijfer = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel2 = new ScriptaUtil.ScriptaLabel();
            this.tbIngangsDatum = new ScriptaUtil.ScriptaTextBox();
            this.scriptaLabel3 = new ScriptaUtil.ScriptaLabel();
            this.knAanmakenUurtarieven = new ScriptaUtil.ScriptaButton();
            base.SuspendLayout();
            this.tbToelichting.ContextHelpID = "tbToelichting";
            this.tbToelichting.Location = new System.Drawing.Point(17, 21);
            this.tbToelichting.Multiline = true;
            this.tbToelichting.Name = "tbToelichting";
            this.tbToelichting.ScriptaAnalyeseerVeld = true;
            this.tbToelichting.ScriptaDatumVeld = false;
            this.tbToelichting.ScriptaDbType = null;
            this.tbToelichting.ScriptaDoubleVeld = false;
            this.tbToelichting.ScriptaHelpNummer = 0;
            this.tbToelichting.ScriptaTextDUT = null;
            this.tbToelichting.ScriptaTextENG = null;
            this.tbToelichting.ScriptaToolTipENG = null;
            this.tbToelichting.ScriptaVeld = false;
            this.tbToelichting.Size = new System.Drawing.Size(711, 73);
            this.tbToelichting.TabIndex = 0;
            this.tbToelichting.Text = "Met dit formulier worden uurtarieven specifiek voor projecten van een einddatum voorzien, en gekopieerd naar een volgend jaar";
            this.tbToelichting.TextOld = null;
            this.scriptaLabel1.AutoSize = true;
            this.scriptaLabel1.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel1.Location = new System.Drawing.Point(14, 136);
            this.scriptaLabel1.Name = "scriptaLabel1";
            this.scriptaLabel1.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel1.ScriptaTextDUT = null;
            this.scriptaLabel1.ScriptaTextENG = null;
            this.scriptaLabel1.ScriptaTextGER = null;
            this.scriptaLabel1.ScriptaToolTipENG = null;
            this.scriptaLabel1.ScriptaVeld = false;
            this.scriptaLabel1.Size = new System.Drawing.Size(97, 13);
            this.scriptaLabel1.TabIndex = 1;
            this.scriptaLabel1.Text = "Cijfer bestaand jaar";
            this.tbHuidigJaarCijfer.ContextHelpID = "tbHuidigJaarCijfer";
            this.tbHuidigJaarCijfer.Location = new System.Drawing.Point(136, 132);
            this.tbHuidigJaarCijfer.Name = "tbHuidigJaarCijfer";
            this.tbHuidigJaarCijfer.ScriptaAnalyeseerVeld = true;
            this.tbHuidigJaarCijfer.ScriptaDatumVeld = false;
            this.tbHuidigJaarCijfer.ScriptaDbType = null;
            this.tbHuidigJaarCijfer.ScriptaDoubleVeld = false;
            this.tbHuidigJaarCijfer.ScriptaHelpNummer = 0;
            this.tbHuidigJaarCijfer.ScriptaTextDUT = null;
            this.tbHuidigJaarCijfer.ScriptaTextENG = null;
            this.tbHuidigJaarCijfer.ScriptaToolTipENG = null;
            this.tbHuidigJaarCijfer.ScriptaVeld = false;
            this.tbHuidigJaarCijfer.Size = new System.Drawing.Size(100, 20);
            this.tbHuidigJaarCijfer.TabIndex = 2;
            this.tbHuidigJaarCijfer.TextOld = null;
            this.tbNieuwJaarCijfer.ContextHelpID = "tbHuidigJaar";
            this.tbNieuwJaarCijfer.Location = new System.Drawing.Point(136, 158);
            this.tbNieuwJaarCijfer.Name = "tbNieuwJaarCijfer";
            this.tbNieuwJaarCijfer.ScriptaAnalyeseerVeld = true;
            this.tbNieuwJaarCijfer.ScriptaDatumVeld = false;
            this.tbNieuwJaarCijfer.ScriptaDbType = null;
            this.tbNieuwJaarCijfer.ScriptaDoubleVeld = false;
            this.tbNieuwJaarCijfer.ScriptaHelpNummer = 0;
            this.tbNieuwJaarCijfer.ScriptaTextDUT = null;
            this.tbNieuwJaarCijfer.ScriptaTextENG = null;
            this.tbNieuwJaarCijfer.ScriptaToolTipENG = null;
            this.tbNieuwJaarCijfer.ScriptaVeld = false;
            this.tbNieuwJaarCijfer.Size = new System.Drawing.Size(100, 20);
            this.tbNieuwJaarCijfer.TabIndex = 4;
            this.tbNieuwJaarCijfer.TextOld = null;
            this.scriptaLabel2.AutoSize = true;
            this.scriptaLabel2.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel2.Location = new System.Drawing.Point(14, 162);
            this.scriptaLabel2.Name = "scriptaLabel2";
            this.scriptaLabel2.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel2.ScriptaTextDUT = null;
            this.scriptaLabel2.ScriptaTextENG = null;
            this.scriptaLabel2.ScriptaTextGER = null;
            this.scriptaLabel2.ScriptaToolTipENG = null;
            this.scriptaLabel2.ScriptaVeld = false;
            this.scriptaLabel2.Size = new System.Drawing.Size(81, 13);
            this.scriptaLabel2.TabIndex = 3;
            this.scriptaLabel2.Text = "Cijfer nieuw jaar";
            this.tbIngangsDatum.ContextHelpID = "tbHuidigJaar";
            this.tbIngangsDatum.Location = new System.Drawing.Point(136, 184);
            this.tbIngangsDatum.Name = "tbIngangsDatum";
            this.tbIngangsDatum.ScriptaAnalyeseerVeld = true;
            this.tbIngangsDatum.ScriptaDatumVeld = false;
            this.tbIngangsDatum.ScriptaDbType = null;
            this.tbIngangsDatum.ScriptaDoubleVeld = false;
            this.tbIngangsDatum.ScriptaHelpNummer = 0;
            this.tbIngangsDatum.ScriptaTextDUT = null;
            this.tbIngangsDatum.ScriptaTextENG = null;
            this.tbIngangsDatum.ScriptaToolTipENG = null;
            this.tbIngangsDatum.ScriptaVeld = false;
            this.tbIngangsDatum.Size = new System.Drawing.Size(100, 20);
            this.tbIngangsDatum.TabIndex = 6;
            this.tbIngangsDatum.TextOld = null;
            this.scriptaLabel3.AutoSize = true;
            this.scriptaLabel3.ContextHelpID = "scriptaLabel1";
            this.scriptaLabel3.Location = new System.Drawing.Point(14, 188);
            this.scriptaLabel3.Name = "scriptaLabel3";
            this.scriptaLabel3.ScriptaDatum = new System.DateTime(0L);
            this.scriptaLabel3.ScriptaTextDUT = null;
            this.scriptaLabel3.ScriptaTextENG = null;
            this.scriptaLabel3.ScriptaTextGER = null;
            this.scriptaLabel3.ScriptaToolTipENG = null;
            this.scriptaLabel3.ScriptaVeld = false;
            this.scriptaLabel3.Size = new System.Drawing.Size(74, 13);
            this.scriptaLabel3.TabIndex = 5;
            this.scriptaLabel3.Text = "Ingangsdatum";
            this.knAanmakenUurtarieven.ContextHelpID = "FrmBelvoBexBasis.knAanmakenUurtarieven";
            this.knAanmakenUurtarieven.Location = new System.Drawing.Point(136, 220);
            this.knAanmakenUurtarieven.Name = "knAanmakenUurtarieven";
            this.knAanmakenUurtarieven.pubBijbehorendeTextBox = null;
            this.knAanmakenUurtarieven.ScriptaTextENG = null;
            this.knAanmakenUurtarieven.ScriptaToolTipENG = null;
            this.knAanmakenUurtarieven.ScriptaVeld = false;
            this.knAanmakenUurtarieven.Size = new System.Drawing.Size(100, 23);
            this.knAanmakenUurtarieven.TabIndex = 7;
            this.knAanmakenUurtarieven.Text = "Aanmaken";
            this.ttScripta.SetToolTip(this.knAanmakenUurtarieven, "Aanmaken nieuwe (uur)tarieven");
            this.knAanmakenUurtarieven.UseVisualStyleBackColor = true;
            this.knAanmakenUurtarieven.Click += new System.EventHandler(knAanmakenUurtarieven_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(800, 450);
            base.Controls.Add(this.knAanmakenUurtarieven);
            base.Controls.Add(this.tbIngangsDatum);
            base.Controls.Add(this.scriptaLabel3);
            base.Controls.Add(this.tbNieuwJaarCijfer);
            base.Controls.Add(this.scriptaLabel2);
            base.Controls.Add(this.tbHuidigJaarCijfer);
            base.Controls.Add(this.scriptaLabel1);
            base.Controls.Add(this.tbToelichting);
            base.Name = "FrmBelvoBexUursoortTarievenProjectJaar";
            this.Text = "FrmBelvoBexUursoortTarievenProjectJaar";
            base.Load += new System.EventHandler(FrmBelvoBexUursoortTarievenProjectJaar_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
