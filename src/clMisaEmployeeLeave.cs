/*
 * Sums the leave hours booked by one employee in one year and keeps the result in static fields,
 * querying again only when the employee number or year differs from the last call.
 */
using ScriptaUtil;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace BelvoBex
{
    public static class clMisaEmployeeLeave
    {
        static DataTable dtEmployeeLeaveHours = new DataTable();
        static string dtEmployeeLeaveHoursEmp_Nr = "";
        static int dtEmployeeLeaveHoursYear = -1;

        public static async Task<double> EmployeeLeaveBooked(string Emp_Nr, int LeaveYear)
        {
            // get info from dt
            if (dtEmployeeLeaveHoursEmp_Nr != Emp_Nr || dtEmployeeLeaveHoursYear != LeaveYear)
            {
                // Adds up UurAantal of all hour rows in LeaveYear whose hour type has
                // UursoortVerlofuur set; the cache key is updated only after the query returns.
                dtEmployeeLeaveHours = await clMisaData.dtAlgemeenAsync("Select sum(" +
                    "UurAantal) as UurAantalTotaal" +
                    " from MA" + Program.VestigingString + "Uren as Uren " +
                    " inner join " +
                    " MA" + Program.VestigingString + "Uursoorten as Uursoorten " +
                    " on Uren.UurSoort = Uursoorten.UursoortNummer" +
                    " where Year(UurDatum) = " + LeaveYear.ToString() + " and UurMedewerker = '" + clMisaMCB.SqlWaarde(Emp_Nr) + "' and UursoortVerlofuur = true", "");

                dtEmployeeLeaveHoursEmp_Nr = Emp_Nr;
                dtEmployeeLeaveHoursYear = LeaveYear;
            }
            if (dtEmployeeLeaveHours.Rows.Count > 0)
            {
                try
                {
                    return System.Convert.ToDouble(dtEmployeeLeaveHours.Rows[0]["UurAantalTotaal"]);
                }
                catch
                {
                    return 0;
                }
                

            }
            else { return 0; }

        }

        public static async Task<double> EmployeeLeaveRemaining(string Emp_Nr, int LeaveYear)
        {
            // Refreshes the cached total for this employee and year through EmployeeLeaveBooked.
            await EmployeeLeaveBooked(Emp_Nr, LeaveYear);
            return 0; 
        }




    }
}
