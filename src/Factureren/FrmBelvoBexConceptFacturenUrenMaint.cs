/*
 * Edits one hour line and, after a successful save, summarizes that line's project again so the
 * concept invoice follows. Load fills the fields by hour number through
 * clBelvoBexUtil.LaadStamgegevens and remembers the date as loaded. Bewaar compares the saved date
 * with it, and when the month or year has changed, the month the line left is summarized too. The
 * moment of the last general summary is shown for reference only.
 */
using System;
using System.Threading.Tasks;
using ScriptaUtil;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Wijzigt één uurregel (pubUurNummer) vanuit de conceptfactuur. Na bewaren wordt het project over de maand
    /// van de regel opnieuw samengevat in administratie pubAdm_Code, zodat de wijziging in de conceptfactuur komt.
    /// Een zelf ingevuld tarief blijft alleen staan met "Tarief vast"; anders berekent het samenvatten het opnieuw.
    /// </summary>
    public class FrmBelvoBexConceptFacturenUrenMaint : FrmBelvoBexBasisMaint
    {
        public string pubAdm_Code = "";
        public int pubJaar = -1;
        public int pubUurNummer = -1;
        /// <summary>
        /// DateTime.MinValue means unknown and shows as an empty box.
        /// </summary>
        public DateTime pubDatumLaatsteAlgemeneSamenvatting = DateTime.MinValue;

        private readonly ScriptaTextBox tbUurNummer;
        private readonly ScriptaTextBox tbUurDatum;
        private readonly ScriptaTextBox tbUurProject;
        private readonly ScriptaTextBox tbLaatsteSamenvatting;
        /// <summary>
        /// The date of the line as loaded; it stays MinValue when the loaded text is not a date,
        /// which turns off the second summary in Bewaar.
        /// </summary>
        private DateTime DatumOrigineel = DateTime.MinValue;

        public FrmBelvoBexConceptFacturenUrenMaint()
        {
            Name = "FrmBelvoBexConceptFacturenUrenMaint";
            Text = "Uurregel";
            ClientSize = new System.Drawing.Size(620, 560);
            tbUurNummer = clFactuurVelden.Tekst(this, "tbUurNummer", "Nummer", 60, 80);
            tbUurNummer.ReadOnly = true;
            clFactuurVelden.Tekst(this, "tbUurMedewerker", "Medewerker", 90, 80).ReadOnly = true;
            tbUurProject = clFactuurVelden.Tekst(this, "tbUurProject", "Project", 120, 120);
            tbUurProject.ReadOnly = true;
            tbUurDatum = clFactuurVelden.Tekst(this, "tbUurDatum", "Datum", 150, 100);
            tbUurDatum.ScriptaDatumVeld = true;
            clFactuurVelden.Tekst(this, "tbUurPeriode", "Periode", 180, 40);
            clFactuurVelden.Tekst(this, "tbUurAantal", "Uren", 210, 80);
            clFactuurVelden.Tekst(this, "tbUurTarief", "Tarief", 240, 80);
            clFactuurVelden.Tekst(this, "tbUurKilometer", "Kilometers", 270, 80);
            clFactuurVelden.Tekst(this, "tbUurTariefKM", "Tarief KM", 300, 80);
            clFactuurVelden.Tekst(this, "tbUurOmschrijving", "Omschrijving", 330, 400, 80);
            clFactuurVelden.Vink(this, "cbUurNietFactureren", "Niet factureren", 420);
            clFactuurVelden.Vink(this, "cbUurRegelVerborgen", "Verborgen", 445);
            ScriptaCheckBox cbFixeerTarief = clFactuurVelden.Vink(this, "cbFixeerTarief", "Tarief vast", 470);
            ttScripta.SetToolTip(cbFixeerTarief, "Het tarief van deze regel niet opnieuw berekenen bij samenvatten");
            tbLaatsteSamenvatting = clFactuurVelden.Tekst(this, "tbLaatsteSamenvatting", "Laatste samenvatting", 500, 140);
            tbLaatsteSamenvatting.ReadOnly = true;
            Load += FrmBelvoBexConceptFacturenUrenMaint_Load;
        }

        private async void FrmBelvoBexConceptFacturenUrenMaint_Load(object sender, EventArgs e)
        {
            tbLaatsteSamenvatting.Text = pubDatumLaatsteAlgemeneSamenvatting == DateTime.MinValue ? "" : pubDatumLaatsteAlgemeneSamenvatting.ToString("g");
            pubKeyValueInt = pubUurNummer;
            // A false result means the line was not loaded; the form closes instead of showing
            // empty fields.
            if (!await clBelvoBexUtil.LaadStamgegevens(this, pubUurNummer, Program.Vestiging))
            {
                ScriptaMessageBoxNew.Show("Uurregel " + pubUurNummer + " niet gevonden");
                Close();
                return;
            }
            // This is read right after loading, so it holds the stored date and not the user's
            // later edits.
            DateTime.TryParse(tbUurDatum.Text, out DatumOrigineel);
        }

        protected override async Task Bewaar()
        {
            // An unparsable date stops the save before anything is written, because the months to
            // summarize come from it.
            if (!DateTime.TryParse(tbUurDatum.Text, out DateTime Datum))
            {
                ScriptaMessageBoxNew.Show("Geef een geldige datum in, bewaren afgebroken");
                return;
            }
            // Bewaren zet pubWijzigingenBewaren alleen terug als het gelukt is.
            pubWijzigingenBewaren = true;
            await clBelvoBexUtil.SaveStamgegevens(this);
            // A value that is still true means the save did not succeed; the form stays open and
            // nothing is summarized.
            if (pubWijzigingenBewaren)
            {
                return;
            }
            // After a successful save, the month of the new date is always summarized, using the
            // read-only project field from the loaded line.
            await clMisaUtil.SamenvattenUren(pubAdm_Code, Datum.Year, Datum.Month, tbUurProject.Text, false, false);
            // Example: a line moved from month 3 to month 4 of the same year summarizes month 4
            // above and month 3 here; a change of day within month 3 summarizes month 3 only once.
            if (DatumOrigineel != DateTime.MinValue && (DatumOrigineel.Month != Datum.Month || DatumOrigineel.Year != Datum.Year))
            {
                await clMisaUtil.SamenvattenUren(pubAdm_Code, DatumOrigineel.Year, DatumOrigineel.Month, tbUurProject.Text, false, false);
            }
            Close();
        }
    }
}
