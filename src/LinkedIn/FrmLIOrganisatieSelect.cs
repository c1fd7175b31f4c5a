/*
 * Lists all LinkedIn contacts read through LIContacten, with each contact's organisation name
 * filled in by matching ContactOrgID against the organisations of the branch in memory. Each fill
 * checks the LIORGUPD permission, which decides whether the New button and the Edit column appear,
 * and Bewerk checks it again. New and Edit open FrmLIContactMaint without waiting for it and mark
 * the list for a refill when this form is activated again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex;
using BelvoBex.DataLayer.LIContacten;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace LinkedIn
{
    /// <summary>
    /// LinkedIn: de contacten op LinkedIn per organisatie (datalaag LIContacten). Met LIORGUPD worden contacten
    /// toegevoegd en bewerkt (FrmLIContactMaint), met alleen LIORGSEE is de lijst alleen in te zien.
    /// </summary>
    public class FrmLIOrganisatieSelect : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Set on every fill, so Bewerk does nothing before the first fill has run.
        /// </summary>
        private bool Wijzigen;

        public FrmLIOrganisatieSelect()
        {
            pubGebruikDGVAsync = true;
            Name = "FrmLIOrganisatieSelect";
            tbFormulierNaam.Text = "Organisaties LinkedIn";
        }

        protected override async Task VulDGVAsync()
        {
            Wijzigen = await clBevoegdheden.BevoegdheidGebruiker("LIORGUPD", Program.Gebruiker);
            knScriptaNieuw.Visible = Wijzigen;

            DataTable dtContacten = await new LIContacten().DataLayerDataTable();
            Dictionary<int, string> Organisaties = new Dictionary<int, string>();
            // All organisations are read, active or not, so a contact of an inactive organisation
            // still shows its name.
            foreach (DataRow dr in (await clMisaData.dtAlgemeenAsync("Select OrgID, OrgNaam from MA" + Program.VestigingString + "MRBOrganisaties")).Rows)
            {
                Organisaties[Convert.ToInt32(dr["OrgID"])] = dr["OrgNaam"].ToString();
            }
            dtContacten.Columns.Add("OrgNaam", typeof(string));
            foreach (DataRow dr in dtContacten.Rows)
            {
                string OrgNaam;
                // A contact whose organisation id isn't in the dictionary gets an empty name.
                dr["OrgNaam"] = Organisaties.TryGetValue(Formulieren.ScriptaConvertToInt32(dr["ContactOrgID"]), out OrgNaam) ? OrgNaam : "";
            }

            dgvSelect.Columns.Clear();
            // With Active chosen, only active contacts are shown, sorted by organisation name and
            // then last name.
            dgvSelect.DataSource = new DataView(dtContacten, rbActief.Checked ? "ContactActief = true" : "", "OrgNaam, ContactAchternaam", DataViewRowState.CurrentRows);
            Formulieren.AddTekstKolom(dgvSelect, "OrgNaam", "Organisatie", "OrgNaam", 30);
            Formulieren.AddTekstKolom(dgvSelect, "ContactVoornaam", "Voornaam", "ContactVoornaam", 15);
            Formulieren.AddTekstKolom(dgvSelect, "ContactVoorvoegsel", "Voorvoegsel", "ContactVoorvoegsel", 8);
            Formulieren.AddTekstKolom(dgvSelect, "ContactAchternaam", "Achternaam", "ContactAchternaam", 25);
            Formulieren.AddTekstKolom(dgvSelect, "ContactEmail", "E-mail", "ContactEmail", 25);
            Formulieren.AddTekstKolom(dgvSelect, "ContactLinkedInGezocht", "Gezocht", "ContactLinkedInGezocht", 10, -1);
            Formulieren.AddTekstKolom(dgvSelect, "ContactLinkedInUitgenodigd", "Uitgenodigd", "ContactLinkedInUitgenodigd", 10, -1);
            Formulieren.AddTekstKolom(dgvSelect, "ContactLinkedInConnectie", "Connectie", "ContactLinkedInConnectie", 10, -1);
            Formulieren.AddCheckBoxKolom(dgvSelect, "ContactActief", "Actief", "ContactActief", 5, "", true);
            Formulieren.AddTekstKolom(dgvSelect, "ContactID", "Nummer", "ContactID", Program.ScriptaBreedte);
            // Without the permission there is no Edit column, so the list can only be viewed.
            if (Wijzigen)
            {
                Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk dit contact");
            }
            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            Bewerk(-1);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The ID is read from the ContactID column, which is added on every fill.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["ContactID"].Value));
            }
        }

        private void Bewerk(int ContactID)
        {
            // Checked again here because Nieuw also calls this method.
            if (!Wijzigen)
            {
                return;
            }
            FrmLIContactMaint frm = new FrmLIContactMaint();
            frm.pubContactID = ContactID;
            // The list is refilled when it is activated again, so the saved contact shows up.
            pubVulDGVonActivated = true;
            frm.Show();
        }
    }
}
