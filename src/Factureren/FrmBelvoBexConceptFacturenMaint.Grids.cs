/*
 * Fills the data grids of the concept-invoice form for one project and handles clicks on the
 * hour-summary grid. Each filler builds a MySQL query from the project code, pubJaar, pubPeriode
 * and Program.VestigingString. It awaits a DataTable, binds it, stores the query text in the
 * grid's pubSQLDGV and then adds its own columns. The fields RegelNummer, pubJaar,
 * dtConceptFactuur and dtUurSoorten are shared between these methods. dgvUren_CellClick sets
 * RegelNummer, and DetailMedewerker and vulDGVDetails read it, so dgvUren must be filled and
 * clicked first. Most fillers are async void, so callers cannot await them and the grids fill
 * after the call has returned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using MisaRelatieBeheer;

using ScriptaUtil;
using Edneeis.Controls;
using BIFFacturen;


namespace BelvoBex.Factureren
{
    /// <summary>
    /// Form voor onderhoud van conceptfacturen
    /// </summary>

    public partial class FrmBelvoBexConceptFacturenMaint : FrmBelvoBexBasisMaint
    {
        #region "PrivateProperties"

       
        #endregion

        #region "PrivateClassData"
        
        #endregion

        #region "PrivateProcedures"
        /// <summary>
        /// Turns null into an empty string, then doubles every backslash and every single quote so
        /// the value fits inside a single-quoted SQL literal. For example, O'Brien becomes O''Brien
        /// and a\b becomes a\\b.
        /// </summary>
        private static string SqlWaarde(string waarde)
        {
            return (waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Loads the note history of the project whose code is in tbProjectCode, not
        /// pubProjectCode, and sorts it newest HistorieID first.
        /// </summary>
        private async Task VulDGVProjectAantekeningHistorie()
        {
            
            dgvProjectAantekeningHistorie.Columns.Clear();
            string sqlTabel = "Select * from MA" + ScriptaUtil.Program.VestigingString + "ProjectAantekeningHistorie as ProjectAantekeningHistorie";
            sqlTabel += " where HistorieProjectNummer = '" + SqlWaarde(tbProjectCode.Text.Trim()) + "'";

            // When prvRecordsActief is set, only active notes are fetched. The Actief checkbox
            // column below is then left out, because every row would be checked.
            if (prvRecordsActief)
            {
                sqlTabel += " and HistorieActief = true ";
            }
            
            sqlTabel += " order by HistorieID DESC ";

            // This query goes through ScriptaUtil.ScriptaMySql, while the other fillers in this
            // form use clMisaData.
            DataTable dtRel = await ScriptaUtil.ScriptaMySql.dtAlgemeenAsync(sqlTabel);
            dgvProjectAantekeningHistorie.pubSQLDGV = sqlTabel;

            // Columns are cleared again right before binding, so the columns added after this
            // point are the ones this method defines.
            dgvProjectAantekeningHistorie.Columns.Clear();
            dgvProjectAantekeningHistorie.DataSource = dtRel;

            // The first string argument becomes the column name. Click handlers such as
            // dgvUren_CellClick compare against this name, so renaming a button column here also
            // means changing the handler's string.
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieAantekening", "Aantekening", "HistorieAantekening", 30, 0, "", "L");
            if (!prvRecordsActief)
            {
                ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvProjectAantekeningHistorie, "Actief", "Actief", "HistorieActief", 5, "Aantekening wordt getoond");
            }

            ScriptaUtil.Formulieren.AddButtonKolom(dgvProjectAantekeningHistorie, "knOpties", "Opties", 5, "Toon actief/non actief");
            ScriptaUtil.Formulieren.AddButtonKolom(dgvProjectAantekeningHistorie, "knBewerk", "Bewerk", 10, "Bewerk deze ");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieID", "ID", "HistorieID", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieLastChangeDate", "LastChangeDate", "HistorieLastChangeDate", ScriptaUtil.Program.ScriptaBreedte, -1);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieLogComputer", "LogComputer", "HistorieLogComputer", ScriptaUtil.Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieLogDatum", "Datum", "HistorieLogDatum", 10, -1);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieLogGebruiker", "Gebruiker", "HistorieLogGebruiker", 10);

            ScriptaUtil.Formulieren.AddTekstKolom(dgvProjectAantekeningHistorie, "HistorieLogProgramVersion", "LogProgramVersion", "HistorieLogProgramVersion", ScriptaUtil.Program.ScriptaBreedte);
        }
        #endregion

        /// <summary>
        /// Binds the in-memory table dtConceptFactuur instead of running a query. pubSQLDGV
        /// therefore gets a descriptive marker text rather than SQL.
        /// </summary>
        private void VulDGVConceptFactuur()
        {
            dgvConceptFactuur.Columns.Clear();
            // Manual columns only, and the rows are editable but cannot be added through the grid.
            // Concept lines are therefore created by code, not by the user.
            dgvConceptFactuur.AutoGenerateColumns = false;
            dgvConceptFactuur.AllowUserToAddRows = false;
            dgvConceptFactuur.ReadOnly = false;
            dgvConceptFactuur.pubColumnsReadOnly = false;

            dgvConceptFactuur.pubSQLDGV = "Datasource = dtConceptFactuur";

            // DataView.ToTable returns a new sorted copy, and the field is pointed at that copy.
            // For example, rows with RowIndex 3, 1, 2 come out as 1, 2, 3. The table must have a
            // RowIndex column, and this sort runs outside the try block.
            DataView dv = new DataView(dtConceptFactuur);
            dv.Sort = "RowIndex asc";
            dtConceptFactuur = dv.ToTable();

            try
            {
                ScriptaUtil.Formulieren.AddTekstKolom(dgvConceptFactuur, "Omschrijving", "Omschrijving", "Omschrijving", 30, 0, "", "L");
                ScriptaUtil.Formulieren.AddTekstKolom(dgvConceptFactuur, "Aantal", "Aantal", "Aantal", 10, 2, "Aantal te factureren uren", "R");
                ScriptaUtil.Formulieren.AddTekstKolom(dgvConceptFactuur, "Prijs", "Prijs", "Prijs", 10, 2, "Prijs per uur/km", "R");
                ScriptaUtil.Formulieren.AddTekstKolom(dgvConceptFactuur, "Bedrag", "Bedrag", "Bedrag", 10, 2, "Te factureren bedrag", "R");
                ScriptaUtil.Formulieren.AddTekstKolom(dgvConceptFactuur, "Medewerker", "Med", "Medewerker", Program.ScriptaBreedte);

                ScriptaUtil.Formulieren.AddButtonKolom(dgvConceptFactuur, "knDelete", "Delete", 5, "Verwijder deze conceptregel");
                ScriptaUtil.Formulieren.AddButtonKolom(dgvConceptFactuur, "knUp", "Omhoog", 5, "Plaats deze factuurregel 1 regel naar boven");




                // The table is bound after the columns exist. With AutoGenerateColumns off, only
                // the columns added above are shown.
                dgvConceptFactuur.DataSource = dtConceptFactuur;
            }
            catch (Exception ex) { ScriptaMessageBoxNew.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint"); }
        }

        /// <summary>
        /// Lists the existing concept invoices of pubProjectCode, highest order number first.
        /// </summary>
        private async Task VulDGVFacturen()
        {
            string sqlFacturen = "Select * from MA" + Program.VestigingString + "ConceptFactuur where ConceptFactuurProj_Code = '" + SqlWaarde(pubProjectCode) + "' order by ConceptFactuurOrd_Nr DESC;";
            DataTable dtFacturen = await clMisaData.dtAlgemeenAsync(sqlFacturen);

            // AutoGenerateColumns is turned off before binding, so adding the columns after the
            // DataSource still yields only these columns.
            dgvFacturen.AutoGenerateColumns = false;
            dgvFacturen.Columns.Clear();
            dgvFacturen.DataSource = dtFacturen;
            dgvFacturen.pubSQLDGV = sqlFacturen;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurOrd_Nr", "Order", "ConceptFactuurOrd_Nr", 5);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurFactuurDatum", "Datum", "ConceptFactuurDatum", 10, -1, "Datum klaarzetten factuur");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurPeriode", "Periode", "ConceptFactuurPeriode", 5, 0, "Rood = Factuur geannuleerd");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurComment2", "Tekst", "ConceptFactuurComment2", 30, 0, "Inleidende tekst op de factuur");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurBedrag", "Bedrag", "ConceptFactuurBedrag", 10, 2, "Totaalbedrag exclusief BTW");
            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvFacturen, "ConceptFactuurGeboekt", "Geboekt", "ConceptFactuurGeboekt", 5, "Conceptfactuur doorgezet naar AccountView", false);
            ScriptaUtil.Formulieren.AddButtonKolom(dgvFacturen, "knOpties", "Opties", 5, "Opties inzake deze conceptfactuur, zoals annulering");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurVolgnummer", "VolgNr", "ConceptFactuurVolgnummer", Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvFacturen, "ConceptFactuurGeannuleerd", "Geannuleerd", "ConceptFactuurGeannuleerd", Program.ScriptaBreedte, "Conceptfactuur is voor of na synchronisatie met AccountView geannuleerd", false);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvFacturen, "ConceptFactuurLaatsteControleDatum", "Laatste Controle", "ConceptFactuurLaatsteControleDatum", Program.ScriptaBreedte, -1);
        }
        /// <summary>
        /// Vullen van de Urensamenvatting van een project
        /// Koppeling tussen tabellen Urensamenvatting en Uursoorten
        /// </summary> 
        private async void VulDGVUren()
        {
            // UurFactureren is the still-open amount: UurAantal minus UurAantalGefactureerd minus
            // UurAantalVervallen. For example, 40 - 30 - 4 = 6. Rows where this is exactly 0 are
            // skipped, and negative results are kept. Each summary row is joined to its hour type
            // through Uursoort = UursoortNummer.
            string sqlUurSamenVatting = "Select *, UurAantal - UurAantalGefactureerd - UurAantalVervallen as UurFactureren, UursoortCode, UurGecontroleerd from MA" + Program.VestigingString + "UurSamenvatting as UurSamenvatting"
                + " inner join MA" + Program.VestigingString + "Uursoorten as Uursoorten "
                + " on UurSamenvatting.Uursoort = Uursoorten.UursoortNummer "
                + " where Uurproject = '" + SqlWaarde(pubProjectCode) + "' and (UurAantal - UurAantalGefactureerd - UurAantalVervallen) <> 0 ";

            // With a period set, the query takes only periods up to and including pubPeriode,
            // within pubJaar. For example, pubPeriode 3 gives periods 1 to 3. With pubPeriode -1,
            // the query takes everything from the previous year onward.
            if (pubPeriode > -1)
            {
                sqlUurSamenVatting = sqlUurSamenVatting + " and UurPeriode <= " + pubPeriode.ToString() + " and UurJaar = " + pubJaar.ToString();
            }
            else
            {
                sqlUurSamenVatting = sqlUurSamenVatting + " and UurJaar >= " + (pubJaar - 1).ToString();
            }
            DataTable dtUurSamenVatting = await clMisaData.dtAlgemeenAsync(sqlUurSamenVatting);

            dgvUren.pubSQLDGV = sqlUurSamenVatting;
            dgvUren.Columns.Clear();
            dgvUren.AutoGenerateColumns = false;
            dgvUren.AllowUserToAddRows = false;
            dgvUren.DataSource = dtUurSamenVatting;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurJaar", "Jaar", "UurJaar", 5);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurPeriode", "Per", "UurPeriode", 5);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurAantal", "Uren", "UurAantal", 10, 2, "Aantal uren");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurMedewerker", "Med", "UurMedewerker", 10);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurSoort", "Soort", "UurSoort", Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurSoortCode", "Soort", "UurSoortCode", 10, 0, "UursoortCode");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurSoortOmschrijving", "Omschrijving", "UurSoortOmschrijving", Program.ScriptaBreedte);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurFactureren", "Factureren", "UurFactureren", 10, 2, "Aantal uren factureren", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "UurTarief", "Tarief", "UurTarief", 10, 2, "Tarief per uur", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "KMAantal", "KM", "KMAantal", 10, 2, "Aantal KM's", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvUren, "KMTarief", "KM Tar", "KMTarief", 10, 2, "Tarief per KM", "R");

            // Without ScriptaMedewerker or the FACTCONC right, the three button columns are not
            // added, so the matching branches in dgvUren_CellClick cannot be reached.
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker))
            {
                ScriptaUtil.Formulieren.AddButtonKolom(dgvUren, "knOpties", "Opties", 10, "Opties zoals laten vervallen van uren");
                ScriptaUtil.Formulieren.AddButtonKolom(dgvUren, "knDetails", "Details", 10, "Toon de details van deze urenregel");
                ScriptaUtil.Formulieren.AddButtonKolom(dgvUren, "knFactuur", "Factuur", 10, "Maak de conceptfactuur voor deze urenregel");
            }

            // Only the first row's UurGecontroleerd decides the colour. This method only ever sets
            // the button to green and never sets it back.
            if (dtUurSamenVatting.Rows.Count > 0 && dtUurSamenVatting.Rows[0]["UurGecontroleerd"].ToString() == "1")
            {
                knGecontroleerd.BackColor = Color.Green;
            }

            // The `||` operator stops at the first true test, so the rights check for FACTPL is
            // only awaited when the user is neither a ScriptaMedewerker nor has FACTCONC.
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker) || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTPL", Program.Gebruiker))
            {
                MaakFactuurTekst();
            }
        }
        
        /// <summary>
        /// Vullen van de details van alle urentabel behorende bij 1 project 
        /// Koppeling tussen tabellen Uren en Uursoorten
        /// </summary>

        private void DetailMedewerker(object sender, EventArgs e)
        {
            // Context-menu handler that shows every detail line of the employee on row RegelNummer
            // of dgvUren. It passes false and -1, so all hour types and all months are included.
            // dgvDetails becomes visible before the async fill has finished.
            vulDGVDetails(false, dgvUren.Rows[RegelNummer].Cells["UurMedewerker"].Value.ToString(), -1);
            dgvDetails.Visible = true;
        }

        #region vulDGVMedewerker

        /// <summary>
        /// Totals hours and amount per employee over every year of the project. Bedrag sums
        /// UurAantal times UurTarief row by row, so different tariffs are weighted correctly.
        /// </summary>
        private async void vulDGVMedewerker()
        {
            string sqlMedewerker = "SELECT  Distinct UurMedewerker ,sum(UurAantal) as Uren, sum(UurAantal * UurTarief) as Bedrag FROM `MA" + Program.VestigingString + "Uren` where UurProject = '" + SqlWaarde(pubProjectCode) + "'  group by UurMedewerker  order by UurMedewerker ";

            DataTable dtFacturen = await clMisaData.dtAlgemeenAsync(sqlMedewerker);

            dgvMedewerker.Columns.Clear();
            dgvMedewerker.AutoGenerateColumns = false;
            dgvMedewerker.DataSource = dtFacturen;
            dgvMedewerker.pubSQLDGV = sqlMedewerker;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvMedewerker, "UurMedewerker", "Medewerker", "UurMedewerker", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMedewerker, "Uren", "Uren", "Uren", 10, 2, "Uren tm Heden op dit project");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMedewerker, "Bedrag", "Bedrag", "Bedrag", 10, 2, "Bedrag tm heden op dit project");
        }

        #endregion vulDGVMedewerker

        /// <summary>
        /// tabel vullen met de maandtotalen voor iedere medewerker van het project
        /// </summary>

        private async void vulDGVMaand()
        {
            // Uses the variant with hour type, which gives one row per employee, hour type and
            // month.
            string sqlMaand = sqlUrenSamenvatting(true);

            DataTable dtFacturen = await clMisaData.dtAlgemeenAsync(sqlMaand);

            dgvMaand.Columns.Clear();
            dgvMaand.AutoGenerateColumns = false;
            dgvMaand.DataSource = dtFacturen;
            dgvMaand.pubSQLDGV = sqlMaand;
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMaand, "UurMedewerker", "Medewerker", "UurMedewerker", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMaand, "UurSoort", "UurSoort", "UurSoort", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMaand, "Maand", "Maand", "Maand", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMaand, "Uren", "Uren", "Uren", 10, 2, "Aantal uren op deze uursoort in deze maand");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvMaand, "Bedrag", "Bedrag", "Bedrag", 10, 2, "Uren maal uurtarief", "R");
        }

        /// <summary>
        /// Builds the monthly summary query. With Project true, UurSoort is added to the select,
        /// group-by and order-by parts. With false, the query yields one row per employee per
        /// month. Grouping uses month(Uurdatum) without the year, so hours from the same calendar
        /// month of the previous and current year fall into one row.
        /// </summary>
        private string sqlUrenSamenvatting(bool Project)
        {
            return "SELECT  Distinct UurMedewerker, " + (Project ? "UurSoort ," : "") + " month(Uurdatum) as Maand, sum(`UurAantal`) as Uren, sum(UurAantal * UurTarief) as Bedrag FROM `MA" + Program.VestigingString + "Uren` "
                              + " where UurProject = '" + SqlWaarde(pubProjectCode) + "' and UurJaar >= " + (pubJaar - 1).ToString()
                               + "  group by UurMedewerker, " + (Project ? "UurSoort, " : "") +  " month(Uurdatum) "
                              + " order by UurMedewerker, month(Uurdatum)" + (Project ? ", UurSoort" : "");
        }
        /// <summary>
        /// Returns one row with the project's total hours and amount from the previous year onward.
        /// MySQL SUM over no rows yields NULL, so an empty project shows one row with empty cells.
        /// </summary>
        private async void vulDGVTotaal()
        {
            string sqlProjectTotaal = "SELECT   sum(`UurAantal`) as Uren, sum(UurAantal * UurTarief) as Bedrag FROM `MA" + Program.VestigingString + "Uren` where UurProject = '" + SqlWaarde(pubProjectCode) + "' ";
            sqlProjectTotaal += " and UurJaar >=  " + (pubJaar - 1).ToString();

            DataTable dtTotaal = await clMisaData.dtAlgemeenAsync(sqlProjectTotaal);

            dgvTotaal.Columns.Clear();
            dgvTotaal.AutoGenerateColumns = false;
            dgvTotaal.DataSource = dtTotaal;
            dgvTotaal.pubSQLDGV = sqlProjectTotaal;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvTotaal, "Uren", "Uren", "Uren", 10, 2);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvTotaal, "Bedrag", "Bedrag", "Bedrag", 10, 2);
        }
        /// <summary>
        /// Uses the variant without hour type, so each employee gets one row per month.
        /// </summary>
        private async void vulDGVProject()
        {
            string sqlProject = sqlUrenSamenvatting(false);

            DataTable dtUrenSamenvat = await clMisaData.dtAlgemeenAsync(sqlProject);

            dgvProject.Columns.Clear();
            dgvProject.AutoGenerateColumns = false;
            dgvProject.DataSource = dtUrenSamenvat;
            dgvProject.pubSQLDGV = sqlProject;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvProject, "UurMedewerker", "Medewerker", "UurMedewerker", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProject, "Maand", "Maand", "Maand", 10, 0);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProject, "Uren", "Uren", "Uren", 10, 2, "Aantal uren op dit project in deze maand");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvProject, "Bedrag", "Bedrag", "Bedrag", 10, 2, "Uren maal uurtarief", "R");
        }

        /// <summary>
        /// Fills the hour detail grid. Medewerker "" means all employees. Periode -1 means all
        /// months; any other value is compared with the month of UurDatum, not with UurPeriode.
        /// AlleenUursoort limits the rows to the hour type on dgvUren row RegelNummer, so that row
        /// must exist.
        /// </summary>
        private async void vulDGVDetails(bool AlleenUursoort, string Medewerker, int Periode)
        {
            try
            {
                // A failure while clearing the columns is swallowed so the fill can continue.
                dgvDetails.Columns.Clear();
            }
            catch { }


            dgvDetails.AutoGenerateColumns = false;
            string sqlUrenDetails = "Select Uren.*, month(Uren.UurDatum) as Maand, UurSoorten.UurSoortCode from MA" + Program.VestigingString + "Uren as Uren"
                    + " inner join MA" + Program.VestigingString + "Uursoorten as UurSoorten "
                    + " on Uren.UurSoort = UurSoorten.UursoortNummer where UurProject = '" + SqlWaarde(pubProjectCode) + "' ";

            if (Periode > -1)
            {
                sqlUrenDetails = sqlUrenDetails + "and Month(UurDatum) = " + Periode.ToString();
            }
            if (Medewerker != "")
            {
                sqlUrenDetails = sqlUrenDetails + " and UurMedewerker = '" + SqlWaarde(Medewerker) + "' ";
            }
            if (AlleenUursoort)
            {
                sqlUrenDetails = sqlUrenDetails + " and UurSoort = " + dgvUren.Rows[RegelNummer].Cells["UurSoort"].Value?.ToString();
            }
            // Hidden hour lines are left out unless prvToonVerborgenUren is set.
            if (!prvToonVerborgenUren)
            {
                sqlUrenDetails += " and UurRegelVerborgen = false ";
            }
            // If no year is known yet, it is read from the selected administration. It is stored
            // in pubJaar, so later fillers also use that year.
            if (pubJaar == -1)
            {
                pubJaar = Convert.ToInt32(mcbAdministratie.GetSelectedColumn("Jaar"));
            }
            sqlUrenDetails += " and UurJaar >= " + (pubJaar - 1).ToString();
            sqlUrenDetails += " order by Month(UurDatum) DESC, UurDatum DESC";

            DataTable dtUrenDetails = await clMisaData.dtAlgemeenAsync(sqlUrenDetails);
            // dtUurSoorten is replaced on every call with the active hour types. Their code is
            // shown as code(productgroup), for example X(5) for code X in group 5.
            dtUurSoorten = await clMisaData.dtAlgemeenAsync("Select UursoortNummer, UursoortProductGroepNummer,  Concat( UursoortCode,'(', UursoortProductGroepNummer, ')') as UursoortCode, UursoortDeclarabel, UursoortOmschrijving, UursoortActief from MA" + ScriptaUtil.Program.VestigingString + "Uursoorten where UursoortActief = true order by UursoortCode");

            dgvDetails.pubSQLDGV = sqlUrenDetails;
            dgvDetails.DataSource = dtUrenDetails;

            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurMedewerker", "Med", "UurMedewerker", 8);
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurDatum", "Datum", "UurDatum", 15, -1, "Datum waarop de uren gemaakt zijn", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurPeriode", "Periode", "UurPeriode", 5, 0, "Periode waarin de uren gefactureerd moeten worden");
            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvDetails, "UurGefactureerd", "Gefactureerd", "UurGefactureerd", 5, "Is uurregel al gefactureerd?");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurAantal", "Aantal", "UurAantal", 10, 2, "Aantal ingevoerde uren", "R");

            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurTarief", "Tarief", "UurTarief", 10, 2, "Tarief per uur", "R");
            // The hour-type column is left out when all rows share one hour type.
            if (!AlleenUursoort)
            {
                ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurSoortCode", "Uursoort", "UurSoortCode", 10, 0, "UursoortCode");
            }
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurKilometer", "KM", "UurKilometer", 10, 2, "Aantal Kilometers", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurTariefKM", "Tarief", "UurTariefKM", 10, 2, "Prijs per kilometer", "R");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurOmschrijving", "Omschrijving", "UurOmschrijving", 30);
            if (Program.ScriptaMedewerker || await ScriptaUtil.clBevoegdheden.BevoegdheidGebruiker("FACTCONC", Program.Gebruiker))
            {
                ScriptaUtil.Formulieren.AddButtonKolom(dgvDetails, "knOpties", "Opties", 10, "Uitstellen, herboeken of afboeken");
                ScriptaUtil.Formulieren.AddButtonKolom(dgvDetails, "knWijzig", "Wijzig", 10, "Wijzig gegevens");
            }

            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvDetails, "UurNietFactureren", "NF", "UurNietFactureren", Program.ScriptaBreedte, "UurNietFactureren");
            ScriptaUtil.Formulieren.AddCheckBoxKolom(dgvDetails, "UurRegelVerborgen", "Hide", "UurRegelVerborgen", Program.ScriptaBreedte, "UurRegelVerbergen");
            ScriptaUtil.Formulieren.AddTekstKolom(dgvDetails, "UurNummer", "No", "UurNummer", Program.ScriptaBreedte);

            // Colours are applied only after the data and all columns exist, because the colouring
            // reads cells by column name. Afterwards the earlier scroll position
            // EersteRegelDetails is restored. The try block ignores a position past the last row.
            dgvDetailsKleuren();
            if (EersteRegelDetails > 0)
            {
                try
                {
                    dgvDetails.FirstDisplayedScrollingRowIndex = EersteRegelDetails;
                }
                catch { }
            }
        }

        /// <summary>
        /// Event-handler form of the colouring, so it can be attached to grid events that reset
        /// cell styles.
        /// </summary>
        private void dgvDetailsKleuren(object sender, EventArgs e)
        {
            dgvDetailsKleuren();
        }

        /// <summary>
        /// Colours each detail row by status. Later checks override earlier ones, so the order of
        /// precedence is red (hidden), orange (not to invoice), light green (invoiced), light
        /// yellow (UurPeriode &lt;= pubPeriode), then white. For example, an invoiced line that is
        /// also hidden turns red.
        /// </summary>
        private void dgvDetailsKleuren()
        {
            for (int i = 0; i < dgvDetails.Rows.Count; i++)
            {
                Color kleurRegel = Color.White;
                if (Convert.ToInt32(dgvDetails.Rows[i].Cells["UurPeriode"].Value) <= pubPeriode)
                {
                    kleurRegel = Color.LightYellow;
                }
                if (Convert.ToBoolean(dgvDetails.Rows[i].Cells["UurGefactureerd"].Value))
                {
                    kleurRegel = Color.LightGreen;
                }
                if (Convert.ToBoolean(dgvDetails.Rows[i].Cells["UurNietFactureren"].Value))
                {
                    kleurRegel = Color.Orange;
                }
                if (Convert.ToBoolean(dgvDetails.Rows[i].Cells["UurRegelVerborgen"].Value))
                {
                    kleurRegel = Color.Red;
                }
                // BackColor is set on every cell of the row, not on the row style.
                for (int j = 0; j < dgvDetails.Columns.Count; j++)
                {
                    dgvDetails.Rows[i].Cells[j].Style.BackColor = kleurRegel;
                }
            }
        }
        #region DGVUren
        /// <summary>
        /// Ignores clicks on headers. It stores the clicked row in RegelNummer, which the menu
        /// handlers and vulDGVDetails read later.
        /// </summary>
        private void dgvUren_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            RegelNummer = e.RowIndex;

            string datafieldname = dgvUren.Columns[e.ColumnIndex].Name.ToString();

            // The knDetails button shows the details for this row's employee, hour type and
            // period. A click in any other column hides the detail grid.
            if (datafieldname == "knDetails")
            {
                dgvDetails.Visible = true;
                vulDGVDetails(true, dgvUren.Rows[RegelNummer].Cells["UurMedewerker"].Value.ToString(), System.Convert.ToInt32(dgvUren.Rows[e.RowIndex].Cells["UurPeriode"].Value));
            }
            else
            {
                dgvDetails.Visible = false;
            }

            if (datafieldname == "knOpties")
            {
                // A new menu is built on every click. Its handlers rely on RegelNummer, which was
                // set above.
                ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();

                ToolStripMenuItem mnuDetailMedewerker = new ToolStripMenuItem("Details Medewerker", null, DetailMedewerker);
                mnuDetailMedewerker.ToolTipText = "Laat alle details van de medewerker zien, onafhankelijk van uursoort";
                contextMenuStrip1.Items.Add(mnuDetailMedewerker);

                ToolStripMenuItem mnuHandmatig = new ToolStripMenuItem("Factureer handmatig", null, handmatig);
                mnuHandmatig.ToolTipText = "Markeer alle regels van deze samenvatting als handmatig gefactureerd";
                contextMenuStrip1.Items.Add(mnuHandmatig);
                
                // Places the menu three quarters across the grid, and 50 pixels plus one row
                // height per row index below the grid's top. For example, with Left 10, Width 800,
                // Top 100, row 4 and a row height of 22, the menu appears at (610, 238).
                int left = dgvUren.Left + (int)(0.75 * dgvUren.Width);
                int top = dgvUren.Top + (50 + e.RowIndex * dgvUren.Rows[0].Height);
                contextMenuStrip1.Show(left, top);
            }


            // Rebuilds the invoice text before the details are shown.
            if (datafieldname == "knFactuur")
            {

                MaakFactuurTekst();

                knDetails_Click(sender, e);
            }
        }

        /// <summary>
        /// Marks the whole summary as invoiced by hand. The question names the period of the first
        /// row of dgvUren.
        /// </summary>
        private void handmatig(object sender, EventArgs e)
        {
            if (ScriptaMessageBoxNew.Show("Handmatig markeren uren van project: " + tbProjectCode.Text + " in periode " + dgvUren.Rows[0].Cells["UurPeriode"].Value.ToString() + "? ", "Handmatig", MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", "FrmBelvoBexConceptFacturenMaint") == DialogResult.Yes)
            {
                double KMAantal = 0;
                double UurAantal = 0;
                // Sums kilometres and hours over all rows of dgvUren, not only the clicked row.
                // For example, rows with 8 and 4.5 hours give 12.5. The year and period passed on
                // are taken from row 0.
                for (int rij = 0; rij < dgvUren.Rows.Count; rij++)
                {
                    KMAantal = KMAantal + System.Convert.ToDouble(dgvUren.Rows[rij].Cells["KMAantal"].Value);
                    UurAantal = UurAantal + System.Convert.ToDouble(dgvUren.Rows[rij].Cells["UurAantal"].Value);
                }
                clMisaUtil.UpdateUurSamenvatting(pubUursamenvattingNummer, tbProjectCode.Text, System.Convert.ToInt32(dgvUren.Rows[0].Cells["UurJaar"].Value), System.Convert.ToInt32(dgvUren.Rows[0].Cells["UurPeriode"].Value), KMAantal, UurAantal, 0, 0, 0, true, false);
            }
            // The form closes whether the user answered Yes or No.
            Close();
        }
        #endregion DGVUren
    }
}
