/*
 * Runs the hour summary for one administration and month and lists the log of earlier runs. The
 * administration box is created at load. A run takes its year from the selected administration's
 * Jaar column and its month from the period box. A successful run for all projects is followed by
 * clMisaUtil.DoorTeBelastenFacturen for the same month and year. After each run the log is
 * reloaded, newest first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using Edneeis.Controls;
using ScriptaUtil;
using BelvoBex.DataLayer;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Vat de uren van een periode samen voor de conceptfacturen (clMisaUtil.SamenvattenUren), voor alle projecten
    /// of alleen het project in Project. Na een samenvatting van alle projecten komen de nog door te belasten
    /// inkoopfacturen er als uren bij (clMisaUtil.DoorTeBelastenFacturen). De lijst toont het logboek van de
    /// samenvattingen (UrenSamenvattingen), de laatste bovenaan.
    /// </summary>
    public class FrmBelvoBexUrenSamenvatten : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Reassigned at load to the combo box that clMisaMCB.mcbAdministratiesCreate adds under
        /// the name mcbAdministraties; that is the box the click handler reads.
        /// </summary>
        private MultiColumnComboBox mcbAdministraties = new MultiColumnComboBox();
        private readonly ScriptaTextBox tbAdministratie;
        private readonly ScriptaTextBox tbPeriode;
        private readonly ScriptaTextBox tbProject;
        private readonly ScriptaButton knSamenvatten;

        public FrmBelvoBexUrenSamenvatten()
        {
            Name = "FrmBelvoBexUrenSamenvatten";
            Text = "Uren samenvatten";
            tbFormulierNaam.Text = "Samenvatten";
            pubGebruikDGVAsync = true;
            gbActief.Visible = false;
            knScriptaNieuw.Visible = false;
            tbAdministratie = new ScriptaTextBox { Name = "tbAdministratie", Location = new Point(12, 58), Width = 200 };
            Controls.Add(tbAdministratie);
            Controls.Add(new ScriptaLabel { Text = "Periode", Location = new Point(230, 61), AutoSize = true });
            // Defaults to last month's number; in January this is 12, while the year still comes
            // from the administration and not from today's date.
            tbPeriode = new ScriptaTextBox { Name = "tbPeriode", Location = new Point(290, 58), Width = 40, Text = DateTime.Today.AddMonths(-1).Month.ToString() };
            Controls.Add(tbPeriode);
            Controls.Add(new ScriptaLabel { Text = "Project", Location = new Point(345, 61), AutoSize = true });
            tbProject = new ScriptaTextBox { Name = "tbProject", Location = new Point(400, 58), Width = 120 };
            ttScripta.SetToolTip(tbProject, "Leeg: alle projecten samenvatten");
            Controls.Add(tbProject);
            knSamenvatten = new ScriptaButton { Name = "knSamenvatten", Text = "Samenvatten", Location = new Point(540, 56), Size = new Size(110, 28) };
            knSamenvatten.Click += KnSamenvatten_Click;
            Controls.Add(knSamenvatten);
            // Moved down to make room for the row of controls above it, placed at tops 56 to 58.
            dgvSelect.Top = 92;
            Load += FrmBelvoBexUrenSamenvatten_Load;
        }

        private async void FrmBelvoBexUrenSamenvatten_Load(object sender, EventArgs e)
        {
            // An empty result leaves the box without a selection, which the click handler refuses.
            string Administratie = await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratie, ttScripta, "mcbAdministraties", false, -1);
            mcbAdministraties = (MultiColumnComboBox)Controls["mcbAdministraties"];
            if (Administratie != "")
            {
                mcbAdministraties.SelectedValue = Administratie;
            }
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dt = await new UrenSamenvattingen().DataLayerDataTable();
            // ToTable copies the rows in view order, so the grid gets them sorted by descending
            // number, with the newest run first.
            dt.DefaultView.Sort = "UrenSamenvattingenNummer DESC";
            // This is a description of the source rather than an SQL statement.
            dgvSelect.pubSQLDGV = "UrenSamenvattingen.DataLayerDataTable()";
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt.DefaultView.ToTable();
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingAdministratie", "Administratie", "UrenSamenvattingAdministratie", 12);
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingPeriode", "Periode", "UrenSamenvattingPeriode", 6);
            Formulieren.AddTekstKolom(dgvSelect, "UrenProjectSelectie", "Project", "UrenProjectSelectie", 12, 0, "Leeg: alle projecten");
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingenStarttijd", "Start", "UrenSamenvattingenStarttijd", 15, -3);
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingDatum", "Gereed", "UrenSamenvattingDatum", 15, -3);
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingGebruiker", "Gebruiker", "UrenSamenvattingGebruiker", 10);
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingComputer", "Computer", "UrenSamenvattingComputer", 15);
            Formulieren.AddTekstKolom(dgvSelect, "UrenSamenvattingenNummer", "Nummer", "UrenSamenvattingenNummer", Program.ScriptaBreedte);
            await VulKleurtjes();
        }

        private async void KnSamenvatten_Click(object sender, EventArgs e)
        {
            if (mcbAdministraties.SelectedIndex == -1)
            {
                ScriptaMessageBoxNew.Show("Kies eerst een administratie");
                return;
            }
            // Only whole numbers from 1 to 12 pass; for example "0", "13" or "mrt" stop the run.
            if (!int.TryParse(tbPeriode.Text, out int Periode) || Periode < 1 || Periode > 12)
            {
                ScriptaMessageBoxNew.Show("Kies periode tussen 1 en 12, bewerking afgebroken");
                return;
            }
            int Jaar = Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar"));
            string Project = tbProject.Text.Trim();
            // The button is disabled and a wait cursor shown during the run, so it cannot be
            // started twice; finally restores both even when the summary throws.
            knSamenvatten.Enabled = false;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // A non-empty project limits the run to that project and skips the recharge step;
                // the recharge also requires a true result from the summary.
                if (await clMisaUtil.SamenvattenUren(mcbAdministraties.SelectedValue.ToString(), Jaar, Periode, Project, false) && Project == "")
                {
                    await clMisaUtil.DoorTeBelastenFacturen(Periode, Jaar);
                }
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                knSamenvatten.Enabled = true;
            }
            // This is reached after a false result too, so the log shows every finished run; an
            // exception from the run leaves the handler before this point.
            await VulDGVAsync();
        }
    }
}
