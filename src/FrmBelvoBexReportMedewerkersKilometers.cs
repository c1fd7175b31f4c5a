/*
 * Supplies the kilometre report. HaalGegevens passes a single query to the base's HaalUren, which
 * fills @jaar, @van, @tot and @med, and the base turns the returned rows into the report.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex
{
    /// <summary>
    /// Ingevoerde kilometers per medewerker.
    /// </summary>
    public class FrmBelvoBexReportMedewerkersKilometers : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkersKilometers()
        {
            Name = "FrmBelvoBexReportMedewerkersKilometers";
            RapportTitel = "Kilometers";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // With no employee chosen, @med = '' selects every employee; rows with zero kilometres
            // are left out.
            return HaalUren(@"Select UurMedewerker as Medewerker, UurDatum as Datum, UurProject as Project, UurKMOmschrijving as Omschrijving, UurKilometer as Kilometers
                from MA" + Program.VestigingString + @"Uren
                where UurJaar = @jaar and UurPeriode >= @van and UurPeriode <= @tot and (@med = '' or UurMedewerker = @med) and UurKilometer <> 0
                order by UurMedewerker, UurDatum", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
