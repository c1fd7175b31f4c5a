/*
 * Totals, per employee, the declarable (DBT) and non-declarable (NDT) hours for a year and a range
 * of periods. It also gives the DBT share as a percentage. HaalUren receives the SQL with its
 * @jaar, @van, @tot and @med parameters together with the period range and employee.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Declarabele (DBT, uursoort declarabel) en niet-declarabele tijd (NDT) per medewerker en het aandeel DBT.
    /// </summary>
    public class FrmBelvoBexReportMedewerkerDBTAnalyse : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkerDBTAnalyse()
        {
            Name = "FrmBelvoBexReportMedewerkerDBTAnalyse";
            RapportTitel = "Analyse DBT";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // Hours whose type has no Uursoorten row or a null flag count as NDT. PercentageDBT is
            // rounded to one decimal: 30 DBT of 40 hours gives 75.0. @med = '' selects every
            // employee, and rows with 0 hours are skipped.
            return HaalUren(@"Select Uren.UurMedewerker as Medewerker, Sum(if(ifnull(Uursoorten.UursoortDeclarabel, false), Uren.UurAantal, 0)) as DBT,
                Sum(if(ifnull(Uursoorten.UursoortDeclarabel, false), 0, Uren.UurAantal)) as NDT,
                Round(100 * Sum(if(ifnull(Uursoorten.UursoortDeclarabel, false), Uren.UurAantal, 0)) / Sum(Uren.UurAantal), 1) as PercentageDBT
                from MA" + Program.VestigingString + @"Uren as Uren left join MA" + Program.VestigingString + @"Uursoorten as Uursoorten on Uursoorten.UursoortNummer = Uren.UurSoort
                where Uren.UurJaar = @jaar and Uren.UurPeriode >= @van and Uren.UurPeriode <= @tot and (@med = '' or Uren.UurMedewerker = @med) and Uren.UurAantal <> 0
                group by Uren.UurMedewerker order by Uren.UurMedewerker", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
