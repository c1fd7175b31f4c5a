/*
 * Lists one administration's projects with their year, product group code and project type code.
 * It filters by the active choice and, when ZonderProductGroep is set, to projects without a
 * group. The administration pick list is made on the first fill, starts on the program's
 * administration and refills the grid on each committed change. Nieuw and Bewerk open the project
 * modally and refill the list when the dialog closes, saved or not.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using MySql.Data.MySqlClient;
using ScriptaUtil;

namespace BelvoBex
{
    /// <summary>
    /// List of the projects of one administration (chosen at the top); Nieuw and Bewerk open the
    /// project in FrmBelvoBexProjectMaint.
    /// </summary>
    public class FrmBelvoBexProjectSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// True lists only projects without a product group (Beheer > Projecten - Productgroep).
        /// </summary>
        protected bool ZonderProductGroep;

        protected MultiColumnComboBox mcbAdministraties;

        public FrmBelvoBexProjectSelect()
        {
            Name = "FrmBelvoBexProjectSelect";
            Text = "Projecten";
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            // The null check makes the list and its change handler exist once, however often the
            // grid is refilled.
            if (mcbAdministraties == null)
            {
                // The pick list takes the place of the form name box; its default administration
                // becomes the program's Adm_Code.
                await clMisaMCB.mcbAdministratiesCreate(this, tbFormulierNaam, ttScripta, "mcbAdministraties", true, -1);
                mcbAdministraties = (MultiColumnComboBox)Controls["mcbAdministraties"];
                mcbAdministraties.SelectedValue = Program.Adm_Code;
                mcbAdministraties.SelectionChangeCommitted += async (s, e) => await VulDGVAsync();
            }

            // Left joins keep projects whose administration, group or type is missing, with null
            // in the joined columns. The project type table has no VestigingString in its name.
            string sql = "Select Projects.*, Administraties.Jaar, ProductGroep.ProductGroepCode, ProjectTypes.ProjectTypeCode from MA" + Program.VestigingString + "Projects as Projects" +
                " left join MA" + Program.VestigingString + "Administraties as Administraties on Administraties.AdminCode = Projects.Adm_Code" +
                " left join MA" + Program.VestigingString + "ProductGroep as ProductGroep on ProductGroep.ProductGroepNummer = Projects.ProductGroepNummer" +
                " left join MAccProjectTypes as ProjectTypes on ProjectTypes.ProjectTypeNummer = Projects.ProjectTypeNummer" +
                " where Projects.Adm_Code = @adm";
            if (rbActief.Checked)
            {
                sql += " and not Projects.ProjectNonActief";
            }
            if (ZonderProductGroep)
            {
                // ifnull makes null and 0 both count as no group.
                sql += " and ifnull(Projects.ProductGroepNummer, 0) = 0";
            }
            sql += " order by Projects.Proj_Code";

            // No selection sends an empty administration code.
            DataTable dt = await ScriptaMySql.dtParameterAsync(sql, true, new MySqlParameter("@adm", Convert.ToString(mcbAdministraties.SelectedValue ?? "")));
            // Columns are cleared so each refill sets them up once.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;

            Formulieren.AddTekstKolom(dgvSelect, "Proj_Code", "Project", "Proj_Code", 12, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Desc", "Omschrijving", "Proj_Desc", 40, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Emp_Nr", "Projectleider", "Emp_Nr", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Sub_Nr", "Debiteur", "Sub_Nr", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ProjectTypeCode", "Type", "ProjectTypeCode", 8, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "ProductGroepCode", "Productgroep", "ProductGroepCode", 10, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Adm_Code", "Administratie", "Adm_Code", 12, 0, "", "L", true, true, false, false, "");
            Formulieren.AddTekstKolom(dgvSelect, "Jaar", "Jaar", "Jaar", 5, 0, "", "L", true, true, false, false, "");
            Formulieren.AddCheckBoxKolom(dgvSelect, "ProjectNonActief", "Niet actief", "ProjectNonActief", 6, "Afgesloten projecten worden niet naar het nieuwe jaar gekopieerd", true);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit project");
            // Bewerk reads the project number from this column by its name.
            Formulieren.AddTekstKolom(dgvSelect, "Proj_Nummer", "Nummer", "Proj_Nummer", Program.ScriptaBreedte, 0, "", "L", true, true, false, false, "");

            await VulKleurtjes();
        }

        protected override async void Nieuw()
        {
            // -1 opens the maintenance form empty for a new project.
            await OpenProject(-1);
        }

        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The base handler runs first for every click; Bewerk is then handled only for data
            // cells of the button column.
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvSelect.Columns[e.ColumnIndex].Name != "knBewerk")
            {
                return;
            }
            await OpenProject(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["Proj_Nummer"].Value));
        }

        /// <summary>
        /// ShowDialog blocks until the form closes; the grid is then refilled whether or not
        /// anything was saved.
        /// </summary>
        private async Task OpenProject(int ProjNummer)
        {
            FrmBelvoBexProjectMaint frmProject = new FrmBelvoBexProjectMaint();
            frmProject.pubProject = ProjNummer;
            frmProject.ShowDialog();
            await VulDGVAsync();
        }
    }
}
