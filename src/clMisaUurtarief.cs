/*
 * Works out an employee's hourly rate for a date by trying more and more general rate rules kept
 * in cached in-memory tables. VindTariefUur first fills the static tables through VulTabellen,
 * which queries the database only for tables that are still empty. It then calls the private
 * lookups in a fixed order: project, hour type, product group, advice type and finally the
 * employee's general rate. Each lookup filters the rate table with a DataTable.Select expression.
 * That filter keeps only rows whose start date is on or before the requested date and whose end
 * date is on or after it. A lookup returns the first row's rate, or 0 to hand the search to the
 * next step, and every step's outcome is added as a text line to VerslagBerekeningUurtarief.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;

namespace BelvoBex
{
    public static class clMisaUurtarief
    {
        /// <summary>
        /// Rate rows with the computed columns EindDatum, ProjectLengte and Project added by
        /// VulTabellen; like the other static tables it is shared by all callers and stays cached
        /// between calls.
        /// </summary>
        public static DataTable pubdtUurTarieven = new DataTable();
        /// <summary>
        /// Links each UursoortNummer to its UurSoortProductGroepNummer, read in step 3a.
        /// </summary>
        public static DataTable pubdtUurSoorten = new DataTable();
        /// <summary>
        /// Links each ProductGroepNummer to its AdviesSoortNummer, read in step 3b.
        /// </summary>
        public static DataTable pubdtProductGroepen = new DataTable();
        public static DataTable pubdtAdviesSoorten = new DataTable();
        public static bool pubMededelingUurtariefAfsluitenGegeven = false;

        /// <summary>
        /// Replaced by a new list at the start of every VindTariefUur call, so it only holds the
        /// lines of the most recent calculation.
        /// </summary>
        public static List<string> VerslagBerekeningUurtarief = new List<string>();
        /// <summary>
        /// Step 1: first looks for an exact match of UursoortProject on ProjectCode, then for a
        /// stored UursoortProject used as a LIKE pattern. For example, a stored 'P12*' matches
        /// ProjectCode 'P1234'. Returns 0 when neither filter matches.
        /// </summary>
        private static double VindUurTariefOpProject(string UursoortTariefEmployee, DateTime UursoortTariefDatum, string ProjectCode)
        {
            string sqlDatum = ScriptaMySql.MaakMySqlDatum(UursoortTariefDatum);
            // Single quotes are doubled so a value containing an apostrophe stays inside its
            // string literal in the filter expression.
            string sqlKolom = "UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >=  " + sqlDatum + " and UursoortProject = '" + ProjectCode.Replace("'", "''") + "'";
            DataRow[] arrUurTariefRow = pubdtUurTarieven.Select(sqlKolom);
            DataTable dtUurSoortTariefProject = new DataTable();
            // GetUpperBound(0) is -1 for an empty array, and CopyToDataTable throws on an empty
            // row sequence, so the copy only happens when something matched.
            if (arrUurTariefRow.GetUpperBound(0) > -1)
            {
                dtUurSoortTariefProject = arrUurTariefRow.CopyToDataTable();
            }
            if (dtUurSoortTariefProject.Rows.Count > 0)
            {
                // Select is called without a sort here, and VulTabellen loads the table ordered by
                // UursoortTariefStartDatum descending; the first matching row is the one used.
                return Convert.ToDouble(dtUurSoortTariefProject.Rows[0]["UursoortTarief"]);
            }

            // The operands are reversed compared with the first filter: the request's ProjectCode
            // is the text and the stored UursoortProject is the pattern.
            sqlKolom = "UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >=  " + sqlDatum + " and '" + ProjectCode.Replace("'", "''") + "' like UursoortProject ";
            arrUurTariefRow = pubdtUurTarieven.Select(sqlKolom);

            if (arrUurTariefRow.GetUpperBound(0) == -1)
            {
                return 0;
            }
            return Convert.ToDouble(arrUurTariefRow[0]["UursoortTarief"]);
        }
        /// <summary>
        /// Only shows a fixed message box; EerstTonen is not read.
        /// </summary>
        public static void RapportUurtarief(bool EerstTonen = true)
        {
            MessageBox.Show("Uurtarief");
            return;

        }

        /// <summary>
        /// Returns 0 when no step finds a rate. UursoortTariefEmployee and ProjectCode must not be
        /// null, because the lookups call Replace on them.
        /// </summary>
        public static async Task<double> VindTariefUur(string UursoortTariefEmployee, DateTime UursoortTariefDatum, int UursoortNummer, string ProjectCode)
        {
            // Must finish before any lookup, since every lookup reads the static tables.
            await VulTabellen();
            // Reset here so lines from an earlier calculation are not mixed in.
            VerslagBerekeningUurtarief = new List<string>();
            VerslagBerekeningUurtarief.Add("Berekening uurtarief " + UursoortTariefEmployee + " voor project " + ProjectCode + " op " + UursoortTariefDatum.ToShortDateString());
            double dblUurTariefGevonden = 0;

            //Stappen
            //Stap 1 project
            dblUurTariefGevonden = VindUurTariefOpProject(UursoortTariefEmployee, UursoortTariefDatum, ProjectCode);
            VerslagBerekeningUurtarief.Add("Stap 1: zoek tarief op project");
            if (dblUurTariefGevonden > 0)
            {
                VerslagBerekeningUurtarief.Add("Tarief " + dblUurTariefGevonden.ToString("n2") + " gevonden op combinatie medewerker/project");
            }
            else
            {
                VerslagBerekeningUurtarief.Add("Geen specifiek tarief voor combinatie medewerker/project gevonden");
            }


            //Stap 2 uursoort
            if (dblUurTariefGevonden == 0)
            {
                dblUurTariefGevonden = VindUurTariefOpUurSoort(UursoortTariefEmployee, UursoortTariefDatum, UursoortNummer);
                if (dblUurTariefGevonden > 0)
                {
                    VerslagBerekeningUurtarief.Add("Tarief " + dblUurTariefGevonden.ToString("n2") + " gevonden op combinatie medewerker/uursoort");
                }
                else
                {
                    VerslagBerekeningUurtarief.Add("Geen specifiek tarief voor combinatie medewerker/uursoort (" + UursoortNummer.ToString() + ") gevonden");
                }
            }

            //Stap 3a Productgroep
            int intProductGroepNummerGevonden = -1;
            if (dblUurTariefGevonden == 0)
            {
                // Looks up the product group of the hour type, which step 3a needs for its rate
                // lookup.
                DataRow[] arrProductGroepNummers = pubdtUurSoorten.Select("UursoortNummer = " + UursoortNummer.ToString());
                if (arrProductGroepNummers.GetUpperBound(0) > -1)
                {
                    intProductGroepNummerGevonden = Convert.ToInt32(arrProductGroepNummers[0]["UurSoortProductGroepNummer"]);
                    dblUurTariefGevonden = VindUurTariefOpProductGroep(UursoortTariefEmployee, UursoortTariefDatum, UursoortNummer, intProductGroepNummerGevonden);
                    if (dblUurTariefGevonden > 0)
                    {
                        VerslagBerekeningUurtarief.Add("Tarief " + dblUurTariefGevonden.ToString("n2") + " gevonden op combinatie medewerker/productgroep");
                    }
                    else
                    {
                        VerslagBerekeningUurtarief.Add("Geen specifiek tarief voor combinatie medewerker/productgroep (" + intProductGroepNummerGevonden.ToString() + ") gevonden");
                    }
                }
                else
                {
                    VerslagBerekeningUurtarief.Add("Niet gezocht op uurtarief productgroep");
                }
            }
            //Stap 3b AdviesSoort
            if (dblUurTariefGevonden == 0 && intProductGroepNummerGevonden > -1)
            {
                string strSqlZoeken = "ProductGroepNummer = " + intProductGroepNummerGevonden.ToString();
                DataRow[] arrProductgroepRow = pubdtProductGroepen.Select(strSqlZoeken);
                if (arrProductgroepRow.GetUpperBound(0) > -1)
                {
                    int intAdviesSoort = Convert.ToInt32(arrProductgroepRow[0]["AdviesSoortNummer"]);
                    dblUurTariefGevonden = VindUurTariefOpAdviesSoort(UursoortTariefEmployee, UursoortTariefDatum, UursoortNummer, intProductGroepNummerGevonden, intAdviesSoort);
                    if (dblUurTariefGevonden > 0)
                    {
                        VerslagBerekeningUurtarief.Add("Tarief " + dblUurTariefGevonden.ToString("n2") + " gevonden op combinatie medewerker/adviessoort");
                    }
                    else
                    {
                        VerslagBerekeningUurtarief.Add("Geen specifiek tarief voor combinatie medewerker/adviessoort gevonden");
                    }
                }
                else
                {
                    VerslagBerekeningUurtarief.Add("Niet gezocht op adviessoort omdat geen productgroep gevonden");
                }
            }
            //Stap 4 Gebruik het standaard uurtarief
            if (dblUurTariefGevonden == 0)
            {
                dblUurTariefGevonden = VindUurTariefOpEmployee(UursoortTariefEmployee, UursoortTariefDatum);
                if (dblUurTariefGevonden > 0)
                {
                    VerslagBerekeningUurtarief.Add("Tarief " + dblUurTariefGevonden.ToString("n2") + " gevonden op medewerker");
                }
                else
                {
                    VerslagBerekeningUurtarief.Add("Geen specifiek tarief voor medewerker " + UursoortTariefEmployee + " op " + UursoortTariefDatum.ToString() + " gevonden");
                }
            }

            return dblUurTariefGevonden;
        }
        /// <summary>
        /// Loads the four tables only when needed. The rate table is reloaded when it has no
        /// columns or no rows. The other three are reloaded only when they have no columns, so an
        /// empty result for them stays cached.
        /// </summary>
        private static async Task VulTabellen()
        {
            if (pubdtUurTarieven.Columns.Count == 0 || pubdtUurTarieven.Rows.Count == 0)
            {
                // Open-ended rates get EindDatum 2099-12-31 so they pass the EindDatum >= test. A
                // null UursoortProject becomes '' in Project, and ProjectLengte holds its length
                // for the project-free filters. The table name is built from
                // Program.VestigingString.
                pubdtUurTarieven = await clMisaData.dtAlgemeenAsync("Select *, if(isnull(UursoortTariefEindDatum), '2099-12-31', UursoortTariefEindDatum) as EindDatum,  length(UursoortProject) as ProjectLengte, if(isnull(UursoortProject), '', UursoortProject) as Project from MA" + Program.VestigingString + "UursoortTarieven  order by UursoortTariefStartDatum DESC;");
            }
            if (pubdtProductGroepen.Columns.Count == 0)
            {
                pubdtProductGroepen = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "ProductGroep");
            };
            if (pubdtAdviesSoorten.Columns.Count == 0)
            {
                pubdtAdviesSoorten = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "AdviesSoorten");
            }
            if (pubdtUurSoorten.Columns.Count == 0)
            {
                pubdtUurSoorten = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Uursoorten");
            }
        }
        /// <summary>
        /// Step 4: only rows with no hour type, no product group, no advice type (0 or null) and an
        /// empty Project count as the employee's general rate.
        /// </summary>
        private static double VindUurTariefOpEmployee(string UursoortTariefEmployee, DateTime UursoortTariefDatum)
        {
            string sqlDatum = ScriptaMySql.MaakMySqlDatum(UursoortTariefDatum);
            string strSqlZoeken = "UursoortNummer = 0 " +
                " and ProductGroepNummer = 0 " +
                " and (AdviesSoortNummer = 0 or AdviesSoortNummer is null) " +
                " and UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and Project = '' and EindDatum >= " + sqlDatum;

            DataRow[] arrUurTariefRow = pubdtUurTarieven.Select(strSqlZoeken);
            if (arrUurTariefRow.GetUpperBound(0) == -1) { return 0; }
            DataTable dtUurTariefOpEmployee = arrUurTariefRow.CopyToDataTable();

            if (dtUurTariefOpEmployee.Rows.Count > 0)
            {
                return Convert.ToDouble(dtUurTariefOpEmployee.Rows[0]["UursoortTarief"]);
            }
            return 0;

        }
        //Stap 3b
        private static double VindUurTariefOpAdviesSoort(string UursoortTariefEmployee, DateTime UursoortTariefDatum, int UursoortNummer, int ProductGroepNummer, int AdviesSoort)
        {
            string sqlDatum = ScriptaMySql.MaakMySqlDatum(UursoortTariefDatum);
            string strSqlZoeken = "UursoortNummer = 0 " +
                " and ProductGroepNummer = 0 " +
                " and AdviesSoortNummer = " + AdviesSoort.ToString() +
                " and UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >= " + sqlDatum;

            DataRow[] arrUurTariefRow = pubdtUurTarieven.Select(strSqlZoeken);

            if (arrUurTariefRow.GetUpperBound(0) == -1)
            {
                // Same filter without the ProductGroepNummer condition; only reached when the
                // first query found nothing.
                strSqlZoeken = "UursoortNummer = 0 " +
                 " and AdviesSoortNummer = " + AdviesSoort.ToString() +
                 " and UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >= " + sqlDatum;
                    arrUurTariefRow = pubdtUurTarieven.Select(strSqlZoeken);
            }

            if (arrUurTariefRow.GetUpperBound(0) == -1) { return 0; }
            DataTable dtUurTariefOpProductGroep = arrUurTariefRow.CopyToDataTable();
            if (dtUurTariefOpProductGroep.Rows.Count > 0)
            {
                return Convert.ToDouble(dtUurTariefOpProductGroep.Rows[0]["UursoortTarief"]);
            }
            return 0;
        }
        //Stap 3a
        private static double VindUurTariefOpProductGroep(string UursoortTariefEmployee, DateTime UursoortTariefDatum, int UursoortNummer, int ProductGroepNummer)
        {
            string sqlDatum = ScriptaMySql.MaakMySqlDatum(UursoortTariefDatum);
            string strSqlZoeken = "UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >=  " + sqlDatum + " and ProductGroepNummer = '" + ProductGroepNummer.ToString() + "' and (UursoortProject is null or ProjectLengte = 0) ";

            DataRow[] arrUurTariefRow = pubdtUurTarieven.Select(strSqlZoeken);

            if (arrUurTariefRow.GetUpperBound(0) == -1) { return 0; }
            DataTable dtUurTariefOpProductGroep = arrUurTariefRow.CopyToDataTable();
            if (dtUurTariefOpProductGroep.Rows.Count > 0)
            {
                return Convert.ToDouble(dtUurTariefOpProductGroep.Rows[0]["UursoortTarief"]);
            }
            return 0;
        }


        /// <summary>
        /// Step 2: matches on the hour type number and leaves out rows tied to a project, in the
        /// same way as step 3a.
        /// </summary>
        private static double VindUurTariefOpUurSoort(string UursoortTariefEmployee, DateTime UursoortTariefDatum, int UursoortNummer)
        {
            string sqlDatum = ScriptaMySql.MaakMySqlDatum(UursoortTariefDatum);
            string sqlKolom = "UursoortTariefEmployee = '" + UursoortTariefEmployee.Replace("'", "''") + "' and UursoortTariefStartDatum <= " + sqlDatum + " and EindDatum >=  " + sqlDatum + " and UursoortNummer = '" + UursoortNummer.ToString() + "' and (UursoortProject is null or ProjectLengte = 0) ";
            DataRow[] arrUurTariefRow = pubdtUurTarieven.Select(sqlKolom);
            // Returns before CopyToDataTable, which would throw on an empty array.
            if (arrUurTariefRow.GetUpperBound(0) == -1) { return 0; }
            DataTable dtUurSoortTariefProject = arrUurTariefRow.CopyToDataTable();
            if (dtUurSoortTariefProject.Rows.Count > 0)
            {
                return Convert.ToDouble(dtUurSoortTariefProject.Rows[0]["UursoortTarief"]);
            }
            return 0;
        }
    }

}
