/*
 * Totals invoiced hours and amounts per employee and project, for a year and a range of periods,
 * through HaalUren.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Gefactureerde uren en bedragen per medewerker per project.
    /// </summary>
    public class FrmBelvoBexReportMedewerkersGefactureerd : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkersGefactureerd()
        {
            Name = "FrmBelvoBexReportMedewerkersGefactureerd";
            RapportTitel = "Gefactureerde uren";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // Only rows with UurGefactureerd and a nonzero amount count. The amount is hours times
            // tariff: 3 hours at 80 gives 240. @med = '' takes every employee.
            return HaalUren(@"Select UurMedewerker as Medewerker, UurProject as Project, Sum(UurAantal) as Uren, Sum(UurAantal * UurTarief) as Bedrag
                from MA" + Program.VestigingString + @"Uren
                where UurJaar = @jaar and UurPeriode >= @van and UurPeriode <= @tot and (@med = '' or UurMedewerker = @med) and UurGefactureerd = true and UurAantal <> 0
                group by UurMedewerker, UurProject order by UurMedewerker, UurProject", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
