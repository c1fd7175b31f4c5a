using System.Threading.Tasks;
using BelvoBex.DataLayer.LIContacten;
using MisaRelatieBeheer;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace LinkedIn
{
    /// <summary>
    /// Onderhoud van één LinkedIn-contact via de datalaag LIContacten (formuliervelden van FrmLIContactMaint);
    /// pubContactID -1 is een nieuw contact.
    /// </summary>
    public class FrmLIContactMaint : FrmMRBBasisMaint
    {
        public int pubContactID = -1;

        private LIContacten dlContact;
        private ScriptaTextBox tbContactAchternaam;

        public FrmLIContactMaint()
        {
            Name = "FrmLIContactMaint";
            Text = "Contact LinkedIn";
            Tekst("tbContactVoornaam", "Voornaam", 150);
            Tekst("tbContactVoorvoegsel", "Voorvoegsel", 80);
            tbContactAchternaam = Tekst("tbContactAchternaam", "Achternaam");
            Tekst("tbContactTitels", "Titels", 150);
            Tekst("tbContactGeslacht", "Geslacht", 80);
            Tekst("tbContactEmail", "E-mail");
            Keuze("cbContactOrgID", "Organisatie", "Select OrgID, OrgNaam from MA" + Program.VestigingString + "MRBOrganisaties where OrgActief = true order by OrgNaam");
            Veld(new ScriptaTextBox() { Name = "tbContactLinkedInGezocht", Width = 100, ScriptaDatumVeld = true }, "Gezocht op LinkedIn");
            Veld(new ScriptaTextBox() { Name = "tbContactLinkedInUitgenodigd", Width = 100, ScriptaDatumVeld = true }, "Uitgenodigd");
            Veld(new ScriptaTextBox() { Name = "tbContactLinkedInConnectie", Width = 100, ScriptaDatumVeld = true }, "Connectie");
            Veld(new ScriptaCheckBox() { Name = "cbContactActief", Checked = true, AutoSize = true }, "Actief");
        }

        protected override async Task LaadGegevens()
        {
            // The data layer reads the field list synchronously, so it is read in first.
            await Formulieren.dtFormulierVeldenAsync();
            dlContact = new LIContacten() { pubContactID = pubContactID, pubNewLIContacten = pubContactID < 1 };
            if (pubContactID > 0)
            {
                await dlContact.LaadDataToForm(this, pubContactID);
            }
        }

        protected override async Task Bewaar()
        {
            if (!Verplicht(tbContactAchternaam.Text.Trim() != "", "Geef nog een achternaam voor dit contact"))
            {
                return;
            }
            // Saved through the object loaded with the form, so a change saved elsewhere since then is refused.
            if (await dlContact.SaveDataFromForm(this))
            {
                Close();
            }
        }
    }
}
