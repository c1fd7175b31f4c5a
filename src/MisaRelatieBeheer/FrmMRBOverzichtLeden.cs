/*
 * Shows the member organisations of the entity in pubEntiteit, with the descriptions of their
 * member kind, sector and lab kind. Only Dordavan has members here: for any other value
 * VulDGVAsync empties the grid, tells the user that no members are kept and stops. For Dordavan it
 * joins the organisations with three lookup tables, binds the result and adds the display columns;
 * knScriptaNieuw is hidden, so the form only shows data.
 */
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Overzicht: de leden van entiteit pubEntiteit, de organisaties met hun lidsoort, sector en soort lab.
    /// Alleen Dordavan houdt zijn leden bij (OrgDordavan).
    /// </summary>
    public class FrmMRBOverzichtLeden : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Public, to be set before the list is filled; the comparison with Dordavan is exact and
        /// case-sensitive, and an empty value gets the no-members message.
        /// </summary>
        public string pubEntiteit = "";

        public FrmMRBOverzichtLeden()
        {
            pubGebruikDGVAsync = true;
            Name = "FrmMRBOverzichtLeden";
            tbFormulierNaam.Text = "Ledenlijst";
            knScriptaNieuw.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            // The title is set on every fill, so it follows the pubEntiteit value at that moment
            // rather than at construction.
            tbFormulierNaam.Text = "Ledenlijst " + pubEntiteit;
            dgvSelect.Columns.Clear();
            if (pubEntiteit != "Dordavan")
            {
                // Unbinding the grid keeps rows of an earlier fill from staying visible next to
                // the message; the return also skips base.VulDGVAsync.
                dgvSelect.DataSource = null;
                ScriptaMessageBoxNew.Show("Van " + pubEntiteit + " worden geen leden bijgehouden", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            string vv = Program.VestigingString;
            // Left joins keep an organisation whose lidsoort, sector or lab ID has no match; its
            // description cells stay empty. Only organisations with OrgDordavan set are listed,
            // and rbActief appends the active filter with and.
            string sqlLeden = "Select o.*, l.FenSoortLidOmschrijving, s.FenSectorOmschrijving, b.FenLaboratoriumOmschrijving from MA" + vv + "MRBOrganisaties o" +
                " left join MA" + vv + "MRBFenSoortLid l on l.FenSoortLidID = o.OrgFenSoortLidID" +
                " left join MA" + vv + "MRBFenSector s on s.FenSectorID = o.OrgFenSectorID" +
                " left join MA" + vv + "MRBFenLaboratorium b on b.FenLaboratoriumID = o.OrgFenLaboratoriumID" +
                " where o.OrgDordavan = true" + (rbActief.Checked ? " and o.OrgActief = true" : "") + " order by o.OrgNaam";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlLeden);
            dgvSelect.pubSQLDGV = sqlLeden;
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "OrgCode", "Code", "OrgCode", 10);
            Formulieren.AddTekstKolom(dgvSelect, "OrgNaam", "Naam", "OrgNaam", 40);
            Formulieren.AddTekstKolom(dgvSelect, "FenSoortLidOmschrijving", "Lidsoort", "FenSoortLidOmschrijving", 20);
            Formulieren.AddTekstKolom(dgvSelect, "FenSectorOmschrijving", "Sector", "FenSectorOmschrijving", 20);
            Formulieren.AddTekstKolom(dgvSelect, "FenLaboratoriumOmschrijving", "Soort lab", "FenLaboratoriumOmschrijving", 20);
            Formulieren.AddTekstKolom(dgvSelect, "OrgBezoekPostcode", "Postcode", "OrgBezoekPostcode", 8);
            Formulieren.AddTekstKolom(dgvSelect, "OrgEmailAlgemeen", "E-mail", "OrgEmailAlgemeen", 25);
            Formulieren.AddTekstKolom(dgvSelect, "OrgTelefoon1", "Telefoon", "OrgTelefoon1", 15);
            Formulieren.AddCheckBoxKolom(dgvSelect, "OrgActief", "Actief", "OrgActief", 5, "", true);
            await base.VulDGVAsync();
        }
    }
}
