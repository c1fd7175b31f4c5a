/*
 * Lists the projects of one administration whose code starts with the selection text, and produces
 * calculation reports or one collective invoice for the listed projects over a month range. The
 * constructor adds the input fields and buttons, and the Load handler decides whether the invoice
 * button is shown. VulDGVAsync creates the administration combo box on the first fill and then
 * refills the grid from the projects table. Each action first calls LeesPeriode. It then passes
 * the selected administration code, the combo's Jaar column, the grid and the months to clMisaUtil
 * or to the per-project form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Nacalculatie van projecten: de projecten van een administratie (code begint met de selectie)
    /// met per project de nacalculatie (FastReport); Nacalculatie maakt de PDF-rapporten van alle
    /// getoonde projecten over de periode, Verzamelfactuur (alleen met pubVerzamelfactuur) maakt er
    /// één conceptfactuur van.
    /// </summary>
    public class FrmBelvoBexCalcVer : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Set by the caller after construction, which is why its effect is applied in the Load
        /// handler rather than in the constructor.
        /// </summary>
        public bool pubVerzamelfactuur;

        private ScriptaTextBox tbAdministratie;
        private ScriptaTextBox tbPeriodeVan;
        private ScriptaTextBox tbPeriodeTot;
        private ScriptaTextBox tbProjectSelect;
        private Edneeis.Controls.MultiColumnComboBox mcbAdministraties;

        public FrmBelvoBexCalcVer()
        {
            Name = "FrmBelvoBexCalcVer";
            tbFormulierNaam.Text = "Nacalculatie projecten";
            pubGebruikDGVAsync = true;
            knScriptaNieuw.Visible = false;
            gbActief.Visible = false;
            // Previous month as text, wrapping January to 12; in March this gives "2". Both period
            // fields get it, so the default range is that single month.
            string Vorige = (DateTime.Today.Month == 1 ? 12 : DateTime.Today.Month - 1).ToString();
            tbAdministratie = Rapporten.FrmBelvoBexRptHandmatig.RapportVeld(this, "tbAdministratie", "Administratie", 12, 130, Program.Adm_Code);
            tbPeriodeVan = Rapporten.FrmBelvoBexRptHandmatig.RapportVeld(this, "tbPeriodeVan", "Periode van", 250, 40, Vorige);
            tbPeriodeTot = Rapporten.FrmBelvoBexRptHandmatig.RapportVeld(this, "tbPeriodeTot", "tm", 300, 40, Vorige);
            tbProjectSelect = Rapporten.FrmBelvoBexRptHandmatig.RapportVeld(this, "tbProjectSelect", "Projecten (begint met)", 350, 130, "");
            // The button names are used again by the Controls[...] lookups for the tooltips and in
            // the Load handler, so they must stay in step.
            Rapporten.FrmBelvoBexRptHandmatig.RapportKnop(this, "knNacalculatie", "Nacalculatie", 500, knNacalculatie_Click);
            Rapporten.FrmBelvoBexRptHandmatig.RapportKnop(this, "knVerzamelfactuur", "Verzamelfactuur", 610, knVerzamelfactuur_Click);
            ttScripta.SetToolTip(Controls["knNacalculatie"], "Maak de nacalculatierapporten (PDF) van de getoonde projecten over de periode");
            ttScripta.SetToolTip(Controls["knVerzamelfactuur"], "Maak één conceptfactuur van de getoonde projecten over de periode");
            dgvSelect.Top = 100;
            Load += new EventHandler(FrmBelvoBexCalcVer_Load);
        }

        private void FrmBelvoBexCalcVer_Load(object sender, EventArgs e)
        {
            // Runs at Load because an object initializer or later assignment of pubVerzamelfactuur
            // happens only after the constructor has finished.
            Controls["knVerzamelfactuur"].Visible = pubVerzamelfactuur;
            if (pubVerzamelfactuur)
            {
                tbFormulierNaam.Text = "Verzamelfacturen";
            }
        }

        protected override async Task VulDGVAsync()
        {
            // The combo box is created only on the first fill, so its event handlers are attached
            // only once and later refreshes do not stack them.
            if (mcbAdministraties == null)
            {
                await clMisaMCB.mcbAdministratiesCreate(this, tbAdministratie, ttScripta);
                // Found by name, so this relies on mcbAdministratiesCreate naming the control
                // "mcbAdministraties".
                mcbAdministraties = (Edneeis.Controls.MultiColumnComboBox)Controls["mcbAdministraties"];
                // Changing the administration or leaving the project field calls VerversAsync,
                // which makes the grid follow both filters without a separate button.
                mcbAdministraties.SelectedIndexChanged += async (s, e) => await VerversAsync();
                tbProjectSelect.Leave += async (s, e) => await VerversAsync();
            }
            // With no administration selected the query filters on an empty administration code.
            string AdmCode = mcbAdministraties.SelectedIndex > -1 ? mcbAdministraties.SelectedValue.ToString().Trim() : "";

            // The selection becomes a LIKE prefix: "P12" gives "P12%", and an empty field gives
            // "%", which matches every project of the administration. Proj_Code is read twice, and
            // the UurProject alias is the column that the click handlers read.
            DataTable dtProjecten = await ScriptaMySql.dtParameterAsync("Select Proj_Code as UurProject, Proj_Code, Proj_Desc, Emp_Nr, NietInVerzamel from MA" + Program.VestigingString +
                "Projects where Adm_Code = @adm and Proj_Code like @selectie order by Proj_Code", true,
                new MySqlParameter("@adm", AdmCode), new MySqlParameter("@selectie", tbProjectSelect.Text.Trim() + "%"));

            // With AutoGenerateColumns off, only the columns added below appear; clearing first
            // rebuilds them on every refresh.
            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtProjecten;
            Formulieren.AddTekstKolom(dgvSelect, "UurProject", "Project", "UurProject", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Proj_Code", "Proj_Code", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 30, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Projectleider", "Emp_Nr", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "NietInVerzamel", "Niet in verzamel", "NietInVerzamel", 5, "Niet in verzamelfactuur", true);
            // DgvSelect_CellContentClick reacts only to this column name, knRapport.
            Formulieren.AddButtonKolom(dgvSelect, "knRapport", "Rapport", 10, "Nacalculatie van dit project (uren, kilometers, inkoop) over de periode");

            await base.VulDGVAsync();
        }

        /// <summary>
        /// Periode van en tm als maandnummers; false (met melding) als die niet kloppen.
        /// </summary>
        private bool LeesPeriode(out int PeriodeVan, out int PeriodeTot)
        {
            // Needed because the || short-circuits: when the first TryParse fails, the second
            // never runs, and PeriodeTot must still be assigned as an out parameter.
            PeriodeTot = 0;
            // Because PeriodeTot must be at least PeriodeVan and at most 12, PeriodeVan is also at
            // most 12. So 3 to 5 passes, while 5 to 3, 0 to 4 and 1 to 13 are rejected.
            if (!int.TryParse(tbPeriodeVan.Text, out PeriodeVan) || !int.TryParse(tbPeriodeTot.Text, out PeriodeTot) || PeriodeVan < 1 || PeriodeTot > 12 || PeriodeTot < PeriodeVan)
            {
                ScriptaMessageBoxNew.Show("Geef een periode van en tm tussen 1 en 12", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return false;
            }
            // This check also makes Rows[0] in knVerzamelfactuur_Click safe to read.
            if (dgvSelect.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Geen projecten in de selectie", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return false;
            }
            return true;
        }

        private async void knNacalculatie_Click(object sender, EventArgs e)
        {
            int PeriodeVan, PeriodeTot;
            if (!LeesPeriode(out PeriodeVan, out PeriodeTot))
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The Jaar column of the selected administration row is converted to int, while the
            // months go as text.
            await clMisaUtil.NacalculatieProjecten(mcbAdministraties.SelectedValue.ToString().Trim(), Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")), dgvSelect,
                PeriodeVan.ToString(), PeriodeTot.ToString(), tbProjectSelect.Text.Trim());
            Cursor = Cursors.Default;
        }

        private void knVerzamelfactuur_Click(object sender, EventArgs e)
        {
            int PeriodeVan, PeriodeTot;
            if (!LeesPeriode(out PeriodeVan, out PeriodeTot))
            {
                return;
            }
            // The debtor of the first project in the list receives the collective invoice.
            clMisaUtil.VerzamelFactuur("", tbProjectSelect.Text.Trim(), PeriodeVan.ToString(), PeriodeTot.ToString(), dgvSelect.Rows[0].Cells["UurProject"].Value.ToString(),
                mcbAdministraties.GetSelectedColumn("Jaar").ToString(), mcbAdministraties.SelectedValue.ToString().Trim(), Convert.ToInt32(mcbAdministraties.GetSelectedColumn("Jaar")), dgvSelect);
        }

        protected override async void DgvSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int PeriodeVan, PeriodeTot;
            // RowIndex -1 is the header row. LeesPeriode is tested last, so its messages appear
            // only for real clicks on the Rapport button.
            if (e.RowIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knRapport" || !LeesPeriode(out PeriodeVan, out PeriodeTot))
            {
                return;
            }
            FrmBelvoBexNacalculatieProject frmNacalculatie = new FrmBelvoBexNacalculatieProject();
            // Only the clicked project goes into the list, so the form reports on that single
            // project.
            frmNacalculatie.pubProjectCode.Add(dgvSelect.Rows[e.RowIndex].Cells["UurProject"].Value.ToString());
            frmNacalculatie.pubPeriodeVan = PeriodeVan;
            frmNacalculatie.pubPeriodeTM = PeriodeTot;
            // A message appears only when printing fails and the form collected error texts; a
            // failure without texts stays silent.
            if (!await frmNacalculatie.pubAfdrukkenNacalculatie() && frmNacalculatie.pubErrorMessages.Count > 0)
            {
                ScriptaMessageBoxNew.Show(string.Join("\r\n", frmNacalculatie.pubErrorMessages), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
            }
            // The form is used only for printing and is never shown, so it is disposed here.
            frmNacalculatie.Dispose();
        }
    }
}
