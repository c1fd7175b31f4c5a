/*
 * Lists persons with their organisation name and lets a single person be created or edited.
 * FrmMRBPersonenSelect queries the person table joined to the organisations, binds the rows and
 * adds display columns and a Bewerk button. Nieuw and that button go through Bewerk, which opens
 * FrmMRBPersonenMaint with the person's ID or -1 and marks the list for refilling.
 * FrmMRBPersonenMaint builds its input fields in its constructor and refuses to save without a
 * last name.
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
    /// Relatiebeheer: lijst van de personen (MA01MRBPersonen) met hun organisatie; Nieuw en Bewerk openen FrmMRBPersonenMaint.
    /// </summary>
    public class FrmMRBPersonenSelect : FrmBelvoBexBasisSelect
    {
        public FrmMRBPersonenSelect()
        {
            pubGebruikDGVAsync = true;
            Name = "FrmMRBPersonenSelect";
            tbFormulierNaam.Text = "Personen";
        }

        protected override async Task VulDGVAsync()
        {
            // The left join keeps persons without an organisation or with an unknown PersOrgID,
            // showing an empty Organisatie cell. Sorting is by last name, then first name, so
            // equal last names are ordered by first name.
            string sqlPersonen = "Select p.*, o.OrgNaam from MA" + Program.VestigingString + "MRBPersonen p left join MA" + Program.VestigingString +
                "MRBOrganisaties o on o.OrgID = p.PersOrgID" + (rbActief.Checked ? " where p.PersActief = true" : "") + " order by p.PersAchternaam, p.PersVoornaam";
            DataTable dt = await clMisaData.dtAlgemeenAsync(sqlPersonen);
            dgvSelect.pubSQLDGV = sqlPersonen;
            // Removes the columns of the previous fill before the new table is bound and its
            // columns are added.
            dgvSelect.Columns.Clear();
            dgvSelect.DataSource = dt;
            Formulieren.AddTekstKolom(dgvSelect, "PersAchternaam", "Achternaam", "PersAchternaam", 25);
            Formulieren.AddTekstKolom(dgvSelect, "PersVoorvoegsel", "Voorvoegsel", "PersVoorvoegsel", 8);
            Formulieren.AddTekstKolom(dgvSelect, "PersVoornaam", "Voornaam", "PersVoornaam", 15);
            Formulieren.AddTekstKolom(dgvSelect, "OrgNaam", "Organisatie", "OrgNaam", 30);
            Formulieren.AddTekstKolom(dgvSelect, "PersFunctie", "Functie", "PersFunctie", 20);
            Formulieren.AddTekstKolom(dgvSelect, "PersEmail", "E-mail", "PersEmail", 25);
            Formulieren.AddTekstKolom(dgvSelect, "PersTelefoon", "Telefoon", "PersTelefoon", 15);
            Formulieren.AddCheckBoxKolom(dgvSelect, "PersActief", "Actief", "PersActief", 5, "", true);
            Formulieren.AddTekstKolom(dgvSelect, "PersID", "Nummer", "PersID", Program.ScriptaBreedte);
            Formulieren.AddButtonKolom(dgvSelect, "knBewerk", "Bewerk", 10, "Bewerk deze persoon");
            await base.VulDGVAsync();
        }

        protected override void Nieuw()
        {
            Bewerk(-1);
        }

        protected override void dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            base.dgvSelect_CellClick(sender, e);
            // Row or column index -1 means a header was clicked; only a Bewerk cell in a data row
            // opens the form.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgvSelect.Columns[e.ColumnIndex].Name == "knBewerk")
            {
                // The ID comes from the column named PersID in VulDGVAsync.
                Bewerk(Convert.ToInt32(dgvSelect.Rows[e.RowIndex].Cells["PersID"].Value));
            }
        }

        private void Bewerk(int PersID)
        {
            FrmMRBPersonenMaint frm = new FrmMRBPersonenMaint();
            frm.pubID = PersID;
            // The list is refilled when it is activated again, so the saved row shows up.
            pubVulDGVonActivated = true;
            frm.Show();
        }
    }

    /// <summary>
    /// Onderhoud van één persoon en zijn organisatie.
    /// </summary>
    public class FrmMRBPersonenMaint : FrmMRBBasisMaint
    {
        /// <summary>
        /// Kept as a field because Bewaar checks it; the other inputs are created and left to the
        /// base form.
        /// </summary>
        private ScriptaTextBox tbPersAchternaam;

        public FrmMRBPersonenMaint()
        {
            Name = "FrmMRBPersonenMaint";
            Text = "Persoon";
            Tekst("tbPersVoornaam", "Voornaam", 150);
            Tekst("tbPersVoorvoegsel", "Voorvoegsel", 80);
            tbPersAchternaam = Tekst("tbPersAchternaam", "Achternaam");
            // The choice offers active organisations only, ordered by name.
            Keuze("cbPersOrgID", "Organisatie", "Select OrgID, OrgNaam from MA" + Program.VestigingString + "MRBOrganisaties where OrgActief = true order by OrgNaam");
            Tekst("tbPersFunctie", "Functie");
            Tekst("tbPersEmail", "E-mail");
            Tekst("tbPersTelefoon", "Telefoon");
            // A new person starts as active.
            Veld(new ScriptaCheckBox() { Name = "cbPersActief", Checked = true, AutoSize = true }, "Actief");
            Veld(new ScriptaTextBox() { Name = "tbPersAantekening", Width = 300, Height = 50, Multiline = true }, "Aantekening");
        }

        protected override async Task Bewaar()
        {
            // Trim makes a last name of only spaces count as empty; Bewaar then returns before
            // base.Bewaar, so nothing is passed on for saving.
            if (!Verplicht(tbPersAchternaam.Text.Trim() != "", "Geef nog een achternaam voor deze persoon"))
            {
                return;
            }
            await base.Bewaar();
        }
    }
}
