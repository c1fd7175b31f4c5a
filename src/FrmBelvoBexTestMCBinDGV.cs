/*
 * Shows a two-row test grid whose Medewerker column is edited through the employee multi-column
 * combo box. Load creates the combo, hides it and subscribes to its selection changes. CellEnter
 * moves the combo over a Medewerker cell when that cell becomes current and hides it for other
 * columns. bezigMetPlaatsen is true while CellEnter positions the combo and sets its value, so
 * SelectedIndexChanged ignores that change and only writes a user's pick to the current cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Edneeis.Controls;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// Testformulier voor een MCB (Multi Column ComboBox) in een DGV: de kolom Medewerker kiest zijn waarde uit de
    /// medewerkers-MCB die over de cel verschijnt zodra die de huidige cel wordt.
    /// </summary>
    public class FrmBelvoBexTestMCBinDGV : FrmBelvoBexBasis
    {
        private DataGridView dgvTest;
        private ScriptaTextBox tbMedewerker;
        private MultiColumnComboBox mcbEmployee;
        /// <summary>
        /// Set only for the duration of the positioning in dgvTest_CellEnter.
        /// </summary>
        private bool bezigMetPlaatsen;

        public FrmBelvoBexTestMCBinDGV()
        {
            Name = "FrmBelvoBexTestMCBinDGV";
            Text = "Test MCB in DGV";
            ClientSize = new Size(600, 300);
            tbMedewerker = new ScriptaTextBox() { Name = "tbMedewerker", Location = new Point(12, 12), Width = 150 };
            Controls.Add(tbMedewerker);
            DataTable dt = new DataTable();
            dt.Columns.Add("Medewerker");
            dt.Columns.Add("Omschrijving");
            dt.Rows.Add("", "Regel 1");
            dt.Rows.Add("", "Regel 2");
            dgvTest = new DataGridView() { Name = "dgvTest", Location = new Point(12, 40), Size = new Size(576, 248), AllowUserToAddRows = false, DataSource = dt };
            dgvTest.CellEnter += new DataGridViewCellEventHandler(dgvTest_CellEnter);
            Controls.Add(dgvTest);
            Load += new EventHandler(FrmBelvoBexTestMCBinDGV_Load);
        }

        private async void FrmBelvoBexTestMCBinDGV_Load(object sender, EventArgs e)
        {
            await clMisaMCB.mcbEmployeeCreate(this, tbMedewerker, ttScripta);
            // The combo is found by its control name after creation. Until Load has finished, the
            // field is null and CellEnter returns without doing anything.
            mcbEmployee = (MultiColumnComboBox)Controls["mcbEmployee"];
            mcbEmployee.Visible = false;
            mcbEmployee.SelectedIndexChanged += new EventHandler(mcbEmployee_SelectedIndexChanged);
        }

        private void dgvTest_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering any other column hides the combo, so it never stays over a cell it does not
            // belong to.
            if (mcbEmployee == null || dgvTest.Columns[e.ColumnIndex].Name != "Medewerker")
            {
                if (mcbEmployee != null)
                {
                    mcbEmployee.Visible = false;
                }
                return;
            }
            // Over de cel leggen en de huidige waarde kiezen, zonder dat dat als keuze telt.
            bezigMetPlaatsen = true;
            Rectangle Cel = dgvTest.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // The cell rectangle is relative to the grid, so the grid's Left and Top are added to
            // get form coordinates.
            mcbEmployee.Location = new Point(dgvTest.Left + Cel.Left, dgvTest.Top + Cel.Top);
            // The combo is never narrower than 150 pixels, even over a narrow cell.
            mcbEmployee.Width = Math.Max(Cel.Width, 150);
            mcbEmployee.SelectedValue = dgvTest.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            mcbEmployee.Visible = true;
            mcbEmployee.BringToFront();
            bezigMetPlaatsen = false;
        }

        private void mcbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection with no match (index below 0) is ignored, so the cell is not cleared.
            if (bezigMetPlaatsen || dgvTest.CurrentCell == null || mcbEmployee.SelectedIndex < 0)
            {
                return;
            }
            dgvTest.CurrentCell.Value = mcbEmployee.SelectedValue;
        }
    }
}
