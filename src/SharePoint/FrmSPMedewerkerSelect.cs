/*
 * Lists employees with their e-mail account and a comma-separated list of their active team types,
 * optionally limited to active employees. The button column opens the type editor for the chosen
 * employee in a tab. Types comes from a correlated subquery over SPMedewerkerTypes joined to
 * SPTypes, which counts only links and types that are both active.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// Medewerkers in relatie tot SharePoint: hun account (e-mail) en hun team types; Bewerk opent
    /// FrmMedewerkerTypes voor die medewerker.
    /// </summary>
    public class FrmSPMedewerkerSelect : FrmBelvoBexBasisSelect
    {
        public FrmSPMedewerkerSelect()
        {
            Name = "FrmSPMedewerkerSelect";
            tbFormulierNaam.Text = "SharePoint medewerkers";
            knScriptaNieuw.Visible = false;
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            string v = Program.VestigingString;
            // group_concat orders the codes by TypeVolgorde and then TypeCode; for example, A with
            // order 1 and B with order 2 give "A, B". An employee without any active link gets
            // NULL in Types.
            DataTable dtMedewerkers = await clMisaData.dtAlgemeenAsync("Select e.Emp_Nr, e.Ad_Name, e.EmpEmail, e.Actief, " +
                "(Select group_concat(t.TypeCode order by t.TypeVolgorde, t.TypeCode separator ', ') from MA" + v + "SPMedewerkerTypes m " +
                "join MA" + v + "SPTypes t on t.TypeID = m.MWTypeTypeID where m.MWTypeEmp_Nr = e.Emp_Nr and m.MWTypeActief = true and t.TypeActief = true) as Types " +
                "from MA" + v + "Employee e" + (rbActief.Checked ? " where e.Actief = true" : "") + " order by e.Emp_Nr");

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtMedewerkers;
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Code", "Emp_Nr", 8);
            Formulieren.AddTekstKolom(dgvSelect, "Ad_Name", "Naam", "Ad_Name", 25);
            Formulieren.AddTekstKolom(dgvSelect, "EmpEmail", "Account (e-mail)", "EmpEmail", 30);
            Formulieren.AddTekstKolom(dgvSelect, "Types", "Team types", "Types", 30);
            Formulieren.AddCheckBoxKolom(dgvSelect, "Actief", "Actief", "Actief", 5, "Alleen actieve medewerkers worden standaard getoond", true);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Types", 10, "Team types van deze medewerker");

            await base.VulDGVAsync();
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The base handler runs first. The editor opens only for a real cell in the knBewerk
            // column; header clicks have index -1 and are ignored.
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // This is set before the tab opens, so the list is filled again when this tab
                // becomes active and shows the changed types.
                pubVulDGVonActivated = true;
                // The editor receives the Emp_Nr of the clicked row as text.
                clMisaUtil.FormulierOpTabblad(new FrmMedewerkerTypes { pubEmp_Nr = dgvSelect.Rows[e.RowIndex].Cells["Emp_Nr"].Value.ToString() }, "MW Type");
            }
        }
    }
}
