/*
 * Static helpers for an hours-registration and invoicing program whose tables are named "MA" plus
 * a two-digit branch string plus a table name, for example MA03Uren. SamenvattenUren first
 * recalculates the hour and kilometre rates on the hour rows of one month. It then calls
 * SchrijfUurSamenvatting to upsert one summary row per employee, project and hour kind, and
 * finally deletes the summary rows that were not rewritten. NacalculatieProjecten totals hours and
 * kilometres per selected grid project, prints a PDF per project through ReportProject and
 * ZoekLocatiePDFOutput, and merges the PDFs. VerzamelFactuur turns those totals into concept
 * invoice lines plus one header, and marks the hours and summaries as invoiced through
 * UpdateUurSamenvatting. The methods share static fields (dtProjecten, AfdrukMededelingen,
 * LocatiePDFAfdrukken, the print flags and PeriodeTotaalSamenvatting) and depend on
 * SetProgramVariables having set VestigingString, dtVestiging and Adm_Code.
 */
using FastReport;
using iTextSharp.text;
using BelvoBex.DataLayer;
using PDFRapport;
using ScriptaDocModule;
using ScriptaUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex
{
    public static class clMisaUtil
    {
        /// <summary>
        /// When true, ReportProject sends each PDF it creates to the printer. VerzamelFactuur
        /// resets it to false before building its reports.
        /// </summary>
        static bool privDirectAfdrukken = false;
        /// <summary>
        /// When true, NacalculatieProjecten shows a message box for every project without hours.
        /// Otherwise such projects only appear in the summary text. VerzamelFactuur resets it to
        /// false.
        /// </summary>
        static bool MeldGeenUren = false;
        /// <summary>
        /// Printer name kept between printPDF calls: the name that printPDF returns is stored back
        /// here, so later prints in the same run reuse it.
        /// </summary>
        static string privPrinterNaam = "";
        /// <summary>
        /// Result table of NacalculatieProjecten, replaced by a new instance on every call. A
        /// caller holding an earlier returned table keeps that older instance.
        /// </summary>
        static DataTable dtProjecten = new DataTable();
        /// <summary>
        /// Lines for the summary box shown at the end of NacalculatieProjecten. The list is reset
        /// at the start of that method, and ReportProject and the no-hours branch append to it.
        /// </summary>
        static List<string> AfdrukMededelingen = new List<string>();
        /// <summary>
        /// Full path of the report that ReportProject last tried to write. It is set before the PDF
        /// is created, so it also holds the path when creation fails.
        /// </summary>
        public static string pubLaatsteBestandsnaam = "";
        /// <summary>
        /// Folder text appended to the summary box. It is written by every ReportProject call, so
        /// it keeps the value of an earlier run when the current selection produced no report.
        /// </summary>
        static string LocatiePDFAfdrukken = "";

       /// <summary>
       /// Inputs shorter than seven characters get a message and a null result, so callers must
       /// handle null. For example, a 6-character entry returns null and a 7-character entry
       /// returns its MD5 hash.
       /// </summary>
       public static string EncryptWachtwoord(string IngevoerdWachtwoord)
        {
            if (IngevoerdWachtwoord.Length < 7)
            {
                ScriptaMessageBoxNew.Show("Geef een wachtwoord van minimaal 7 posities", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return null;
            }

            // The hash comes from the PhpCompatible MD5 helper of ScriptaUtils. No salt or extra
            // processing is applied here.
            return ScriptaUtils.PhpCompatible.Md5Hash(IngevoerdWachtwoord);

        }

        /// <summary>
        /// Because this method is async void, callers cannot await it. Any exception from opening
        /// the form is caught here and shown as a message that names the tab and the form.
        /// </summary>
        public static async void FormulierOpTabblad(ScriptaForm Formulier, string NaamTabblad)
        {
            try
            {
                await Formulieren.FormulierOpTabblad(Formulier, NaamTabblad);
            }
            catch
            {
                ScriptaMessageBoxNew.Show("Formulier op tabblad " + NaamTabblad + "niet kunnen openen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Formulier.Name);
            }
        }

        /// <summary>
        /// Puts the shared Scripta page footer, with the application name, on a FastReport report.
        /// </summary>
        public static void FastReportFooter(FastReport.Report frReport)
        {
            clFastReport.ScriptaPageFooter(frReport, "BelvoBex");
        }



        /// <summary>
        /// Walks the distinct projects that have transactions with doorbelast = false and handles
        /// only codes starting with "8". For such a project, if no summary row in Jaar still has
        /// open hours, it saves a new summary row with UurAantal 1 in period PeriodeTM.
        /// </summary>
        public static async Task DoorTeBelastenFacturen(int PeriodeTM, int Jaar)
        {
             var dtDoorTeBelastenFacturen = await clMisaData.dtAlgemeenAsync("Select distinct Proj_Code from MA" + Program.VestigingString + "Transact where doorbelast = false","");
            
            for (int i = 0; i < dtDoorTeBelastenFacturen.Rows.Count; i++)
            {
                var Project = dtDoorTeBelastenFacturen.Rows[i]["Proj_Code"].ToString();
                // Proj_Code must be non-empty here, because Substring(0,1) needs at least one
                // character.
                if (Project.Substring(0,1) == "8")
                {
                    // A row counts as open when UurAantal differs from invoiced plus lapsed. For
                    // example, 10 hours with 6 invoiced and 4 lapsed is closed, while 10 with 6
                    // invoiced and 2 lapsed is open, in which case no row is added.
                    var dtDoorTeBelastenFactureren = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "UurSamenvatting where UurJaar = " + Jaar + " and UurProject = '"  + SqlTekst(Project) +"' and UurAantal <> (UurAantalGefactureerd + UurAantalVervallen)  ", "");
                    if (dtDoorTeBelastenFactureren.Rows.Count == 0)
                    {
                        UurSamenvatting dlUurSamenvatting = new UurSamenvatting() { pubUurAantal = 1, pubUurProject = Project, pubUurJaar = Jaar, pubUurPeriode = PeriodeTM};
                        await dlUurSamenvatting.SaveData();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up open forms by Name. Without SluitBestaand, a match is brought to the front and
        /// maximised, and the new instance is not shown. With SluitBestaand, a match is closed
        /// first unless it has unsaved changes. Formulier.Show runs only when the loop ends without
        /// returning.
        /// </summary>
        public static void ToonFormulierObsolete(System.Windows.Forms.Form Formulier, bool SluitBestaand = false)
        {

            for (int e = 0; e < System.Windows.Forms.Application.OpenForms.Count; e++)
            {
                // Only the Name is compared, so two forms with the same Name count as the same
                // form.
                if (System.Windows.Forms.Application.OpenForms[e].Name == Formulier.Name)
                {
                    if (SluitBestaand)
                    {
                        try
                        {
                            // The cast to ScriptaForm sits inside the try, so an open form of
                            // another type falls into the empty catch and is neither closed nor
                            // shown.
                            if (((ScriptaUtil.ScriptaForm)System.Windows.Forms.Application.OpenForms[e]).pubWijzigingenBewaren)
                            {
                                ScriptaMessageBoxNew.Show("Formulier staat nog open met onverwerkte wijzigingen", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                                
                                // Calling again with the default SluitBestaand = false reaches the
                                // bring-to-front branch, so the form with unsaved changes is shown
                                // instead of being replaced by the new instance.
                                ToonFormulierObsolete(Formulier);
                                return;
                            }

                            System.Windows.Forms.Application.OpenForms[e].Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        System.Windows.Forms.Application.OpenForms[e].BringToFront();
                        System.Windows.Forms.Application.OpenForms[e].WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        return;
                    }
                }
            }

            // Reached when no open form had this Name, or when the matching forms were closed in
            // the SluitBestaand branch.
            Formulier.Show();

        }

        /// <summary>
        /// Marks all summary rows of the project for Jaar up to and including Periode as fully
        /// invoiced. Depending on the flags, it also logs a manual or a nacalculation invoice row.
        /// As async void, it cannot be awaited, and VerzamelFactuur calls it without waiting.
        /// </summary>
        public static async void UpdateUurSamenvatting(int UurSamenvattingNummer, string Project, int Jaar, int Periode, double AantalKM, double AantalUren, double BedragKM, double BedragUren, double BedragKosten, bool Handmatig, bool NacalculatieFactuur )
        {
            // The invoiced count becomes the total minus the lapsed part, for both hours and
            // kilometres. For example, UurAantal 12 with UurAantalVervallen 2 gives
            // UurAantalGefactureerd 10. This statement is not awaited, so it runs alongside the
            // steps below.
            clMisaData.RunSQL("Update MA" + Program.VestigingString + "UurSamenvatting  set UurAantalGefactureerd = (UurAantal - UurAantalVervallen)  , KMAantalGefactureerd = (KMAantal - KMAantalVervallen)   where UurPeriode <= " + Periode + " and UurJaar = " + Jaar + " and UurProject ='" + SqlTekst(Project) + "'");
            
            if (Handmatig)
            {
                // The project's stored remark, looked up for the active Adm_Code, is the default
                // text of the input box. Rows[0] requires that the project exists in that
                // administration.
                var dtHandmatigFacturerenOpmerking = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Projects where Proj_Code = '" + SqlTekst(Project) + "' and Adm_Code = '" + SqlTekst(Program.Adm_Code) + "'","");
                var HandmatigFacturerenOpmerking = dtHandmatigFacturerenOpmerking.Rows[0]["HandmatigFacturerenOpmerking"].ToString();
                // Single quotes in the typed remark become backticks and double quotes become
                // hyphens before the remark is stored on the project and in the log row.
                HandmatigFacturerenOpmerking = InputBox.Show("Welke opmerking moet bij het handmatig factureren worden gegeven? ", "Opmerking", HandmatigFacturerenOpmerking, false, false).Text.Replace("'", "`").Replace("\"", "-");
                clMisaData.RunSQL("Update MA" + Program.VestigingString + "Projects set HandmatigFacturerenOpmerking = '" + SqlTekst(HandmatigFacturerenOpmerking) + "' where Proj_Code = '" + SqlTekst(Project) + "' and Adm_Code = '" + SqlTekst(Program.Adm_Code) + "'");
                // Numbers are written with InvariantCulture so the SQL always gets a dot as
                // decimal sign. For example, 12.5 hours becomes "12.5" even under a Dutch culture
                // that would print "12,5".
                string FormattedSql = "Insert into MA" + Program.VestigingString + "FactureerHandmatig ( FactureerHandmatigAantalKM,FactureerHandmatigAantalUren,FactureerHandmatigBedragKosten,FactureerHandmatigComputer,FactureerHandmatigDatum,FactureerHandmatigGebruiker,FactureerHandmatigJaar,FactureerHandmatigPeriode,FactureerHandmatigProject,UurSamenvattingNummer,FactureerHandmatigNummer, HandmatigFacturerenOpmerking ) values (";
                FormattedSql += Convert.ToDouble(AantalKM).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += Convert.ToDouble(AantalUren).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += Convert.ToDouble(BedragKosten).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += "'" + System.Environment.MachineName + "',";
                // The false variant of MaakMySqlDatumTijd is wrapped in quotes here, whereas the
                // true variant is used elsewhere without quotes.
                FormattedSql += "'" + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, false) + "',";
                FormattedSql += "'" + SqlTekst(Program.Gebruiker) + "',";
                FormattedSql += Jaar + ",";
                FormattedSql += Periode + ",";
                FormattedSql += "'" + SqlTekst(Project) + "',";
                FormattedSql += UurSamenvattingNummer + ",";
                // The primary key is the next value of the FactureerHandmatigNummer counter in the
                // system table.
                FormattedSql += await HaalSysteemTabelIntOpNaam("FactureerHandmatigNummer") + ", '" + SqlTekst(HandmatigFacturerenOpmerking) +"')";

                // The discard means the insert is started but not awaited.
                _ = clMisaData.RunSQL(FormattedSql);
            }

            // The nacalculation row also stores BedragUren. VerzamelFactuur calls this with every
            // amount 0 and NacalculatieFactuur true, so its rows only record who invoiced which
            // project and period.
            if (NacalculatieFactuur)
            {
                string FormattedSql = "Insert into MA" + Program.VestigingString + "FactureerNacalculatie ( FactureerNacalculatieAantalKM,FactureerNacalculatieAantalUren,FactureerNacalculatieBedragUren,FactureerNacalculatieBedragKosten,FactureerNacalculatieComputer,FactureerNacalculatieDatum,FactureerNacalculatieGebruiker,FactureerNacalculatieJaar,FactureerNacalculatiePeriode,FactureerNacalculatieProject,UurSamenvattingNummer,FactureerNacalculatieNummer ) values (";
                FormattedSql += Convert.ToDouble(AantalKM).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += Convert.ToDouble(AantalUren).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += Convert.ToDouble(BedragUren).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += Convert.ToDouble(BedragKosten).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                FormattedSql += "'" + System.Environment.MachineName + "',";
                FormattedSql += "'" + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, false) + "',";
                FormattedSql += "'" + SqlTekst(Program.Gebruiker) + "',";
                FormattedSql += Jaar + ",";
                FormattedSql += Periode + ",";
                FormattedSql += "'" + SqlTekst(Project) + "',";
                FormattedSql += UurSamenvattingNummer + ",";
                FormattedSql += await HaalSysteemTabelIntOpNaam("FactureerNacalculatieNummer") + ")";

                _ = clMisaData.RunSQL(FormattedSql);
            }

        }

        /// <summary>
        /// Builds one combined concept invoice for a selection of projects. After a rights check, a
        /// selection check and a period confirmation, it prints the reports through
        /// NacalculatieProjecten. For each project included in the combined invoice it writes one
        /// invoice line, then marks hours and summaries as invoiced, then writes the invoice
        /// header, and finally mails a report.
        /// </summary>
        public static async void VerzamelFactuur(string SelectProjecten, string ProjectCodeStart, string PeriodeVan, string PeriodeTot, string ProjCode, string Jaar, string AdmCode, int AdmJaar, ScriptaDataGridView dgvSelect)
        {


            // The FACTVERZ right is required unless the user is a ScriptaMedewerker.
            if (!await clBevoegdheden.BevoegdheidGebruiker("FACTVERZ", Program.Gebruiker) && !Program.ScriptaMedewerker)
            {
                ScriptaMessageBoxNew.Show("U heeft geen toegang tot deze optie", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }

            // With no explicit selection, the project code prefix must be at least 3 characters.
            // For example, prefix "80" aborts while "801" continues.
            if (SelectProjecten == "" && ProjectCodeStart.Length < 3)
            {
                ScriptaMessageBoxNew.Show("Verzamelfactuur werkt alleen op een selectie van projecten, bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;
            }


            // A range such as 3 to 5 needs an explicit Yes. Any other answer stops before anything
            // is written.
            if (PeriodeVan!= PeriodeTot )
            {
                if (ScriptaMessageBoxNew.Show("Deze optie is in principe om één periode via verzamelfacturen te factureren. Weet u zeker dat u periode " + PeriodeVan + " tm " + PeriodeTot + " wilt factureren?", "Meerdere periodes", MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", "n/a") != DialogResult.Yes)
                {
                    return;
                }
                
            }

            // Both flags are reset so this run prints no PDFs directly and shows no message per
            // project without hours.
            privDirectAfdrukken = false;
            MeldGeenUren = false;
            // ProjCode is passed as the selection criterion, which NacalculatieProjecten uses only
            // in the name of the merged PDF.
            var dtVerzamelFactuur = await NacalculatieProjecten(AdmCode, AdmJaar, dgvSelect, PeriodeVan, PeriodeTot, ProjCode);

            // One timestamp is shared by every invoice line and by the header. The true variant is
            // put into the SQL without surrounding quotes.
            string TransactieDatum = ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);

            DataTable x;
            // One concept invoice number is fetched for the whole run and used for every line and
            // for the header, both as volgnummer and as Ord_nr.
            int ConceptFactuurNummer = await HaalSysteemTabelIntOpNaam("ConceptFactuurVolgnummer");

            string ArtCode = "";

            var dtArtikelKilometer = await clMisaData.dtAlgemeenAsync("Select ArtikelKilometer from MA" + Program.VestigingString + "Administraties where AdminCode = '" + SqlTekst(AdmCode) + "'", "");
            // Rows[0] requires that the administration exists. An empty kilometre article number
            // aborts the run before any line is written.
            if (dtArtikelKilometer.Rows[0]["ArtikelKilometer"].ToString() == "")
            {
                ScriptaMessageBoxNew.Show("Vul bij de stamgegevens van de administratie het artikelnummer voor kilometers nog in, verzamelfactuur afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;

            }

            // The project joined with its product group supplies the article code for every line
            // and the debtor Sub_Nr for the header. Rows[0] requires a match for ProjCode.
            x = await clMisaData.dtAlgemeenAsync("Select Emp_Nr, Sub_Nr, ArtikelNummer from MA" + Program.VestigingString + "Projects as Projects Inner join MA" + Program.VestigingString + "ProductGroep as Productgroepen on Projects.ProductGroepNummer = Productgroepen.ProductGroepNummer  where Proj_Code = '" + SqlTekst(ProjCode) + "' ","");
            ArtCode = x.Rows[0]["ArtikelNummer"].ToString().Trim();
             string SubNummer = x.Rows[0]["Sub_Nr"].ToString();
            if (SubNummer == "")
            {
                ScriptaMessageBoxNew.Show("Debiteurnummer niet gevuld bij project: " + ProjCode + " bewerking afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                return;

            }

            // PeriodeTot is the period printed on the header and in Comment2, even when the range
            // starts earlier.
            int Periode = Convert.ToInt32(PeriodeTot);

            string Comment2 = "Over periode " + Periode.ToString() + " brengen wij u in rekening:";
            string Comment3 = "";

            double TotaalFactuurBedrag = 0;
            // The mail body is built up during the loop and names the computer, user, version,
            // criteria and each invoiced project with its total.
            string EmailInhoud = "Op computer " + System.Environment.MachineName + " is door gebruiker: " + Program.Gebruiker + "  met versie: " + Computer.VersieNummer().ToString() + " een verzamelfactuur gemaakt.\r\n\r\n";
            EmailInhoud += "Criteria: " + ProjectCodeStart + ", " + SelectProjecten + " Periode vanaf: " + PeriodeVan.ToString() + " tot " + PeriodeTot.ToString() + "\r\n";
            EmailInhoud += "De volgende projecten zijn opgenomen in de verzamelfactuur: ";

            for (int i = 0; i < dtVerzamelFactuur.Rows.Count; i++)
            {

                // NietInVerzamel is copied from the grid by NacalculatieProjecten. Flagged
                // projects still get a report, but they get no invoice line and their hours are
                // not marked.
                if (!Convert.ToBoolean(dtVerzamelFactuur.Rows[i]["NietInVerzamel"].ToString()))
                {
                    // With "n2" and InvariantCulture, 1234.5 becomes "1,234.50", and removing
                    // commas leaves "1234.50" for the mail and for the SQL.
                    EmailInhoud += "\r\n" + dtVerzamelFactuur.Rows[i]["Project"].ToString() + "  " + Convert.ToDouble(dtVerzamelFactuur.Rows[i]["Totaal"]).ToString("n2", System.Globalization.CultureInfo.InvariantCulture).Replace(",", "");
                    string FormattedSql = "Insert into MA" + Program.VestigingString + "ConceptFactuurRegels (ConceptFactuurRegelNummer, ConceptFactuurVolgnummer, ConceptFactuurRegelOrd_nr, ConceptFactuurRegelGebruiker, ConceptFactuurRegelDatum, ConceptFactuurRegelUnit_Desc, ConceptFactuurRegelProject, ConceptFactuurRegelArt_Desc1, ConceptFactuurRegelEmp_Nr, ConceptFactuurRegelArt_Code, ConceptFactuurRegelArt_Amt, ConceptFactuurRegelArt_Px, ConceptFactuurRegelArt_Qty, ConceptFactuurRegelComputer) values (";
                    // Each line takes its own number from the ConceptFactuurRegelNummer counter.
                    int ConceptFactuurRegelNummer = await HaalSysteemTabelIntOpNaam("ConceptFactuurRegelNummer");
                    FormattedSql += ConceptFactuurRegelNummer + ", ";
                    FormattedSql += ConceptFactuurNummer + ", ";
                    // The concept invoice number is written twice, as volgnummer and as order
                    // number.
                    FormattedSql += ConceptFactuurNummer + ", ";
                    FormattedSql += "'" + SqlTekst(Program.Gebruiker) + "', ";
                    FormattedSql += TransactieDatum + ", ";
                    //Unit_Description
                    FormattedSql += "'" + SqlTekst(dtVerzamelFactuur.Rows[i]["Project"].ToString()) + "', ";
                    FormattedSql += "'" + SqlTekst(dtVerzamelFactuur.Rows[i]["Project"].ToString()) + "', ";
                    FormattedSql += "'" + SqlTekst(dtVerzamelFactuur.Rows[i]["ProjectOmschrijving"].ToString()) + "', ";
                    // The employee number of the line is left empty.
                    FormattedSql += "'',  ";
                    FormattedSql += "'" + SqlTekst(ArtCode) + "', ";
                    //ConceptFactuurRegelArt_Amt
                    FormattedSql += "" + Convert.ToDouble(dtVerzamelFactuur.Rows[i]["Totaal"]).ToString("n2", System.Globalization.CultureInfo.InvariantCulture).Replace(",", "") + ", ";
                    //ConceptFactuurRegelArt_Px
                    FormattedSql += "" + Convert.ToDouble(dtVerzamelFactuur.Rows[i]["Totaal"]).ToString("n2", System.Globalization.CultureInfo.InvariantCulture).Replace(",", "") + ", ";
                    // Quantity 1 with price and amount both equal to the project total makes each
                    // line worth exactly that project's total.
                    FormattedSql += "1, ";
                    FormattedSql += "'" + System.Environment.MachineName + "');";

                    await clMisaData.RunSQL(FormattedSql);

                    // The header total adds the unrounded doubles and is formatted only when the
                    // header is written.
                    TotaalFactuurBedrag += Convert.ToDouble(dtVerzamelFactuur.Rows[i]["Totaal"]);


                    //'Projecten en samenvattingen aanpassen in verband met de facturering.
                    await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Uren set UurGefactureerd = true where  UurPeriode <= " + Convert.ToInt32(PeriodeTot) + " and UurPeriode >= " + Convert.ToInt32(PeriodeVan) + " and UurJaar = " + Convert.ToInt32(Jaar) + " and UurGefactureerd = false  and UurAfgeboekt = false  and UurProject = '" + SqlTekst(dtVerzamelFactuur.Rows[i]["Project"].ToString()) + "'");

                    // The hours in the period range of Jaar that were not invoiced or written off
                    // have just been marked invoiced. This query then takes the first summary row
                    // of the project, in any year, whose number goes into the nacalculation log.
                    var dtUurSamenvatting = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "UurSamenvatting where UurProject = '" + SqlTekst(dtVerzamelFactuur.Rows[i]["Project"].ToString()) + "';", "");
                    if (dtUurSamenvatting.Rows.Count > 0)
                    {
                        // PeriodeVan is passed as the upper period. For example, a range of 3 to 5
                        // marks summary rows of periods 1 to 3 as invoiced. The call is async void
                        // and is not awaited.
                        UpdateUurSamenvatting(Convert.ToInt32(dtUurSamenvatting.Rows[0]["UurSamenvattingNummer"]), dtVerzamelFactuur.Rows[i]["Project"].ToString(), Convert.ToInt32(Jaar), Convert.ToInt32(PeriodeVan), 0, 0, 0, 0, 0, false, true);
                    }

                }

            }

            // The header is always written into the active Program.Adm_Code, so the user is told
            // when the chosen administration differs.
            if (Program.Adm_Code != AdmCode)
            {
                ScriptaMessageBoxNew.Show("De conceptfactuur wordt weggeschreven in administratie " + Program.Adm_Code, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

            }

            //Hoofdfactuur wegschrijven

            {
                // The header holds the debtor, the summed amount, the shared timestamp as order
                // date, the project, and three comment lines describing the selection and the
                // periods.
                string FormattedSql = "Insert into MA" + Program.VestigingString + "ConceptFactuur (ConceptFactuurVolgnummer, ConceptFactuurComputer, ConceptFactuurDatum, ConceptFactuurGebruiker, ConceptFactuurExt_Desc, ConceptFactuurProj_Desc, ConceptFactuurSub_Nr, ConceptFactuurBedrag, ConceptFactuurOrd_Date, ConceptFactuurPeriode, ConceptFactuurOrd_Nr, ConceptFactuurProj_Code, ConceptFactuurComment1, ConceptFactuurComment2, ConceptFactuurComment3, ConceptFactuurAdministratie ) values (";
                FormattedSql += ConceptFactuurNummer + ", ";
                FormattedSql += "'" + System.Environment.MachineName + "', ";
                FormattedSql += "" + TransactieDatum + ", ";
                FormattedSql += "'" + SqlTekst(Program.Gebruiker) + "', ";
                FormattedSql += "'" + "Verenigingsfactuur" + "', ";
                FormattedSql += "'" + "Verenigingsfactuur" + "', ";
                FormattedSql += "'" + SqlTekst(SubNummer) + "', ";
                // The total is formatted the same way as the lines. For example, 1234.5 becomes
                // "1234.50", followed by the order date.
                FormattedSql += "" + TotaalFactuurBedrag.ToString("n2", System.Globalization.CultureInfo.InvariantCulture).Replace(",", "") + "," + TransactieDatum + ", ";
                FormattedSql += "" + Periode + ", ";
                FormattedSql += "" + ConceptFactuurNummer + ", ";
                FormattedSql += "'" + SqlTekst(ProjCode) + "', ";
                FormattedSql += "'" + SqlTekst("Verzamelfactuur " + SelectProjecten + ", per: " + PeriodeVan  + " tm " + PeriodeTot) + "', ";
                FormattedSql += "'" + SqlTekst(Comment2) + "', ";
                FormattedSql += "'" + SqlTekst(Comment3) + "', ";
                FormattedSql += "'" + SqlTekst(Program.Adm_Code) + "')";

                await clMisaData.RunSQL(FormattedSql);
            }

            // Tells the user that the concept invoice is picked up at the next exchange run.
            // Nothing more is done with it here.
            ScriptaMessageBoxNew.Show("Verzamelfactuur wordt de volgende keer met AccountView uitgewisseld", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

            EmailInhoud += " \r\n\r\nDeze functionaliteit zit in class clMisaUtil, functie VerzamelFactuur";
            // The mail is sent fire-and-forget, so a send failure does not stop or report back to
            // this method.
            clAsync.FireAndForget(new EMailObject() { m_DirectTransmit = true, pubAfzender = "rapportage@mail.example", pubGeadresseerde = "rapportage@mail.example", pubOnderwerp = "BelvoBex, verslag facturatie verzamelfactuur", pubInhoud = EmailInhoud }.Verstuur());
        }

        /// <summary>
        /// For each grid row, reads the visible hour rows of the project in months PeriodeVan to
        /// PeriodeTot of AdmJaar, or the older Tim_Line rows for earlier years. It sums amounts and
        /// kilometres, writes a PDF through ReportProject and records the project in dtProjecten.
        /// At the end it merges the PDFs, shows a summary and returns dtProjecten. The grid needs
        /// the columns UurProject, Proj_Desc, Emp_Nr and NietInVerzamel, and Proj_Code for the
        /// older branch.
        /// </summary>
        public static async Task<DataTable> NacalculatieProjecten(string AdmCode, int AdmJaar, ScriptaDataGridView dgvSelect, string PeriodeVan, string PeriodeTot, string SelectieCriterium, bool InclusiefNulRegels = false)
        {

            // Only reports that were actually written go into this list for the merge.
            List<string> FilenamesCreated = new List<string>();
            AfdrukMededelingen = new List<string>();


            // The table is rebuilt with a fixed column order that matches the object array added
            // per project below.
            dtProjecten = new DataTable();


            dtProjecten.Columns.Add(new DataColumn("Project", typeof(string)));
            dtProjecten.Columns.Add(new DataColumn("ProjectOmschrijving", typeof(string)));
            dtProjecten.Columns.Add(new DataColumn("Uren", typeof(double)));
            dtProjecten.Columns.Add(new DataColumn("KM", typeof(double)));
            dtProjecten.Columns.Add(new DataColumn("Totaal", typeof(double)));
            dtProjecten.Columns.Add(new DataColumn("NietInVerzamel", typeof(bool)));
            dtProjecten.Columns.Add(new DataColumn("LocatieRapport", typeof(string)));

            DataTable dtUren = new DataTable();

            for (int i = 0; i < dgvSelect.Rows.Count; i++)
            {
                string sqlUren;
                string ProjectCode = dgvSelect.Rows[i].Cells["UurProject"].Value.ToString();

                // The periods are months: month(UurDatum) is compared to them within UurJaar. For
                // example, "3" and "5" select March through May.
                sqlUren = "Select * from MA" + Program.VestigingString + "Uren where  UurProject = '" + SqlTekst(dgvSelect.Rows[i].Cells["UurProject"].Value.ToString()) + "' and month(UurDatum) >= " + Convert.ToInt32(PeriodeVan) + " and month(UurDatum) <= " + Convert.ToInt32(PeriodeTot) + " and UurRegelVerborgen = false  and UurJaar =  " + AdmJaar;

                // By default only rows with UurAantal above 0 are read. InclusiefNulRegels also
                // keeps zero and negative rows.
                if (!InclusiefNulRegels)
                {
                    sqlUren = sqlUren + " and UurAantal > 0 ";
                }

                sqlUren = sqlUren + " order by UurDatum";
                // For years before the cutoff tested here, the query is replaced completely. It
                // reads Tim_Line by DJ_PerNr, skips KM rows and ignores the zero-row filter.
                if (AdmJaar < 2015)
                {
                    sqlUren = "Select * from MA" + Program.VestigingString + "Tim_Line where Adm_Code = '" + SqlTekst(AdmCode) + "' and DJ_PerNr >= " + Convert.ToInt32(PeriodeVan) + " and DJ_PerNr <= " + Convert.ToInt32(PeriodeTot) + " and PC_CODE <> 'KM'  and Proj_Code = '" + SqlTekst(ProjectCode) + "' order by Tim_Date, Rec_Id;";
                }

                
                    dtUren = await clMisaData.dtAlgemeenAsync(sqlUren, "");

                if (dtUren.Rows.Count > 0)
                {
                    

                    // Index 0 is filler so the month number indexes directly. For example,
                    // PeriodeVan "3" and PeriodeTot "5" give "Maart tot en met Mei" followed by
                    // the year. Numbers outside 0 to 12 throw.
                    string[] MaandIndeling = { "Nul", "Januari", "Februari", "Maart", "April", "Mei", "Juni", "Juli", "Augustus", "September", "Oktober", "November", "December" };
                    var Periode = MaandIndeling[Convert.ToInt32(PeriodeVan)];
                    if (PeriodeTot != PeriodeVan)
                    {
                        Periode = Periode + " tot en met " + MaandIndeling[Convert.ToInt32(PeriodeTot)];
                    }

                    Periode = Periode + " " + AdmJaar.ToString();

                    double Totaal = 0d;
                    double Uren = 0d;
                    double KM = 0d;
                    // Each row adds quantity times rate. For example, 3 h at 50 plus 1.5 h at 60
                    // gives Totaal 240 and Uren 4.5. In the older branch Uren stays 0.
                    for (int j = 0; j < dtUren.Rows.Count; j++)
                    { 
                        if (AdmJaar < 2015)
                        {
                            Totaal += Convert.ToDouble(dtUren.Rows[j]["Item_Qty"]) * Convert.ToDouble(dtUren.Rows[j]["PX_Sell"]);
                        }
                        else
                        {
                            Totaal += Convert.ToDouble(dtUren.Rows[j]["UurAantal"]) * Convert.ToDouble(dtUren.Rows[j]["UurTarief"]);
                            Uren += Convert.ToDouble(dtUren.Rows[j]["UurAantal"]);
                        }
                    }

                    // The report gets the hours table alone, or the hours and kilometre tables
                    // when kilometre rows exist.
                    DataTable[] dtTabellen = new DataTable[] { dtUren };


                    if (AdmJaar < 2015)
                    {
                        // The older kilometre query uses the grid's Proj_Code column, whereas the
                        // hour rows were selected by UurProject.
                        var dtKM = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Tim_Line where Adm_Code = '" + SqlTekst(AdmCode.Trim()) + "' and DJ_PerNr >= " + Convert.ToInt32(PeriodeVan) + " and DJ_PerNr <= " + Convert.ToInt32(PeriodeTot) + " and PC_CODE = 'KM'  and Proj_Code = '" + SqlTekst(dgvSelect.Rows[i].Cells["Proj_Code"].Value.ToString()) + "' order by Tim_Date, Rec_Id;","");
                        if (dtKM.Rows.Count > 0)
                        {
                            dtTabellen = new DataTable[] { dtUren, dtKM };
                            for (int j = 0; j < dtKM.Rows.Count; j++)
                            {
                                Totaal += Convert.ToDouble(dtKM.Rows[j]["Item_Qty"]) * Convert.ToDouble(dtKM.Rows[j]["PX_Sell"]);
                                KM += Convert.ToDouble(dtKM.Rows[j]["Item_Qty"]);
                            }

                        }


                    }
                    else
                    {
                        //'KM toevoegen
                        var dtKM = await clMisaData.dtAlgemeenAsync("Select UurKilometer as UurAantal, UurTariefKM as UurTarief,UurKMOmschrijving as UurOmschrijving, UurDatum, UurGebruiker, UurMedewerker  from MA" + Program.VestigingString + "Uren where UurKilometer <> 0  and UurProject = '" + SqlTekst(dgvSelect.Rows[i].Cells["UurProject"].Value.ToString()) + "' and month(UurDatum) >= " + Convert.ToInt32(PeriodeVan) + " and month(UurDatum) <= " + Convert.ToInt32(PeriodeTot) + " and UurJaar =  " + AdmJaar + " order by UurDatum","");
                        // The kilometre columns are aliased to UurAantal, UurTarief and
                        // UurOmschrijving, so ReportProject handles these rows like hour rows. For
                        // example, 120 km at 0.23 adds 27.6 to Totaal and 120 to KM. This query
                        // does not filter on UurRegelVerborgen.
                        if (dtKM.Rows.Count > 0)
                        {
                            dtTabellen = new DataTable[] { dtUren, dtKM };
                            for (int j = 0; j < dtKM.Rows.Count; j++)
                            {
                                Totaal += Convert.ToDouble(dtKM.Rows[j]["UurAantal"]) * Convert.ToDouble(dtKM.Rows[j]["UurTarief"]);
                                KM += Convert.ToDouble(dtKM.Rows[j]["UurAantal"]);
                            }
                        }
                    }
                    // ReportProject adds display columns to these same tables and returns the
                    // written path, or the text "Niet afgedrukt" when creation failed.
                    var Locatie = ReportProject(dtTabellen, ProjectCode, dgvSelect.Rows[i].Cells["Proj_Desc"].Value.ToString(), dgvSelect.Rows[i].Cells["Emp_Nr"].Value.ToString(), Periode, Totaal, AdmJaar, AdmCode, PeriodeVan, PeriodeTot);
                    // A failed report is left out of the merge, but the project is still added
                    // below with "Niet afgedrukt" as its location.
                    if (Locatie != "Niet afgedrukt")
                    {
                        FilenamesCreated.Add(Locatie);
                    }

                    var ProjectOmschrijving = dgvSelect.Rows[i].Cells["Proj_Desc"].Value.ToString().Trim();

                    // The values follow the column order set above: Project, ProjectOmschrijving,
                    // Uren, KM, Totaal, NietInVerzamel, LocatieRapport.
                    dtProjecten.Rows.Add(new object[] { ProjectCode, ProjectOmschrijving, Uren, KM, Totaal, Convert.ToBoolean(dgvSelect.Rows[i].Cells["NietInVerzamel"].Value), Locatie });

                    //' minstens één regel gevonden.
                }
                else
                {
                    // Projects without rows are not added to dtProjecten, so VerzamelFactuur
                    // writes no line for them.
                    AfdrukMededelingen.Add(ProjectCode + ", Geen uren aangetroffen.");
                    if (MeldGeenUren)
                    {
                        ScriptaMessageBoxNew.Show("Geen uren aangetroffen voor " + ProjectCode + " in periode " + PeriodeVan, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");
                    }

                }


            }

            // The merged name is the report folder, a yyyyMMdd-HHmm timestamp, "_Totaal_" and the
            // trimmed upper-case criterion. For example, criterion " 801 " ends in
            // "_Totaal_801.pdf".
            var CombinedFileName = ZoekLocatiePDFOutput(AdmCode, PeriodeVan, PeriodeTot) + "\\" + DateTime.Now.ToString("yyyyMMdd-HHmm") + "_Totaal_" + SelectieCriterium.ToUpper().Trim() + ".pdf";
            // A merge happens only when at least two reports were written. A single report stays
            // only under its own name.
            if (FilenamesCreated.Count > 1)
            {
                clPDFUtils.MergePDFFiles(CombinedFileName, FilenamesCreated);
                AfdrukMededelingen.Add("Gecombineerd " + CombinedFileName);
            }

            var X = "Resultaat nacalculatie projecten:\r\n";
            for (int i = 0; i < AfdrukMededelingen.Count; i++)
            {
                X += AfdrukMededelingen[i] + "\r\n";
            }

            // The folder text comes from the last ReportProject call of this run, or from an
            // earlier run when no project here had rows.
            X += LocatiePDFAfdrukken;

            ScriptaMessageBoxNew.Show(X, "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "n/a");

            return dtProjecten;
        }

        /// <summary>
        /// Ensures the missing-folder warning in ZoekLocatiePDFOutput appears at most once per
        /// process.
        /// </summary>
        private static bool MessageLocationNotAvailableShown = false;

        /// <summary>
        /// Adds display columns to every passed table, defines the report columns and headers, and
        /// builds the file name from the project and periods. It then creates the PDF and
        /// optionally prints it, returning the path, or the text "Niet afgedrukt" on failure.
        /// </summary>
        public static string ReportProject(DataTable[] dtUren, string ProjectCode, string ProjectOmschrijving, string ProjectLeider, string Periode, double Totaal, int AdmJaar, string AdmCode, string PeriodeVan, string PeriodeTot)
        {
            clRapport frRapportUurtje;
            frRapportUurtje = new clRapport();

            // GetUpperBound(0) is the last index. The six columns are added to the caller's
            // tables, so the same table cannot be passed twice: the second Add would fail because
            // the names exist.
            for (int i = 0; i <= dtUren.GetUpperBound(0); i++)
            {
                dtUren[i].Columns.Add(new DataColumn("Datum", typeof(string)));
                dtUren[i].Columns.Add(new DataColumn("Uren", typeof(string)));
                dtUren[i].Columns.Add(new DataColumn("Tarief", typeof(string)));
                dtUren[i].Columns.Add(new DataColumn("Bedrag", typeof(double)));
                dtUren[i].Columns.Add(new DataColumn("BedragStr", typeof(string)));
                dtUren[i].Columns.Add(new DataColumn("Maand", typeof(int)));


                for (int j = 0; j < dtUren[i].Rows.Count; j++)
                {
                    // The older rows fill every display column except Maand, because the older
                    // layout shows DJ_PerNr in the period column.
                    if (AdmJaar < 2015)
                    {
                        dtUren[i].Rows[j]["Datum"] = Convert.ToDateTime(dtUren[i].Rows[j]["Tim_Date"]).ToShortDateString();
                        // Display strings use "n2" in the current culture. For example, 1234.5
                        // shows as "1.234,50" under a Dutch culture, while Bedrag keeps the raw
                        // double.
                        dtUren[i].Rows[j]["Uren"] = Convert.ToDouble(dtUren[i].Rows[j]["Item_Qty"]).ToString("n2");
                        dtUren[i].Rows[j]["Tarief"] = Convert.ToDouble(dtUren[i].Rows[j]["Px_Sell"]).ToString("n2");
                        double Bedrag = (Convert.ToDouble(dtUren[i].Rows[j]["Item_Qty"]) * Convert.ToDouble(dtUren[i].Rows[j]["Px_Sell"]));
                        dtUren[i].Rows[j]["Bedrag"] = Bedrag;
                        dtUren[i].Rows[j]["BedragStr"] = Bedrag.ToString("n2");
                    }
                    else
                    {
                        DateTime RegelDatum = Convert.ToDateTime(dtUren[i].Rows[j]["UurDatum"]);
                        dtUren[i].Rows[j]["Datum"] = RegelDatum.ToShortDateString();
                        dtUren[i].Rows[j]["Uren"] = Convert.ToDouble(dtUren[i].Rows[j]["UurAantal"]).ToString("n2");
                        dtUren[i].Rows[j]["Tarief"] = Convert.ToDouble(dtUren[i].Rows[j]["UurTarief"]).ToString("n2");
                        double Bedrag = (Convert.ToDouble(dtUren[i].Rows[j]["UurAantal"]) * Convert.ToDouble(dtUren[i].Rows[j]["UurTarief"]));
                        dtUren[i].Rows[j]["Bedrag"] = Bedrag;
                        dtUren[i].Rows[j]["BedragStr"] = Bedrag.ToString("n2");
                        // Maand is the month number of the row date, shown in the "Per" column of
                        // the newer layout.
                        dtUren[i].Rows[j]["Maand"] = RegelDatum.Month;



                    }

                }

                // Every table, hours and kilometres alike, becomes a data block of the same report
                // with the same column set.
                frRapportUurtje.pubdtGegevens.Add(dtUren[i]);
            }

            if (AdmJaar < 2015)
            {

                // The Kolom arguments are header, field, width, position, totalise flag, total
                // label and alignment. The "Subtotaal" label sits on the description column.
                frRapportUurtje.addKolom(Kolom("Per", "DJ_PerNr", 4, 0, false, "", "L"));
                frRapportUurtje.addKolom(Kolom("Datum", "Datum", 12, 1, false, "", "R"));
                frRapportUurtje.addKolom(Kolom("Med", "Emp_Nr", 8, 0, false, "", "L"));
                frRapportUurtje.addKolom(Kolom("Omschrijving", "Tim_Desc", 30, 4, false, "Subtotaal", "L"));
            }
            else
            {
                frRapportUurtje.addKolom(Kolom("Per", "Maand", 4, 0, false, "", "L"));
                frRapportUurtje.addKolom(Kolom("Datum", "Datum", 12, 1, false, "", "R"));
                frRapportUurtje.addKolom(Kolom("Med", "UurMedewerker", 8, 0, false, "", "L"));
                frRapportUurtje.addKolom(Kolom("Omschrijving", "UurOmschrijving", 30, 4, false, "Subtotaal", "L"));

            }

            // Aantal and Bedrag are flagged for totalising. The price column is not.
            frRapportUurtje.addKolom(Kolom("Aantal", "Uren", 8, 3, true, "", "R"));
            frRapportUurtje.addKolom(Kolom("Prijs", "Tarief", 8, 6, false, "", "R"));
            frRapportUurtje.addKolom(Kolom("Bedrag", "BedragStr", 12, 7, true, "", "R"));



            // The page header, the four header lines and the report header with administration,
            // date and time appear on the report.
            frRapportUurtje.pubHeaderPage = "Nacalculatie";
            frRapportUurtje.pubHeader1 = "Projectnummer: " + ProjectCode;
            frRapportUurtje.pubHeader2 = "Projectomschr.: " + ProjectOmschrijving;
            frRapportUurtje.pubHeader3 = "Projectleider: " + ProjectLeider;
            frRapportUurtje.pubHeader4 = "Periode: " + Periode;
            frRapportUurtje.pubReportHeader = AdmCode + " - " + DateTime.Today.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();

            // These parameter labels are added without values.
            frRapportUurtje.pubListParameters.Add("Debiteur: ");
            frRapportUurtje.pubListParameters.Add("Projectstatus: ");
            frRapportUurtje.pubListParameters.Add("Periode: ");

            //'Bestandsnaam generen.
            frRapportUurtje.pubFileLocation = ZoekLocatiePDFOutput(AdmCode, PeriodeVan, PeriodeTot);
            // The summary text names the period range and the folder, without the file name.
            LocatiePDFAfdrukken = "Rapporten over de periode: " + PeriodeVan.ToString() + " tot " + PeriodeTot.ToString() + "\r\nWeggeschreven naar:\r\n" + frRapportUurtje.pubFileLocation;
            LocatiePDFAfdrukken = "Rapporten over de periode: " + PeriodeVan.ToString() + " tot " + PeriodeTot.ToString() + "\r\nWeggeschreven naar:\r\n" + frRapportUurtje.pubFileLocation;

            // For example, project "801 " with periods "3" and "5" becomes "801_P03-05.pdf" inside
            // the folder.
            frRapportUurtje.pubFileLocation += "\\" + ProjectCode.Trim() + "_P" + PeriodeVan.PadLeft(2, '0') + "-" + PeriodeTot.PadLeft(2, '0') + ".pdf";
            // The full path is stored before creation, so pubLaatsteBestandsnaam also holds paths
            // of reports that failed.
            pubLaatsteBestandsnaam = frRapportUurtje.pubFileLocation;



            DataTable dtTotaalRegel;
            dtTotaalRegel = new DataTable();
            dtTotaalRegel.Columns.Add(new DataColumn("Totaal", typeof(string)));
            // The total line uses the current culture, unlike the invariant format used for SQL
            // elsewhere in this class.
            dtTotaalRegel.Rows.Add(new object[] { Totaal.ToString("n2", System.Globalization.CultureInfo.CurrentCulture) });
            frRapportUurtje.pubdtTotaal = dtTotaalRegel;
            frRapportUurtje.pubfontHeadinGroot = FontFactory.GetFont("Helvetica", 14, Font.NORMAL);
            frRapportUurtje.pubfontHeading = FontFactory.GetFont("Helvetica", 10, Font.NORMAL);



            // When creation throws, ScriptaMedewerker users see the exception text. Everyone then
            // gets a message that the file is often still open, and the method returns "Niet
            // afgedrukt" so the caller skips the file in the merge.
            try
            {
                frRapportUurtje.CreatePDFReport();
                AfdrukMededelingen.Add(ProjectCode + " afgedrukt");
            }
            catch (Exception ex)
            {
                if (Program.ScriptaMedewerker)
                {
                    ScriptaMessageBoxNew.Show("Foutmelding afdrukken PDF rapport:\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                }

                ScriptaMessageBoxNew.Show("Niet gelukt rapport " + frRapportUurtje.pubFileLocation + " aan te maken, vaak staat het bestand nog open", false);
                return "Niet afgedrukt";
            }

            // Printing waits one second after creation and stores the printer name that printPDF
            // returns for the next report.
            if (privDirectAfdrukken)
            {
                System.Threading.Thread.Sleep(1000);
                privPrinterNaam = frRapportUurtje.printPDF(frRapportUurtje.pubFileLocation, privPrinterNaam, 1);
            }

            return frRapportUurtje.pubFileLocation;

        }

        /// <summary>
        /// The base folder comes from the first branch row, with slashes turned into backslashes.
        /// If that value is empty, or the folder is not available, a local default folder is used
        /// without subfolders. Otherwise the administration and a "VV-TT" period folder are
        /// appended. For example, "X:/Rap" with ADM and periods 3 to 5 gives "X:\Rap\ADM\03-05".
        /// </summary>
        public static string ZoekLocatiePDFOutput(string AdmCode, string PeriodeVan, string PeriodeTot)
        {
            var Locatie = Program.dtVestiging.Rows[0]["LocatieNacalculatieRapporten"].ToString().Replace("/", "\\");
            if (Locatie == "")
            {
                return @"c:\myfiles\belvobex\" + Program.VestigingString;
            }
            // The warning about an unavailable folder is shown only once per process. Later calls
            // fall back silently.
            if (Locatie != "" && !Computer.BestaatMyFiles(Locatie, ""))
            {
                if (!MessageLocationNotAvailableShown)
                {
                    ScriptaMessageBoxNew.Show(Locatie + " bestaat niet en kan niet aangemaakt worden, rapport wordt opgeslagen in c:\\myfiles\\belvobex\\" + Program.VestigingString, "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                    MessageLocationNotAvailableShown = true;
                }
                
                return @"c:\myfiles\belvobex\" + Program.VestigingString;
            }

            Locatie += "\\" + AdmCode + "\\" + PeriodeVan.PadLeft(2, '0') + "-" + PeriodeTot.PadLeft(2, '0');
            return Locatie;
        }

        /// <summary>
        /// Maps the positional arguments onto a report column definition. TotaalKolom ends up in
        /// TotaalTekst.
        /// </summary>
        static PDFRapport.clRapport.pubKolom Kolom(string KopNaam, string VeldNaam, int Breedte, int Positie, bool    Totaliseren, string TotaalKolom, string Alignment)

        {
            return new PDFRapport.clRapport.pubKolom() { KopNaam = KopNaam, VeldNaam = VeldNaam, Breedte = Breedte, Positie = Positie , Totaliseren = Totaliseren, Alignment = Alignment, TotaalTekst = TotaalKolom };
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal: null becomes empty, each backslash is
        /// doubled and each single quote is doubled. For example, a'b\c becomes a''b\\c.
        /// </summary>
        private static string SqlTekst(string Waarde)
        {
            return (Waarde ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reads the project type flagged as default from the shared MAccProjectTypes table, which
        /// has no branch suffix. It sets that type on every branch project whose type is null. With
        /// no default nothing changes, and with several defaults the first row is used.
        /// </summary>
        public static async void DefaultProjectType()
        {
            var dtDefaultProjectType = await clMisaData.dtAlgemeenAsync("Select * from MAccProjectTypes where ProjectTypeDefault = true","");

            if (dtDefaultProjectType.Rows.Count > 0)
            {
               await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Projects set ProjectTypeNummer = " + dtDefaultProjectType.Rows[0]["ProjectTypeNummer"].ToString() + " where isnull(ProjectTypeNummer);");
            }
            
        }

        /// <summary>
        /// The last period summarised for all projects, cached for the lifetime of the process. -1
        /// means it has not been looked up yet.
        /// </summary>
        static int PeriodeTotaalSamenvatting = -1;
        /// <summary>
        /// Recalculates hour and kilometre rates for one month, with Periode 1 to 12 in Jaar,
        /// either for all projects (empty ProjectSelectie) or for one project. It then upserts the
        /// summaries, deletes stale summary rows and logs the run. It returns false when the user
        /// declines or no rows are found.
        /// </summary>
        public static async Task<bool> SamenvattenUren(string Administratie, int Jaar, int Periode, string ProjectSelectie, bool DirectVerwijderen, bool AfdrukkenRapport = true )
        {
            
            DateTime StartTijd = System.DateTime.Now;

            // A run over all projects records its period directly, even when nothing changed.
            if (ProjectSelectie == "")
            {
                //'Periode waarin generiek is samengevat, ook voortbouwen als er geen veranderingen zijn.
                PeriodeTotaalSamenvatting = Periode;
            }
            else
            {
                // For project runs, the cache is filled once from the newest generic run of the
                // administration. If none exists it stays -1, and every period counts as not yet
                // summarised.
                if (PeriodeTotaalSamenvatting == -1)
                {
                    //'Periode waarin voor alle projectenn is samengevat bepalen.
                    var dtPeriodeSamenvatting = await clMisaData.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "UrenSamenvattingen where UrenSamenvattingAdministratie = '" + SqlTekst(Administratie) + "' and UrenProjectSelectie = '' order by UrenSamenvattingPeriode DESC","");
                    if (dtPeriodeSamenvatting.Rows.Count > 0)
                    {
                        PeriodeTotaalSamenvatting = Convert.ToInt32(dtPeriodeSamenvatting.Rows[0]["UrenSamenvattingPeriode"]);
                    }

                }
            }

            //'Laatst uitgevoerde generieke uursamenvatting
            DateTime LaatsteGeneriekeTijdStempel = DateTime.Now;

            // The newest generic run for this period supplies the timestamp used at the end.
            // Without one, the timestamp stays "now", which skips that final step.
            if (ProjectSelectie != "")
            {
                var dtTijdstempel = await clMisaData.dtAlgemeenAsync("Select * from MA" + ScriptaUtil.Program.VestigingString + "UrenSamenvattingen where UrenSamenvattingAdministratie = '" + SqlTekst(Administratie) + "' and UrenProjectSelectie = '' and UrenSamenvattingPeriode = " + Periode + " order by UrenSamenvattingenNummer DESC", "");
                if (dtTijdstempel.Rows.Count > 0)
                {
                    LaatsteGeneriekeTijdStempel = Convert.ToDateTime(dtTijdstempel.Rows[0]["UrenSamenvattingDatum"]);
                }
            }


            // Running a single project ahead of the generic summary for that period needs an
            // explicit Yes.
            if (ProjectSelectie != "" && Periode > PeriodeTotaalSamenvatting)
            {
                if (ScriptaMessageBoxNew.Show("Voor periode " + Periode + " heeft nog geen samenvatting van alle projecten plaatsgevonden." + "\r\n" + "Weet u zeker dat u project '" + ProjectSelectie + "' over periode " + Periode + " wilt uitvoeren? ", "Samenvatten periode " + Periode, MessageBoxButtons.YesNo, MessageBoxIcon.None, true, "", "n/a") != DialogResult.Yes)
                {
                    return false;
                }
            }

            //Verwijderen UurSamenvatting
            if (ProjectSelectie == "")
            {
                // Existing rows are first flagged OpnieuwBerekend = false. The upsert later sets
                // the flag back to 1, so rows left at false are removed by the delete after
                // writing.
                await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UurSamenvatting set OpnieuwBerekend = false where UurJaar = " + Jaar + " and UurPeriode = " + Periode + " and UurSamenvattingActief = true");
            }
            else
            {
                if (!DirectVerwijderen)
                {
                    await clMisaData.RunSQL("Update MA" + Program.VestigingString + "UurSamenvatting set OpnieuwBerekend = false where UurJaar = " + Jaar + " and UurPeriode = " + Periode + " and UurProject = '" + SqlTekst(ProjectSelectie) + "'");
                }
                else
                {
                    // With DirectVerwijderen, the project's summary rows for this period are
                    // deleted now instead of being flagged.
                    await clMisaData.RunSQL("Delete from  MA" + Program.VestigingString + "UurSamenvatting  where UurJaar = " + Jaar + " and UurPeriode = " + Periode + " and  '" + SqlTekst(ProjectSelectie) + "' = UurProject ");
                }
            }

            // The date range covers the whole month. For example, Periode 2 in a leap year runs
            // from the 1st to the 29th. A Periode outside 1 to 12 makes the DateTime constructor
            // throw.
            var DatumVanaf = new DateTime(Jaar, Periode, 1);
            var DatumTot = DatumVanaf.AddMonths(1).AddDays(-1);
            var mysqlDatumVanaf = ScriptaMySql.MaakMySqlDatum(DatumVanaf);
            var mysqlDatumTot = ScriptaMySql.MaakMySqlDatum(DatumTot);

            // The distinct employee, kind and project combinations of the month, limited to rows
            // without a fixed rate and not hidden. The selection uses LIKE, so a % in
            // ProjectSelectie matches several projects, while the deletes use equality.
            var sql = "Select distinct Uren.UurMedewerker, Uren.UurSoort, Uren.UurProject from MA" + Program.VestigingString + "Uren as Uren where Uren.UurDatum >= " + mysqlDatumVanaf + " and Uren.UurDatum <= " + mysqlDatumTot + " and Uren.FixeerTarief = false and Uren.UurRegelVerborgen = false";
            if (ProjectSelectie != "")
            {
                sql += " and  UurProject like '" + SqlTekst(ProjectSelectie) + "'";
            }

             var dtUurSoorten = ScriptaMySql.dtAlgemeen(sql,"","",true);

            // Returning here skips writing. Rows flagged false above stay flagged, and any rows
            // deleted above stay deleted.
            if (dtUurSoorten.Rows.Count == 0)
            {
                ScriptaMessageBoxNew.Show("Er zijn geen uursoorten om tarieven voor te berekenen, bewerking wordt afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, false, "", "formulier");
                return false;
            }

            for (int i = 0; i < dtUurSoorten.Rows.Count; i++)
            {
                String RegelMedewerker = dtUurSoorten.Rows[i]["UurMedewerker"].ToString().ToUpper();
                int RegelUurSoort = Convert.ToInt32(dtUurSoorten.Rows[i]["UurSoort"]);
                string Project = dtUurSoorten.Rows[i]["UurProject"].ToString();
                // The rate is looked up per combination for the first day of the month, with the
                // employee in upper case. It is then written to the rows of that combination in
                // the month whose rate is not fixed and that are not hidden.
                double Tarief = await clMisaUurtarief.VindTariefUur(RegelMedewerker, DatumVanaf, RegelUurSoort, Project);
                ScriptaMySql.RunSQL("Update MA" + Program.VestigingString + "Uren set UurTarief = " + Tarief.ToString(System.Globalization.CultureInfo.InvariantCulture) + " where UurMedewerker = '" + SqlTekst(RegelMedewerker) + "'  and UurDatum >= " + mysqlDatumVanaf + " and UurDatum <= " + mysqlDatumTot + " and UurSoort = " + RegelUurSoort + " and UurProject = '" + SqlTekst(Project) + "' and FixeerTarief = false  and UurRegelVerborgen = false ", "", false);
            }

           // Kilometre rates are looked up with "KM" as employee key per kind and project. They
           // are written to every row of that kind and project in the month, without the
           // fixed-rate or hidden filters.
           var sqlKM = "Select distinct UurSoort, UurProject from MA" + Program.VestigingString + "Uren as Uren where Uren.UurDatum >= " + mysqlDatumVanaf + " and Uren.UurDatum <= " + mysqlDatumTot;
            if (ProjectSelectie != "")
            {
                sqlKM += " and UurProject like '" + SqlTekst(ProjectSelectie) + "'";
            }

            var dtKilometers = await clMisaData.dtAlgemeenAsync(sqlKM,"");
            for (int i = 0; i < dtKilometers.Rows.Count; i++)
            {
                String RegelMedewerker = "KM";
                int RegelUurSoort = Convert.ToInt32(dtKilometers.Rows[i]["UurSoort"]);
                string Project = dtKilometers.Rows[i]["UurProject"].ToString();

                double Tarief = await clMisaUurtarief.VindTariefUur(RegelMedewerker, DatumVanaf, RegelUurSoort, Project);
                ScriptaMySql.RunSQL("Update MA" + Program.VestigingString + "Uren set UurTariefKM = " + Tarief.ToString(System.Globalization.CultureInfo.InvariantCulture) + " where UurDatum >= " + mysqlDatumVanaf + " and UurDatum <= " + mysqlDatumTot + " and UurSoort = " + RegelUurSoort + " and UurProject = '" + SqlTekst(Project) + "'", "", false);
            }

            //Eindelijk de samenvatting schrijven.
            await SchrijfUurSamenvatting(Jaar, Periode, ProjectSelectie, DatumVanaf, DatumTot, mysqlDatumVanaf, mysqlDatumTot, false);

            // After the upsert, summary rows of this period still flagged false were not
            // rewritten, so they are deleted. For example, a summary for a combination whose hours
            // were all hidden disappears. A project run deletes only that project's rows.
            string sqlDelete = "DELETE FROM MA" + Program.VestigingString + "UurSamenvatting WHERE OpnieuwBerekend = FALSE and UurJaar = " + Jaar + " and UurPeriode = " + Periode;
            if (ProjectSelectie != "")
            {
                sqlDelete += " and UurProject = '" + SqlTekst(ProjectSelectie) + "'";
            }

            ScriptaMySql.RunSQL(sqlDelete, "", true);

            string FormattedSql;
            //Inschrijven in de database hoe lang het geduurd heeft
            FormattedSql = "Insert into MA" + Program.VestigingString + "UrenSamenvattingen ";
            FormattedSql += "(UrenSamenvattingenNummer, ";
            FormattedSql += "UrenSamenvattingDatum, ";
            FormattedSql += "UrenSamenvattingenStarttijd, ";
            FormattedSql += "UrenSamenvattingAdministratie, ";
            FormattedSql += "UrenSamenvattingPeriode, ";
            FormattedSql += "UrenSamenvattingComputer, ";
            FormattedSql += "UrenProjectSelectie, ";
            FormattedSql += "UrenSamenvattingGebruiker) values (";

            FormattedSql += "" + await HaalSysteemTabelIntOpNaam("UrenSamenvattingenNummer") + ", ";
            FormattedSql += "" + ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true) + ", ";
            FormattedSql += "" + ScriptaMySql.MaakMySqlDatumTijd(StartTijd, true) + ", ";
            FormattedSql += "'" + SqlTekst(Administratie) + "', ";
            FormattedSql += "" + Periode.ToString() + ", ";
            FormattedSql += "'" + System.Environment.MachineName + "', ";
            FormattedSql += "'" + SqlTekst(ProjectSelectie) + "', ";
            FormattedSql += "'" + SqlTekst(Program.Gebruiker) + "')";

            ScriptaMySql.RunSQL(FormattedSql, "", true);

            //'Rapport afdrukken

            if (AfdrukkenRapport)
            {
                // The report totals the summarised hours per employee for the period across all
                // projects. It is shown, non-modally, only for generic runs.
                var dtRapport = await ScriptaMySql.dtAlgemeenAsync("Select UurMedewerker, Sum(UurAantal) as TotAantal from MA" + Program.VestigingString + "UurSamenvatting  where UurJaar = " + Jaar + " and UurPeriode = " + Periode + " group by UurMedewerker","","Terug", false);
               
                if (ProjectSelectie == "")
                {
                    new clFastReportMeldingen { pubRapportTitel = "Samengevatte uren", pubdtMeldingen = dtRapport, pubShowModal = false}.ToonMeldingen();
                }
            }


            if (ProjectSelectie != "")
            {
                // Only when the generic run of this period happened more than 60 seconds ago are
                // hour rows entered after it looked up.
                if (LaatsteGeneriekeTijdStempel < System.DateTime.Now.AddSeconds(-60))
                {
                    var dtUrenGewijzigd = await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Uren as Uren where UurDatumInvoer > " + ScriptaMySql.MaakMySqlDatumTijd(LaatsteGeneriekeTijdStempel, true) + " and UurProject = '" + SqlTekst(ProjectSelectie) + "' and UurJaar = " + Jaar + " and Uren.UurDatum >= " + mysqlDatumVanaf + " and Uren.UurDatum <= " + mysqlDatumTot,"");
                    for (int i = 0; i < dtUrenGewijzigd.Rows.Count; i++)
                    {
                        // The statement does not use the loop row, so each pass sets
                        // UurDatumInvoer to the generic timestamp on every row of the project in
                        // the month.
                        await clMisaData.RunSQL("Update MA" + Program.VestigingString + "Uren set  UurDatumInvoer = " + ScriptaMySql.MaakMySqlDatumTijd(LaatsteGeneriekeTijdStempel, true) + "  where UurProject  =  '" + SqlTekst(ProjectSelectie) + "' and UurJaar = " + Jaar + " and UurDatum >= " + mysqlDatumVanaf + " and UurDatum <= " + mysqlDatumTot);
                    }

                    if (dtUrenGewijzigd.Rows.Count > 0)
                    {
                        // The event records how many rows were found after the generic run.
                        await clScriptaEvents.SaveEvent("clMisaUtil.SamenvattenUren", "SAMUREN", "Op project " + ProjectSelectie + " zijn van " + dtUrenGewijzigd.Rows.Count + " uurregels de datumstempel teruggezet naar de laatste generieke uursamenvattingdatumstempel");
                    }
                }

                return true;

            }



            return true;
        }

        /// <summary>
        /// Reads the distinct combinations of employee, project, kind and rates in the month,
        /// left-joined to existing summaries of this year and period so that existing numbers are
        /// reused. Per combination it sums the hour rows and upserts a summary row with
        /// OpnieuwBerekend = 1. Conversion problems are collected and shown at the end.
        /// </summary>
        private static async Task SchrijfUurSamenvatting(int Jaar, int Periode, string ProjectSelectie, DateTime DatumVanaf, DateTime DatumTot , string mysqlDatumVanaf, string  mysqlDatumTot, bool Kilometers)
        {
            List<string> Foutmeldingen = new List<string>();

            // Because UurTarief and UurTariefKM are part of the distinct, a combination with
            // several rates appears more than once. Each occurrence writes for the same employee,
            // project and kind, and the last one processed sets UurTarief.
            var sqlRegels = "Select distinct Uren.UurMedewerker, Uren.UurProject, Uren.UurSoort, Uren.UurTarief, Uren.UurTariefKM, UurSamenvattingNummer from MA" + Program.VestigingString + "Uren as Uren " +
                " left outer join MA" + Program.VestigingString + "UurSamenvatting as UurSamenvatting " +
                " on Uren.UurMedewerker = UurSamenvatting.UurMedewerker" +
                " and Uren.UurProject = UurSamenvatting.UurProject" +
                " and Uren.UurSoort = UurSamenvatting.UurSoort" +
                " and UurSamenvatting.UurJaar =  " + Jaar + " and UurSamenvatting.UurPeriode = " + Periode +
                " where Uren.UurDatum >= " + mysqlDatumVanaf + " and Uren.UurDatum <= " + mysqlDatumTot + " " +
                " and Uren.UurRegelVerborgen = false ";

            if (ProjectSelectie != "")
            {
                sqlRegels += " and Uren.UurProject = '" + SqlTekst(ProjectSelectie) + "'";
            }


            var dtRegels = await clMisaData.dtAlgemeenAsync(sqlRegels, "Regels", true);


            // The query and its result are logged only when rows were found.
            if (dtRegels.Rows.Count > 0)
            {
                var SelectieVoorLog = ProjectSelectie == "" ? "Geen selectie" : ProjectSelectie;
                await clScriptaLogDatatable.LogDatatable("clMisaUtil.SchrijfUurSamenvatting", "Jaar: " + Jaar + ", Periode: " + Periode + ", ProjectSelectie: " + SelectieVoorLog, sqlRegels, dtRegels);
            }

            int RegelNummer = 0;

            for (int i = 0; i < dtRegels.Rows.Count; i++)
            {
                String RegelMedewerker = dtRegels.Rows[i]["UurMedewerker"].ToString();
                int RegelUurSoort = Convert.ToInt32(dtRegels.Rows[i]["UurSoort"]);
                double Tarief = Convert.ToDouble(dtRegels.Rows[i]["UurTarief"]);
                string UurProject = dtRegels.Rows[i]["UurProject"].ToString().Trim();

                // UurGefactureerd acts as 0 or 1 in the sum, so only invoiced hours count. For
                // example, 4 invoiced hours and 3 uninvoiced hours give Aantal 7 and
                // UrenGefactureerd 4. Grouping by UurTariefKM can yield several rows, of which
                // only the first is used.
                var dtAantalUren = await ScriptaMySql.dtAlgemeenAsync("Select sum(UurAantal) as Aantal, sum(UurGefactureerd * UurAantal) as UrenGefactureerd,  sum(UurAantal * UurTarief) as TariefUren, sum(UurKilometer) as Kilometers, sum(UurKilometer * UurTariefKM) as TariefKM, UurTariefKM from MA" + Program.VestigingString + "Uren where  UurJaar = " + Jaar + " and UurDatum >= " + ScriptaMySql.MaakMySqlDatum(DatumVanaf) + " and UurDatum <= " + ScriptaMySql.MaakMySqlDatum(DatumTot) + " and UurMedewerker = '" + SqlTekst(RegelMedewerker) + "' and UurProject = '" + SqlTekst(UurProject) + "' and UurSoort = " + RegelUurSoort + " and UurRegelVerborgen = false  group by UurProject, UurTariefKM ", "", "Terug", false);
                if (dtAantalUren.Rows.Count > 0)
                {
                    

                    int UurSamenvattingNummer = 0;
                    // An empty value means the left join found no summary, so a new number is
                    // taken from the counter.
                    if (dtRegels.Rows[i]["UurSamenvattingNummer"].ToString() == "")
                    {
                        UurSamenvattingNummer = await HaalSysteemTabelIntOpNaam("UurSamenvattingNummer");

                    }
                    else
                    {
                        UurSamenvattingNummer = Convert.ToInt32(dtRegels.Rows[i]["UurSamenvattingNummer"]);
                    }





                    // When a sum cannot be converted, for example a null sum, "0.00" is written.
                    // The message is added only for ScriptaMedewerker users.
                    string Aantal = "0.00";
                    try
                    {
                        Aantal = Convert.ToDouble(dtAantalUren.Rows[0]["Aantal"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        if (Program.ScriptaMedewerker)
                        {
                            Foutmeldingen.Add("Ongeldige waarde voor aantal uren bij project " + UurProject + " en medewerker: " + RegelMedewerker);
                        }

                    }

                    string UrenGefactureerd = "0.00";
                    try
                    {
                        UrenGefactureerd = Convert.ToDouble(dtAantalUren.Rows[0]["UrenGefactureerd"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        if (Program.ScriptaMedewerker)
                        {
                            Foutmeldingen.Add("Ongeldige waarde voor aantal gefactureerde uren bij project " + UurProject + " en medewerker: " + RegelMedewerker);
                        }
                    }

                    // The hour amount is only checked, not stored. A failing value produces a
                    // message for every user, not only ScriptaMedewerker users.
                    try
                    {
                        Convert.ToDouble(dtAantalUren.Rows[0]["TariefUren"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        Foutmeldingen.Add("Uurtarief 0 voor combinatie project " + UurProject + " en medewerker: " + RegelMedewerker);
                    }

                    string AantalKM = "0.00";
                    try
                    {
                        AantalKM = Convert.ToDouble(dtAantalUren.Rows[0]["Kilometers"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        if (Program.ScriptaMedewerker)
                        {
                            Foutmeldingen.Add("Ongeldig KM Aantal voor combinatie project " + UurProject + " en medewerker: " + RegelMedewerker);
                        }

                    }

                    
                    string KMTarief = "0.00";
                    try
                    {
                        // The kilometre rate is stored with "n2" in InvariantCulture. For example,
                        // 0.2 becomes "0.20".
                        KMTarief = Convert.ToDouble(dtAantalUren.Rows[0]["UurTariefKM"]).ToString("n2", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        if (Program.ScriptaMedewerker)
                        {
                            Foutmeldingen.Add("KM Tarief 0 voor combinatie project " + UurProject + " en medewerker: " + RegelMedewerker);
                        }

                    }


                    var TarestString = Tarief.ToString(System.Globalization.CultureInfo.InvariantCulture);




                    string Str = ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(DateTime.Now, true);
                    // The row is written with OpnieuwBerekend = 1. On a key collision the amounts,
                    // rates, date, user and computer are overwritten and the flag is set to 1,
                    // which keeps the row out of the delete in SamenvattenUren.
                    await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "UurSamenvatting (UurSamenvattingNummer, UurJaar, UurPeriode, UurAantal, UurAantalGefactureerd, UurTarief, KMAantal, KMTarief, UurProject, UurSoort, UurMedewerker, UurComputer, UurGebruiker, UurDatum, OpnieuwBerekend) values (" + UurSamenvattingNummer + ", " + Jaar + ", " + Periode + ", " + Aantal + ", " + UrenGefactureerd + ", " + TarestString + ", " + AantalKM + ", " + KMTarief + ", '" + SqlTekst(UurProject) + "'," + RegelUurSoort + ", '" + SqlTekst(dtRegels.Rows[i]["UurMedewerker"].ToString()) + "', '" + System.Environment.MachineName + "', '" + SqlTekst(Program.Gebruiker) + "', " + Str + ", 1)  on duplicate key update UurAantal = " + Aantal + ", UurAantalGefactureerd = " + UrenGefactureerd + ", UurTarief = " + TarestString + ", KMAantal = " + AantalKM + ", KMTarief = " + KMTarief + ", UurDatum = " + Str + ", UurGebruiker = '" + SqlTekst(Program.Gebruiker) + "', UurComputer = '" + System.Environment.MachineName + "', OpnieuwBerekend = 1");


                }

                RegelNummer += 1;

            }
            
            // The collected messages are shown together in one non-modal report after all
            // combinations are written.
            if (Foutmeldingen.Count > 0)
            {
                new clFastReportMeldingen { pubListMeldingen = Foutmeldingen, pubRapportTitel = "Foutmeldingen samenvatten", pubShowModal = false }.ToonMeldingen();

            }

            

        }

        /// <summary>
        /// Normalises the decimal sign in the edited cell to Program.DecimaalTeken. With a comma as
        /// decimal sign, dots become commas and an empty cell becomes "0", so "12.5" turns into
        /// "12,5". With a dot, commas become dots and an empty cell stays empty. Any other setting
        /// leaves the cell unchanged.
        /// </summary>
        public static async Task PuntNaarKomma(ScriptaDataGridView dgvSelect, DataGridViewCellEventArgs e)
        {

            if (Program.DecimaalTeken == ",")
            {
                var Str = dgvSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                if (Str == "")
                {
                    Str = "0";
                }
                string StrPuntNaarKomma = Str.Replace(".", Program.DecimaalTeken);
                dgvSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = StrPuntNaarKomma;
            }
            else if (Program.DecimaalTeken == ".")
            {
                dgvSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dgvSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString().Replace(",", Program.DecimaalTeken);
            }
        }


        public static bool SetProgramVariablesSync(int vestiging)
        {
            // These are the prefix, application name, client-table digit count and connection
            // string that the ScriptaUtil library uses for this program.
            ScriptaUtil.Program.ApplicatiePrefix = "MA";
            ScriptaUtil.Program.Applicatie = "BelvoBex";
            ScriptaUtil.Program.AantalCijfersClientTabel = 2;
            ScriptaUtil.Program.ConnectString = Program.ConnectStringMySQL;
            return true;
        }
        /// <summary>
        /// Must run before the other helpers, because it sets VestigingString, dtGebruiker,
        /// dtVestiging and Adm_Code and copies the settings into the shared libraries. It ends by
        /// making sure the Vervoer table has its default rows.
        /// </summary>
        public static async Task<bool> SetProgramVariables(int vestiging)
        {
            SetProgramVariablesSync(vestiging);


            Program.Vestiging = vestiging;
            // The branch is padded to two digits. For example, 3 becomes "03", giving table names
            // such as MA03Uren.
            Program.VestigingString = vestiging.ToString().PadLeft(2, '0');

            // The user row and the branch row come from shared tables without a branch suffix.
            // Rows[0] of dtVestiging is used later by ZoekLocatiePDFOutput.
            Program.dtGebruiker = await clMisaData.dtAlgemeenAsync("Select * from MAccGebruikers where GebruikersNaam = '" + SqlTekst(Program.Gebruiker) + "'","");
            Program.dtVestiging = await clMisaData.dtAlgemeenAsync("Select * from MAccVestigingen where VestigingNummer = " + Program.Vestiging,"");

            // When Program.Jaar equals the year tested here, it is replaced by the current year,
            // or by the previous year when today is in January.
            if (Program.Jaar == 2015)
            {
                Program.Jaar = DateTime.Today.Year;
                if (DateTime.Today.Month == 1)
                {
                    Program.Jaar -= 1;
                }
            }



            await BelvoBex.clMisaMCB.FillDtAdministraties();

            // The first administration flagged as default becomes Adm_Code. Without one, the
            // earlier value is kept.
            DataRow[] Resultaat = clMisaMCB.pubDtAdministraties.Select("DefaultAdministratie = true");
            if (Resultaat.GetUpperBound(0) > -1)
            {
                BelvoBex.Program.Adm_Code = Resultaat[0]["AdminCode"].ToString();
            }

            // For users who are not ScriptaMedewerker, an Emp_Nr equal to the tested code is
            // replaced by the Initialen of the user row.
            if (!BelvoBex.Program.ScriptaMedewerker && BelvoBex.Program.Emp_Nr == "TED")
            {
                BelvoBex.Program.Emp_Nr = BelvoBex.Program.dtGebruiker.Rows[0]["Initialen"].ToString();
            }


            
            // The container form must already be open, because its title is set through OpenForms
            // by name. The employee number is shown only when it differs from the user name.
            if (BelvoBex.Program.Gebruiker == BelvoBex.Program.Emp_Nr)
            {
                Application.OpenForms["FrmBelvoBexContainer"].Text = "BelvoBex (" + Computer.VersieNummer() + "), " + BelvoBex.Program.Gebruiker + ", " + BelvoBex.Program.Vestiging;

            }
            else
            {
                Application.OpenForms["FrmBelvoBexContainer"].Text = "BelvoBex (" + Computer.VersieNummer() + "), " + BelvoBex.Program.Gebruiker + ", " + BelvoBex.Program.Emp_Nr + ", " + BelvoBex.Program.Vestiging;
            }

            // The same user, branch and flags are copied into every library that keeps its own
            // Program settings.
            ScriptaAV.Program.ScriptaMedewerker = Program.ScriptaMedewerker;

            ScriptaUtil.Program.pubTaalCode = "NL";
            ScriptaUtil.Program.Vestiging = Program.Vestiging;
            ScriptaUtil.Program.VestigingString = Program.VestigingString;

            ScriptaUtil.Program.LogSQLBevatGebruiker = true;
            ScriptaUtil.Program.LogSQLBevatVestiging = true;
            ScriptaUtil.Program.EnvironmentVeldinLogSQL = true;
            ScriptaUtil.Program.TestSaveStamgegevens2014 = true;

            ScriptaUtil.Program.VersieNummer = Computer.VersieNummer();
            ScriptaUtil.Program.Gebruiker = Program.Gebruiker;
            ScriptaUtil.Program.DeploymentApplicatieID = 1032;
            ScriptaUtil.Program.DeploymentApplicatieIDstring = "1032";

            ScriptaUtil.Program.HelpTekstEditorAlgemeen = true;
            ScriptaUtil.Program.HelpTekstVestigingZichtbaar = false;

            ScriptaUtil.Program.ScriptaMedewerker = Program.ScriptaMedewerker;

            ScriptaUtil.Program.ScriptaBreedte = Program.ScriptaBreedte;


            ScriptaUtil.Program.ConnectStringEmail = Program.ConnectStringMySQL;
            ScriptaUtil.Program.pubInstellenKolombreedtesMogelijk = true;
            ScriptaUtil.Program.pubBewarenMessages = true;
            ScriptaUtil.Program.pubNaamTabelVeldenTabel = "MAccTabelVelden";
            ScriptaUtil.Program.pubNaamGebruikersTabel = "MAccGebruikers";
            ScriptaUtil.Program.pubNaamFormulierVeldenTabel = "MAccFormulierVelden";

            ScriptaUtil.Program.pubNaamTabcontrolContainerformulier = "tcBelvoBex";
            ScriptaUtil.Program.pubNaamContainerFormulierApplicatie = "FrmBelvoBexContainer";
            ScriptaUtil.Program.pubNaamBasisSelectFormulier = "FrmBelvoBexBasisSelect";
            ScriptaUtil.Program.pubApplicatieVanTemplate = true;
            ScriptaUtil.Program.pubSCRUseAutoText = true;
            ScriptaUtil.EmailUtil.EmailInstellingenScriptaS4ALL();

            BIFFacturen.Program.ScriptaBreedte = Program.ScriptaBreedte;
            BIFFacturen.Program.ScriptaMedewerker = Program.ScriptaMedewerker;
            BIFFacturen.Program.Gebruiker = Program.Gebruiker;
            BIFFacturen.Program.Vestiging = Program.Vestiging;
            BIFFacturen.Program.VestigingString = Program.VestigingString;

            // The document module receives the connection string as a SecureString.
            ScriptaDocModule.Program.pubConnectString = ScriptaUtil.Encryptie.ToSecureString(Program.ConnectStringMySQL);



            // ScriptaMedewerker users always get a dot as decimal sign. Other users take it from
            // their user row, and a missing row or column silently keeps the earlier setting.
            if (Program.ScriptaMedewerker)
            {
                ScriptaUtil.Program.PuntAlsDecimaalTeken = true;
            }
            else
            {
                try
                {
                    ScriptaUtil.Program.PuntAlsDecimaalTeken = Convert.ToBoolean(Program.dtGebruiker.Rows[0]["PuntAlsDecimaal"]);
                }
                catch
                {
                }
            }


            // An empty Vervoer table gets a default "AUTO" row whose number comes from the
            // VervoerNummer counter.
            if ((await clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "Vervoer","")).Rows.Count == 0)
            {
                    await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "Vervoer (VervoerNummer, VervoerCode, VervoerOmschrijving, VervoerDatum, VervoerGebruiker, VervoerComputer, VervoerActief, VervoerDefault, LogAantekening) values (" + await HaalSysteemTabelIntOpNaam("VervoerNummer") + ", 'AUTO', 'Auto algemeen', now(), '" + SqlTekst(Program.Gebruiker) + "', '" + System.Environment.MachineName + "', True, True, 'Automatisch toegevoegd')");
            }

            // A row with number 0 and code "NVT" is inserted at every start. When it already
            // exists, only its code is set again.
            await clMisaData.RunSQL("Insert into MA" + Program.VestigingString + "Vervoer (VervoerNummer, VervoerCode, VervoerOmschrijving, VervoerDatum, VervoerGebruiker, VervoerComputer, VervoerActief, VervoerDefault, LogAantekening) values (0 , 'NVT', 'Niet van toepassing', now(), '" + SqlTekst(Program.Gebruiker) + "', '" + System.Environment.MachineName + "', True,  False, 'Automatisch toegevoegd') On duplicate key update  VervoerCode = 'NVT'");



            return true;

        }

        /// <summary>
        /// Despite its name, this is asynchronous. It gets the next number for the given name in
        /// this branch through the non-Async SysteemTabel call.
        /// </summary>
        public static async Task<int> HaalSysteemTabelIntOpNaamSync(string NaamSysteemTabelWaarde)
        {
            return await SysteemTabel.HaalSysteemTabelIntOpNaam(Program.Vestiging, NaamSysteemTabelWaarde, 1);
        }
        /// <summary>
        /// Gives the next number for the given name in this branch. The class uses these numbers as
        /// keys for summaries, invoice lines, log rows and Vervoer rows.
        /// </summary>
        public static async Task<int> HaalSysteemTabelIntOpNaam(string NaamSysteemTabelWaarde)
        {
            return await SysteemTabel.HaalSysteemTabelIntOpNaamAsync(Program.Vestiging, NaamSysteemTabelWaarde, 1, "");
        }



        }
    }
