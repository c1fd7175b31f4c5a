/*
 * Shows hour lines that a caller has already read, binding the table and SQL text it sets in
 * pubdtUurregels and pubsqlUurregels without querying anything itself.
 */
using System.Data;
using System.Threading.Tasks;
using ScriptaUtil;

namespace BelvoBex.Factureren
{
    /// <summary>
    /// Toont de uurregels die na de laatste algemene samenvatting zijn ingeboekt (en dus nog niet in de
    /// conceptfacturen zitten); Ververs leest ze opnieuw met dezelfde SQL.
    /// </summary>
    public class FrmBelvoBexUurregelsIngeboekt : FrmBelvoBexBasisSelect
    {
        /// <summary>
        /// Both must be set before the grid is filled; VulDGVAsync binds this table as it is.
        /// </summary>
        public DataTable pubdtUurregels = new DataTable();
        public string pubsqlUurregels = "";

        public FrmBelvoBexUurregelsIngeboekt()
        {
            Name = "FrmBelvoBexUurregelsIngeboekt";
            Text = "Uurregels ingeboekt na laatste samenvatting";
            tbFormulierNaam.Text = "Uurregels na samenvatting";
            pubGebruikDGVAsync = true;
            pubRefreshDGVDataTable = true;
            gbActief.Visible = false;
            knScriptaNieuw.Visible = false;
        }

        protected override async Task VulDGVAsync()
        {
            dgvSelect.pubSQLDGV = pubsqlUurregels;
            dgvSelect.Columns.Clear();
            // Columns are cleared first, so each refresh builds the same eight columns on the new
            // data.
            dgvSelect.DataSource = pubdtUurregels;
            Formulieren.AddTekstKolom(dgvSelect, "UurMedewerker", "Med", "UurMedewerker", 8);
            Formulieren.AddTekstKolom(dgvSelect, "UurDatum", "Datum", "UurDatum", 10, -1);
            Formulieren.AddTekstKolom(dgvSelect, "UurProject", "Project", "UurProject", 10);
            // Hours and kilometres share width 8, two decimals and right alignment, so they line
            // up.
            Formulieren.AddTekstKolom(dgvSelect, "UurAantal", "Uren", "UurAantal", 8, 2, "", "R");
            Formulieren.AddTekstKolom(dgvSelect, "UurKilometer", "KM", "UurKilometer", 8, 2, "", "R");
            Formulieren.AddTekstKolom(dgvSelect, "UurOmschrijving", "Omschrijving", "UurOmschrijving", 40);
            Formulieren.AddTekstKolom(dgvSelect, "UurGebruiker", "Gebruiker", "UurGebruiker", 8);
            Formulieren.AddTekstKolom(dgvSelect, "UurDatumInvoer", "Ingevoerd", "UurDatumInvoer", 15, -3, "Moment waarop de regel is ingeboekt");
            await VulKleurtjes();
        }
    }
}
