/*
 * Edits one organisation record. Its fields are stacked on the FrmMRBBasisMaint layout in the
 * order of the Tekst, Veld and Keuze calls below. The three Dordavan pick lists are filled from
 * the branch's lookup tables, with only active entries. Saving first requires a name and then
 * leaves the save to the base form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Program = BelvoBex.Program;
using ScriptaUtil;

namespace MisaRelatieBeheer
{
    /// <summary>
    /// Onderhoud van één organisatie, met het lidmaatschap van Dordavan (lidsoort, sector, soort lab).
    /// </summary>
    public class FrmMRBOrganisatieMaint : FrmMRBBasisMaint
    {
        private ScriptaTextBox tbOrgNaam;

        public FrmMRBOrganisatieMaint()
        {
            Name = "FrmMRBOrganisatieMaint";
            Text = "Organisatie";
            // The branch string goes into the lookup table names, as MA + branch + MRBFenSoortLid.
            string vv = Program.VestigingString;
            Tekst("tbOrgCode", "Code", 100);
            tbOrgNaam = Tekst("tbOrgNaam", "Naam");
            Tekst("tbOrgRoepnaam", "Roepnaam");
            Tekst("tbOrgNaamFactuur", "Naam op factuur");
            Tekst("tbOrgBezoekStraat", "Straat");
            Tekst("tbOrgBezoekHuisnummer", "Huisnummer", 60);
            Tekst("tbOrgBezoekToevoeging", "Toevoeging", 60);
            Tekst("tbOrgBezoekPostcode", "Postcode", 80);
            Tekst("tbOrgEmailAlgemeen", "E-mail");
            Tekst("tbOrgTelefoon1", "Telefoon");
            Tekst("tbOrgTelefoon2", "Telefoon 2");
            Tekst("tbOrgFenDebAV", "Debiteur AccountView", 100);
            Veld(new ScriptaCheckBox() { Name = "cbOrgActief", Checked = true, AutoSize = true }, "Actief");
            Veld(new ScriptaCheckBox() { Name = "cbOrgDordavan", AutoSize = true }, "Lid Dordavan");
            // Each query returns the id first and the description second, as Keuze expects; the
            // base form adds an empty row with value 0 on load.
            Keuze("cbOrgFenSoortLidID", "Lidsoort", "Select FenSoortLidID, FenSoortLidOmschrijving from MA" + vv + "MRBFenSoortLid where FenSoortLidActief = true order by FenSoortLidOmschrijving");
            Keuze("cbOrgFenSectorID", "Sector", "Select FenSectorID, FenSectorOmschrijving from MA" + vv + "MRBFenSector where FenSectorActief = true order by FenSectorOmschrijving");
            Keuze("cbOrgFenLaboratoriumID", "Soort lab", "Select FenLaboratoriumID, FenLaboratoriumOmschrijving from MA" + vv + "MRBFenLaboratorium where FenLaboratoriumActief = true order by FenLaboratoriumOmschrijving");
            Veld(new ScriptaTextBox() { Name = "tbOrgAantekening", Width = 300, Height = 50, Multiline = true }, "Aantekening");
        }

        protected override async Task Bewaar()
        {
            // A name of only spaces counts as empty and stops the save with a message.
            if (!Verplicht(tbOrgNaam.Text.Trim() != "", "Geef nog een naam voor deze organisatie"))
            {
                return;
            }
            // The base form does the actual save.
            await base.Bewaar();
        }
    }
}
