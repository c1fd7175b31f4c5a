/*
 * Lists organisations in a grid and opens a maintenance form for a new or existing one.
 * VulDGVAsync queries the organisation table, limited to active rows when rbActief is checked,
 * binds the result and adds the display columns and a Bewerk button column. Nieuw and a click on
 * that button both go through Bewerk, which opens FrmMRBOrganisatieMaint with the chosen ID and
 * marks the list to be refilled.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Relatiebeheer: lijst van de organisaties (MA01MRBOrganisaties); Nieuw en Bewerk openen FrmMRBOrganisatieMaint.
    /// </summary>
    public class FrmMRBOrganisatieSelect : FrmBelvoBexBasisSelect
    {
        public FrmMRBOrganisatieSelect()
        {
            pubGebruikDGVAsync = true;
            Name = "FrmMRBOrganisatieSelect";
            tbFormulierNaam.Text = "Organisaties";
        }

        protected override async Task VulDGVAsync()
        {
            // With rbActief checked the query reads Select * from MA{vv}MRBOrganisaties where
            // OrgActief = true order by OrgNaam; unchecked, the where part is left out and
            // inactive organisations are listed too.
            string sqlOrganisaties = "Select * from MA" + Program.VestigingString + "MRBOrganisaties" + (rbActief.Checked ? " where OrgActief = true" : "") + " order by OrgNaam";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlOrganisaties, "", false);
            dgvSelect.pubSQLDGV = sqlOrganisaties;
            // Clearing before rebinding drops the columns added on the previous fill, so a refill
            // starts from the new table's columns.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "OrgCode", "Code", "OrgCode", 10);
            Formulieren.AddTekstKolom(dgvSelect, "OrgNaam", "Naam", "OrgNaam", 40);
            Formulieren.AddTekstKolom(dgvSelect, "OrgEmailAlgemeen", "E-mail", "OrgEmailAlgemeen", 25);
            Formulieren.AddTekstKolom(dgvSelect, "OrgTelefoon1", "Telefoon", "OrgTelefoon1", 15);
            Formulieren.AddCheckBoxKolom(dgvSelect, "OrgDordavan", "Dordavan", "OrgDordavan", 5, "Lid van Dordavan", true);
            Formulieren.AddCheckBoxKolom(dgvSelect, "OrgActief", "Actief", "OrgActief", 5, "", true);
            Formulieren.AddTekstKolom(dgvSelect, "OrgID", "Nummer", "OrgID", Program.ScriptaBreedte);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze organisatie");
            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            // A new organisation goes through the same form as the Bewerk button, with -1 as pubID
            // instead of an existing OrgID.
            Bewerk(-1);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Header clicks give index -1, so only a click on a data row's Bewerk button opens the
            // form.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The ID is read from the column named OrgID in VulDGVAsync; renaming that column
                // there breaks this lookup.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["OrgID"].Value));
            }
        }

        private void Bewerk(int OrgID)
        {
            FrmMRBOrganisatieMaint frm = new FrmMRBOrganisatieMaint();
            frm.pubID = OrgID;
            // The list is refilled when it is activated again, so the saved row shows up.
            pubVulDGVonActivated = true;
            frm.Show();
        }
    }
}
