/*
 * Sums the hours booked per employee per hour type over a range of periods, for the employee
 * report that the base class builds. The left join keeps hours whose type number has no row in
 * Uursoorten, and ifnull then shows the hour's own UurSoortCode in place of the missing type code.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Ingevoerde uren per medewerker per uursoort (o.a. verlof).
    /// </summary>
    public class FrmBelvoBexReportMedewerkersVerlof : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkersVerlof()
        {
            Name = "FrmBelvoBexReportMedewerkersVerlof";
            RapportTitel = "Uursoort overzicht";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // The period bounds are inclusive (>= and <=). An empty Medewerker selects every
            // employee through (@med = '' or ...). Rows with zero hours are left out. Rows are
            // grouped on the type number, and sorted by employee and then by the shown type code.
            return HaalUren(@"Select Uren.UurMedewerker as Medewerker, ifnull(Uursoorten.UursoortCode, Uren.UurSoortCode) as Uursoort, Uursoorten.UursoortOmschrijving as Omschrijving, Sum(Uren.UurAantal) as Uren
                from MA" + Program.VestigingString + @"Uren as Uren left join MA" + Program.VestigingString + @"Uursoorten as Uursoorten on Uursoorten.UursoortNummer = Uren.UurSoort
                where Uren.UurJaar = @jaar and Uren.UurPeriode >= @van and Uren.UurPeriode <= @tot and (@med = '' or Uren.UurMedewerker = @med) and Uren.UurAantal <> 0
                group by Uren.UurMedewerker, Uren.UurSoort order by Uren.UurMedewerker, Uursoort", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
