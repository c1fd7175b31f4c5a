/*
 * Selection list of transport modes. VulDGVAsync queries the branch's Vervoer table, all rows or
 * only active ones, ordered by code. It binds the result to the grid and then adds the display
 * columns before calling the base fill. Both Nieuw and the Bewerk button open
 * FrmBelvoBexVervoerMaint as a child of the same MDI parent and set pubVulDGVonActivated before
 * showing it. A row whose VervoerNummer is 0 cannot be opened for editing.
 */
using System;
using ScriptaUtil;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace BelvoBex
{
    public partial class FrmBelvoBexVervoerSelect : FrmBelvoBexBasisSelect
    {
        #region constructors

        public FrmBelvoBexVervoerSelect()
        {
            InitializeComponent();

            pubGebruikDGVAsync = true;

            this.Name = "FrmBelvoBexVervoerSelect";
            tbFormulierNaam.Text = "Vervoerswijzen";
        }
        #endregion 


        protected override void Nieuw()
        {
            // pubVervoerNummer stays at -1 here, so the maintenance form loads nothing and starts
            // as a new record.
            FrmBelvoBexVervoerMaint Frm = new FrmBelvoBexVervoerMaint();
            Frm.MdiParent = this.MdiParent;

            pubVulDGVonActivated = true;
            Frm.Show();
        }

        protected override async Task VulDGVAsync()
        {
            dgvSelect.Columns.Clear();

            string zSql = $"Select * from MA{Program.VestigingString}Vervoer ";

            // With rbActief unchecked no filter is added and inactive modes are listed too.
            if (rbActief.Checked)
            {
                zSql += "where VervoerActief = true";
            }

            // The leading space is needed because the where clause ends without one: "…Vervoer
            // where VervoerActief = true order by VervoerCode".
            zSql += " order by VervoerCode";

            DataTable dt = await ScriptaMySql.dtAlgemeenAsync(zSql, "", "Terug", false);

            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;

            // Columns are added after DataSource is set, each naming a column of the query result
            // as its data property.
            Formulieren.AddTekstKolom(dgvSelect, "VervoerCode", "VervoerCode", "VervoerCode", 10, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "VervoerNummer", "VervoerNummer", "VervoerNummer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "LogAantekening", "LogAantekening", "LogAantekening", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            Formulieren.AddCheckBoxKolom(dgvSelect, "VervoerActief", "VervoerActief", "VervoerActief", 5, "VervoerActief", false);
            Formulieren.AddTekstKolom(dgvSelect, "VervoerComputer", "VervoerComputer", "VervoerComputer", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "VervoerDatum", "VervoerDatum", "VervoerDatum", Program.ScriptaBreedte, -1, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "VervoerGebruiker", "VervoerGebruiker", "VervoerGebruiker", Program.ScriptaBreedte, 0, "", "L", false, true, false, false);
            Formulieren.AddTekstKolom(dgvSelect, "VervoerOmschrijving", "VervoerOmschrijving", "VervoerOmschrijving", 30, 0, "", "L", false, true, false, false);
            Formulieren.AddButtonKolom(dgvSelect, "knOpties", "Opties", Program.ScriptaBreedte, "Er zijn nog geen opties gedefinieerd");
            Formulieren.AddCheckBoxKolom(dgvSelect, "cbVervoerDefault", "Standaard", "VervoerDefault", 5, "Standaard vervoerswijze bij nieuwe kilometerrecords", false);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze vervoerswijze");

            await base.VulDGVAsync();
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header cell give an index of -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            string zKolomNaam = dgvSelect.Columns[e.ColumnIndex].Name;
            int zRij = -1;

            zRij = e.RowIndex;

            if (zKolomNaam == "knBewerk")
            {
                FrmBelvoBexVervoerMaint Frm = new FrmBelvoBexVervoerMaint();
                Frm.MdiParent = this.MdiParent;
                // The number comes from the clicked row's VervoerNummer cell, not from the visible
                // code column.
                Frm.pubVervoerNummer = Convert.ToInt32(dgvSelect.Rows[zRij].Cells["VervoerNummer"].Value);
                // Number 0 is refused: the message is shown, and the created form is never shown.
                if (Frm.pubVervoerNummer == 0)
                {
                    ScriptaMessageBoxNew.Show("Deze vervoerwijze mag niet gewijzigd worden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    return;
                }

                // Set only on the path that actually opens the editor, just before Show.
                pubVulDGVonActivated = true;

                Frm.Show();
            }
        }
    }
}
