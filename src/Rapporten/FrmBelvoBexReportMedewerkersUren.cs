/*
 * Totals the hours entered per employee, project and period for a year and a range of periods,
 * through HaalUren.
 */
using System.Data;
using System.Threading.Tasks;

namespace BelvoBex.Rapporten
{
    /// <summary>
    /// Ingevoerde uren van een medewerker per project per maand.
    /// </summary>
    public class FrmBelvoBexReportMedewerkersUren : FrmBelvoBexReportMedewerkersBasis
    {
        public FrmBelvoBexReportMedewerkersUren()
        {
            Name = "FrmBelvoBexReportMedewerkersUren";
            RapportTitel = "Ingevoerde uren";
        }

        protected override Task<DataTable> HaalGegevens(int PeriodeVan, int PeriodeTot, string Medewerker)
        {
            // Rows are grouped down to the period, so each employee, project and period gets one
            // row. @med = '' takes every employee, and rows with 0 hours are skipped.
            return HaalUren(@"Select UurMedewerker as Medewerker, UurProject as Project, UurPeriode as Maand, Sum(UurAantal) as Uren
                from MA" + Program.VestigingString + @"Uren
                where UurJaar = @jaar and UurPeriode >= @van and UurPeriode <= @tot and (@med = '' or UurMedewerker = @med) and UurAantal <> 0
                group by UurMedewerker, UurProject, UurPeriode order by UurMedewerker, UurProject, UurPeriode", PeriodeVan, PeriodeTot, Medewerker);
        }
    }
}
