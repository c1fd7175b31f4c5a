/*
 * Edits one project row through form fields. The constructor stacks text boxes and check boxes
 * with clProjectVelden, each call moving y down, and sizes the form to the last y. Load builds the
 * employee, project type and product group pick lists over their text boxes. It loads the project
 * for a number above 0, or fills in the current administration, and then selects each list's value
 * from its text box. Bewaar requires code, description and administration, refuses a code already
 * used by another project in the same administration, copies the pick list values back into the
 * text boxes and saves the form.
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
    /// Maintenance of one project (MA{vv}Projects) through its form fields. Opened modally from the
    /// project lists and from the concept-invoice list.
    /// </summary>
    public class FrmBelvoBexProjectMaint : FrmBelvoBexBasisMaint
    {
        /// <summary>
        /// Proj_Nummer of the project; 0 or less opens an empty form for a new project.
        /// </summary>
        public int pubProject = -1;

        private ScriptaTextBox tbProjectNummer, tbProjCode, tbProjDesc, tbAdmCode, tbSubNr, tbEmpNr, tbProjectTypeNummer, tbProductGroepNummer;
        /// <summary>
        /// Set in Load from the controls the create calls add; null until Load has run that far.
        /// </summary>
        private MultiColumnComboBox mcbEmployee, mcbProjectTypes, mcbProductGroep;

        public FrmBelvoBexProjectMaint()
        {
            Name = "FrmBelvoBexProjectMaint";
            Text = "Project";
            int y = 60;
            tbProjectNummer = clProjectVelden.Tekst(this, "tbProjectNummer", "Nummer", ref y, 80);
            tbProjectNummer.ReadOnly = true;
            tbProjCode = clProjectVelden.Tekst(this, "tbProjCode", "Projectcode", ref y, 150);
            tbProjDesc = clProjectVelden.Tekst(this, "tbProjDesc", "Omschrijving", ref y, 400);
            tbAdmCode = clProjectVelden.Tekst(this, "tbAdmCode", "Administratie", ref y, 150);
            tbSubNr = clProjectVelden.Tekst(this, "tbSubNr", "Debiteur", ref y, 150);
            tbEmpNr = clProjectVelden.Tekst(this, "tbEmpNr", "Projectleider", ref y, 250);
            tbProjectTypeNummer = clProjectVelden.Tekst(this, "tbProjectTypeNummer", "Projecttype", ref y, 250);
            tbProductGroepNummer = clProjectVelden.Tekst(this, "tbProductGroepNummer", "Productgroep", ref y, 250);
            // The check boxes are not kept in fields; only their names identify them on the form.
            clProjectVelden.Vink(this, "cbProjectNonActief", "Niet actief (afgesloten)", ref y);
            clProjectVelden.Vink(this, "cbNietInVerzamel", "Niet in verzamelfactuur", ref y);
            clProjectVelden.Vink(this, "cbKMsNietFactureren", "Kilometers niet factureren", ref y);
            clProjectVelden.Tekst(this, "tbFactuurTekst", "Factuurtekst", ref y, 400, 60);
            clProjectVelden.Tekst(this, "tbProjectAantekening", "Aantekening", ref y, 400, 60);
            clProjectVelden.Tekst(this, "tbHandmatigFacturerenOpmerking", "Opmerking handmatig factureren", ref y, 400, 40);
            // Twenty pixels of margin under the last field.
            ClientSize = new System.Drawing.Size(640, y + 20);
            Load += FrmBelvoBexProjectMaint_Load;
        }

        private async void FrmBelvoBexProjectMaint_Load(object sender, EventArgs e)
        {
            await clMisaMCB.mcbEmployeeCreate(this, tbEmpNr, ttScripta);
            await clMisaMCB.mcbProjectTypesCreate(this, tbProjectTypeNummer, ttScripta);
            await clMisaMCB.mcbProductGroepCreate(this, tbProductGroepNummer, ttScripta);
            mcbEmployee = (MultiColumnComboBox)Controls["mcbEmployee"];
            mcbProjectTypes = (MultiColumnComboBox)Controls["mcbProjectTypes"];
            mcbProductGroep = (MultiColumnComboBox)Controls["mcbProductGroep"];

            // A number of 0 and any negative number both open an empty form.
            if (pubProject > 0)
            {
                await clBelvoBexUtil.LaadStamgegevens(this, pubProject);
            }
            else
            {
                // A new project belongs to the administration in use.
                tbAdmCode.Text = Program.Adm_Code;
            }
            // Runs after the load, so each list shows the value that was just put in its text box.
            mcbEmployee.SelectedValue = tbEmpNr.Text;
            mcbProjectTypes.SelectedValue = tbProjectTypeNummer.Text;
            mcbProductGroep.SelectedValue = tbProductGroepNummer.Text;
        }

        protected override async Task Bewaar()
        {
            // Whitespace counts as empty; one message covers all three fields.
            if (tbProjCode.Text.Trim() == "" || tbProjDesc.Text.Trim() == "" || tbAdmCode.Text.Trim() == "")
            {
                ScriptaMessageBoxNew.Show("Vul projectcode, omschrijving en administratie in, bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }

            // A project code occurs once per administration; the same code in another year's
            // administration is the same project carried over.
            DataTable dtDubbel = await ScriptaMySql.dtParameterAsync("Select Proj_Nummer from MA" + Program.VestigingString + "Projects where Proj_Code = @code and Adm_Code = @adm and Proj_Nummer <> @nummer", true,
                new MySqlParameter("@code", tbProjCode.Text.Trim()), new MySqlParameter("@adm", tbAdmCode.Text.Trim()), new MySqlParameter("@nummer", pubProject));
            // Editing project 12 without changing its code finds nothing, since Proj_Nummer <> 12
            // leaves its own row out. A new project sends -1, so every row with that code and
            // administration counts.
            if (dtDubbel.Rows.Count > 0)
            {
                ScriptaMessageBoxNew.Show("Project " + tbProjCode.Text.Trim() + " bestaat al in administratie " + tbAdmCode.Text.Trim() + ", bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Name);
                return;
            }

            // The pick lists stand in for their hidden text boxes, which the form fields save.
            tbEmpNr.Text = Convert.ToString(mcbEmployee?.SelectedValue ?? "");
            // A missing list or no selection gives "", so the field is cleared rather than left at
            // its old value.
            tbProjectTypeNummer.Text = Convert.ToString(mcbProjectTypes?.SelectedValue ?? "");
            tbProductGroepNummer.Text = Convert.ToString(mcbProductGroep?.SelectedValue ?? "");

            await clBelvoBexUtil.SaveStamgegevens(this);
            Close();
        }
    }
}
