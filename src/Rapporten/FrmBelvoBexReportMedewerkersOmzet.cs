/*
 * Totals, per employee, the hours, their turnover and the invoiced part of it, for a year and a
 * range of periods, through HaalUren.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Omzet van de uren (aantal maal tarief) en het gefactureerde deel daarvan per medewerker.
    /// </summary>
    public class FrmBelvoBexReportMedewerkersOmzet : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkersOmzet()
        {
            Name = "FrmBelvoBexReportMedewerkersOmzet";
            RapportTitel = "Analyse omzet";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // Turnover is hours times tariff; invoiced rows add the same product to Gefactureerd
            // and others add 0. 4 hours at 50 of which 2 invoiced gives Omzet 200 and Gefactureerd
            // 100.
            return HaalUren(@"Select UurMedewerker as Medewerker, Sum(UurAantal) as Uren, Sum(UurAantal * UurTarief) as Omzet, Sum(if(UurGefactureerd, UurAantal * UurTarief, 0)) as Gefactureerd
                from MA" + Program.VestigingString + @"Uren
                where UurJaar = @jaar and UurPeriode >= @van and UurPeriode <= @tot and (@med = '' or UurMedewerker = @med) and UurAantal <> 0
                group by UurMedewerker order by UurMedewerker", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
