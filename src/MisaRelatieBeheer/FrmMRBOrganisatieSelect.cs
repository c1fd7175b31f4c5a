using System.Data;
using System.Threading.Tasks;
using BelvoBex;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Relatiebeheer: lijst van de organisaties (MA01MRBOrganisaties).
    /// </summary>
    public class FrmMRBOrganisatieSelect : FrmBelvoBexBasisSelect
    {
        public FrmMRBOrganisatieSelect()
        {
            pubGebruikDGVAsync = true;
            tbFormulierNaam.Text = "Organisaties";
        }

        protected override async Task VulDGVAsync()
        {
            string sqlOrganisaties = "Select * from MA" + Program.VestigingString + "MRBOrganisaties order by OrgNaam";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlOrganisaties, "", false);
            dgvSelect.pubSQLDGV = sqlOrganisaties;
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "OrgCode", "Code", "OrgCode", 10);
            Formulieren.AddTekstKolom(dgvSelect, "OrgNaam", "Naam", "OrgNaam", 40);
            Formulieren.AddTekstKolom(dgvSelect, "OrgEmailAlgemeen", "E-mail", "OrgEmailAlgemeen", 25);
            Formulieren.AddTekstKolom(dgvSelect, "OrgTelefoon1", "Telefoon", "OrgTelefoon1", 15);
            Formulieren.AddTekstKolom(dgvSelect, "OrgID", "Nummer", "OrgID", Program.ScriptaBreedte);
            await VulKleurtjes();
        }
    }
}
