/*
 * Shows the invoice notes history in a grid. VulDGVAsync builds a SQL select from the Actief radio
 * button, the Gezien check box and the user's permission, loads it through ScriptaMySql, binds the
 * result and then adds the display columns. Clicking the Bewerk button in a row opens the
 * maintenance form for that note's ID as a modal dialog and refills the grid afterwards. After
 * each fill, the scroll position in pubFirstDisplayScrollingRowIndex is restored when it still
 * fits the row count.
 */
using System;
using Edneeis.Controls.MultiColumnCombo;
using System.Data;
using System.Windows.Forms;
using ScriptaUtil;
using System.Threading.Tasks;

namespace BelvoBex.Factureren
{
    public partial class FrmBelvoBexFactuurAantekeningen : FrmBelvoBexBasisSelect
    {
        public FrmBelvoBexFactuurAantekeningen()
        {
            InitializeComponent();

            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();
            string sqlTabel = "Select * from MA" + ScriptaUtil.Program.VestigingString + "FactuurAantekeningHistorie as FactuurAantekeningHistorie";
            // Tracks whether a where clause has started, so each later filter is joined with and
            // instead of a second where. For example, with Actief on, Gezien off and no
            // permission, the query becomes where FactuurAantekeningActief = true and
            // FactuurAantekeningGezien = false and FactuurAantekeningProjectLeider = 'name'.
            bool WhereString = false;
            if (rbActief.Checked)
            {
                sqlTabel = sqlTabel + " where FactuurAantekeningActief = true ";
                WhereString = true;
            }

            // Handled (seen) notes are left out unless Gezien is ticked.
            if (!cbGezien.Checked)
            {
                sqlTabel = sqlTabel + (WhereString ? " and " : " where ") + " FactuurAantekeningGezien = false ";
                WhereString = true;
            }

            // Users without the permission checked here see only notes whose project leader equals
            // their own user name; with the permission no user filter is added.
            if (!await clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker))
            {
                sqlTabel = sqlTabel + (WhereString ? " and " : " where ");
                WhereString = true;
                // Backslashes and single quotes are doubled so the name stays inside the quoted
                // SQL literal; a null user becomes an empty string and then matches only notes
                // with an empty project leader.
                string gebruiker = (Program.Gebruiker ?? "").Replace("\\", "\\\\").Replace("'", "''");
                sqlTabel = sqlTabel + " FactuurAantekeningProjectLeider = '" + gebruiker + "'";
            }

            // Notes are grouped by project leader, and within each group the highest ID comes
            // first.
            sqlTabel = sqlTabel + " order by FactuurAantekeningProjectLeider, FactuurAantekeningID DESC";

            DataTable dtSelect = await ScriptaMySql.dtAlgemeenAsync(sqlTabel, "", "Terug");

            dgvSelect.pubSQLDGV = sqlTabel;   // DGV weergeven

            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dtSelect;
            tbScriptaAantal.Text = dtSelect.Rows.Count.ToString();
            tbScriptaAantal.Visible = true;
            lblScriptaAantal.Visible = true;

            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningProjectLeider", "ProjectLeider", "FactuurAantekeningProjectLeider", 5, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningProjectNummer", "ProjectNummer", "FactuurAantekeningProjectNummer", 10, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningPeriode", "Periode", "FactuurAantekeningPeriode", 5, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningAantekening", "Aantekening", "FactuurAantekeningAantekening", 30, 0, "", "L", false, true);
            Formulieren.AddCheckBoxKolom(dgvSelect, "FactuurAantekeningGezien", "Gezien", "FactuurAantekeningGezien", 5, "FactuurAantekeningGezien", false);
            // The Actief column is added only when inactive notes can be listed too; under the
            // Actief filter every row would show true.
            if (!rbActief.Checked)
            {
                Formulieren.AddCheckBoxKolom(dgvSelect, "FactuurAantekeningActief", "Actief", "FactuurAantekeningActief", 5, "FactuurAantekeningActief", false);
            }
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", ScriptaUtil.Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze ");
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningID", "ID", "FactuurAantekeningID", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLastChangeDate", "LastChangeDate", "FactuurAantekeningLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLogAantekening", "LogAantekening", "FactuurAantekeningLogAantekening", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLogComputer", "LogComputer", "FactuurAantekeningLogComputer", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLogDatum", "LogDatum", "FactuurAantekeningLogDatum", ScriptaUtil.Program.ScriptaBreedte, -1, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLogGebruiker", "LogGebruiker", "FactuurAantekeningLogGebruiker", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true);
            Formulieren.AddTekstKolom(dgvSelect, "FactuurAantekeningLogProgramVersion", "LogProgramVersion", "FactuurAantekeningLogProgramVersion", ScriptaUtil.Program.ScriptaBreedte, 0, "", "L", false, true);

            // FirstDisplayScrollingRowIndex terug alleen als die erin zit
            if (pubFirstDisplayScrollingRowIndex > -1 && pubFirstDisplayScrollingRowIndex < dgvSelect.Rows.Count)
            {
                dgvSelect.FirstDisplayedScrollingRowIndex = pubFirstDisplayScrollingRowIndex;
            }
            await base.VulDGVAsync();

            // maak ze allemaal false voordat je weggaat
            pubVulDGVonActivated = false;
            pubVerversDGVonActivated = false;
            pubRefreshDGVDataTable = false;
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row or the row header carry index -1 and are ignored
            // before the base handler runs.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            base.dgvSelect_CellClick(sender, e);
            if (dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                frmBelvoBexFactuurAantekeningMaint frmAantekening = new frmBelvoBexFactuurAantekeningMaint();
                // The note's key comes from the FactuurAantekeningID cell of the clicked row and
                // is handed to the maintenance form.
                frmAantekening.pubKeyValueInt = Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["FactuurAantekeningID"].Value);
                frmAantekening.ShowDialog();
                // ShowDialog blocks until the maintenance form closes, so this reload shows any
                // change made there.
                await VulDGVAsync();
            }
        }
    }
}
