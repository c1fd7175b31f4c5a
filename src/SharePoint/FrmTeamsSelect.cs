/*
 * Lists the tenant's teams from clTeams2022.GetAllTeams, with the active filter hidden. Nieuw
 * opens FrmNieuwTeam in a tab, and the Mappen button adds the standard folders to the clicked team
 * by its MailNickName.
 */
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex.SharePoint
{
    /// <summary>
    /// De bestaande teams van de tennant (clTeams2022.GetAllTeams); Nieuw opent FrmNieuwTeam, Mappen voegt
    /// de standaard mappen aan het team toe.
    /// </summary>
    public class FrmTeamsSelect : FrmBelvoBexBasisSelect
    {
        public FrmTeamsSelect()
        {
            Name = "FrmTeamsSelect";
            tbFormulierNaam.Text = "Teams";
            gbActief.Visible = false;
            pubGebruikDGVAsync = true;
        }

        protected override async Task VulDGVAsync()
        {
            DataTable dtTeams = await clTeams2022.GetAllTeams();

            dgvSelect.Columns.Clear();
            dgvSelect.AutoGenerateColumns = false;
            dgvSelect.DataSource = dtTeams;
            Formulieren.AddTekstKolom(dgvSelect, "NaamDisplay", "Naam", "NaamDisplay", 30);
            Formulieren.AddTekstKolom(dgvSelect, "TeamDescription", "Omschrijving", "TeamDescription", 40);
            Formulieren.AddTekstKolom(dgvSelect, "MailNickName", "Nickname", "MailNickName", 20);
            Formulieren.AddButtonKolom(dgvSelect, "knMappen", "Mappen", 10, "Voeg de standaard mappen aan dit team toe");
            Formulieren.AddTekstKolom(dgvSelect, "TeamID", "GroupId", "TeamID", Program.ScriptaBreedte);

            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            FrmNieuwTeam frmNieuwTeam = new FrmNieuwTeam();
            // The tab closes together with the form, and the list is filled again when this tab
            // becomes active, so a new team shows up.
            frmNieuwTeam.pubCloseTabPageOnClosing = true;
            pubVulDGVonActivated = true;
            clMisaUtil.FormulierOpTabblad(frmNieuwTeam, "Nieuw Team");
        }

        /// <summary>
        /// The override is async void so the folder call can be awaited; the base handler runs
        /// first.
        /// </summary>
        protected override async void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knMappen")
            {
                // This uses the nickname, the same key FrmNieuwTeam passes for its folders; the
                // grid is not filled again afterwards.
                await clTeams2022.AddStandaardMappen(dgvSelect.Rows[e.RowIndex].Cells["MailNickName"].Value.ToString());
            }
        }
    }
}
