/*
 * Tests the report, invoicing, export and master-data screens by driving their forms as a user
 * would, then checking the database rows or the text of the PDFs they write. Each test runs on the
 * UI thread through Ui.Run and starts a session first. It then seeds rows with the Project and Uur
 * helpers or plain SQL, opens the form on a tab or as its own window, and clicks buttons with
 * PerformClick. Dialogs the click raises are answered through Ui.Beantwoord, which is registered
 * before the click. PdfTekst and Afdrukken turn a written PDF back into searchable text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 7: reports (post-calculation, collective invoice, employee and billing reports, Excel export, test PDF).</summary>
	public class RapportenTests
	{
		/// <summary>The text a PDF shows: the strings of its content streams (Helvetica, WinAnsi), one per line.</summary>
		static string PdfTekst(string bestand)
		{
			// Pages are numbered from 1 in iTextSharp, so the loop runs up to and including
			// NumberOfPages.
			PdfReader lezer = new PdfReader(bestand);
			StringBuilder tekst = new StringBuilder();
			for (int p = 1; p <= lezer.NumberOfPages; p++)
			{
				// The raw content stream is decoded as code page 1252, the WinAnsi encoding the
				// summary names, so each byte maps to one character before the regex runs.
				string inhoud = Encoding.GetEncoding(1252).GetString(lezer.GetPageContent(p));
				// Matches each PDF literal string: an opening parenthesis, then any mix of
				// backslash-escaped characters or characters other than a backslash or closing
				// parenthesis, then the closing parenthesis. Only text written as such literal
				// strings is collected.
				foreach (Match m in Regex.Matches(inhoud, @"\(((?:\\.|[^\\)])*)\)"))
				{
					// Drops the backslash from each escape, so an escaped parenthesis inside the
					// text comes out as a plain parenthesis.
					tekst.AppendLine(Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"));
				}
			}
			lezer.Close();
			return tekst.ToString();
		}

		static void Project(string code, string omschrijving, int productGroep = 0)
		{
			// Every test project is tied to the same administration, debtor D100 and employee ADM.
			// Reports that print the project leader or debtor therefore show those values.
			Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer) values (@p0, 'MISA_2016', @p1, 'D100', 'ADM', @p2)", code, omschrijving, productGroep);
		}

		static void Uur(string project, DateTime datum, double aantal, double tarief, double km = 0, string medewerker = "ADM", int soort = 0, bool gefactureerd = false)
		{
			// The kilometre rate is fixed at 0.25 and the descriptions at 'Rit klant' and
			// 'Advieswerk', so tests can compute expected totals and search for those words. Year
			// and period are taken from the date, so a row only counts in the month it was dated
			// in.
			Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurAantal, UurTarief, UurKilometer, UurTariefKM, UurKMOmschrijving, UurOmschrijving, UurGefactureerd) " +
				"values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 0.25, 'Rit klant', 'Advieswerk', @p9)", datum, datum.Year, datum.Month, project, medewerker, soort, aantal, tarief, km, gefactureerd);
		}

		/// <summary>
		/// Sets the collective-invoice flag before the form is placed on its tab. The period and
		/// selection fields are filled only once the administrations combo box exists, which shows
		/// the form has loaded. VerversDGV is awaited so the grid holds the selected projects
		/// before the caller asserts on it.
		/// </summary>
		static async Task<FrmBelvoBexCalcVer> OpenCalcVer(bool verzamel, string selectie, string periode)
		{
			FrmBelvoBexCalcVer frm = new FrmBelvoBexCalcVer();
			frm.pubVerzamelfactuur = verzamel;
			clMisaUtil.FormulierOpTabblad(frm, "Nacalculatie");
			await Ui.Wacht(() => frm.Controls["mcbAdministraties"] != null);
			frm.Controls["tbPeriodeVan"].Text = periode;
			frm.Controls["tbPeriodeTot"].Text = periode;
			frm.Controls["tbProjectSelect"].Text = selectie;
			await frm.VerversDGV();
			return frm;
		}

		[Fact]
		public void Nacalculatie_projecten_schrijft_per_project_een_pdf_en_meldt_projecten_zonder_uren()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("NC01", "Nacalculatie een");
				Project("NC02", "Nacalculatie zonder uren");
				Uur("NC01", new DateTime(2016, 3, 10), 2.5, 80, 40);
				// Selection "NC0" matches both NC01 and NC02, and period "3" covers the March
				// hours.
				FrmBelvoBexCalcVer frm = await OpenCalcVer(false, "NC0", "3");
				Assert.False(frm.Controls["knVerzamelfactuur"].Visible);
				DataGridView dgv = (DataGridView)frm.Controls["dgvSelect"];
				Assert.Equal(2, dgv.Rows.Count);

				// The answerer is registered before the click, because the click can show the
				// result dialog before the next line runs.
				Task<string> melding = Ui.Beantwoord("Resultaat nacalculatie", DialogResult.OK);
				((Button)frm.Controls["knNacalculatie"]).PerformClick();
				string tekst = await melding;
				Assert.Contains("NC01 afgedrukt", tekst);
				Assert.Contains("NC02, Geen uren aangetroffen.", tekst);

				// The path follows administration, then period range, then project code with the
				// period.
				string pdf = PdfTekst("/tmp/belvobex/nacalculatie/MISA_2016/03-03/NC01_P03-03.pdf");
				Assert.Contains("Projectnummer: NC01", pdf);
				Assert.Contains("Advieswerk", pdf);
				Assert.Contains("Rit klant", pdf);
				// The total is hours times rate plus kilometres times the 0.25 rate from Uur: 2.5
				// × 80 + 40 × 0.25 = 200 + 10 = 210.00, formatted in the current culture.
				Assert.Contains((2.5 * 80 + 40 * 0.25).ToString("n2"), pdf);
			});
		}

		[Fact]
		public void Verzamelfactuur_maakt_een_conceptfactuur_van_de_projecten_en_zet_de_uren_gefactureerd()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("insert into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ArtikelNummer) values (701, 'VZ', 'ADV')");
				Project("VZ01", "Vereniging een", 701);
				Project("VZ02", "Vereniging twee", 701);
				Project("VZ03", "Vereniging apart", 701);
				// VZ03 is flagged to stay out of the collective invoice, so its hours must neither
				// be combined nor marked invoiced.
				Sessie.Uitvoeren("update MA01Projects set NietInVerzamel = true where Proj_Code = 'VZ03'");
				Uur("VZ01", new DateTime(2016, 4, 5), 2, 100);
				// This hour lies in the previous year, so period 4 of the current run must leave
				// it out.
				Uur("VZ01", new DateTime(2015, 4, 5), 3, 100);
				Uur("VZ02", new DateTime(2016, 4, 6), 1, 90, 20);
				Uur("VZ03", new DateTime(2016, 4, 7), 4, 100);
				FrmBelvoBexCalcVer frm = await OpenCalcVer(true, "VZ0", "4");
				Assert.True(frm.Controls["knVerzamelfactuur"].Visible);

				Task<string> resultaat = Ui.Beantwoord("Resultaat nacalculatie", DialogResult.OK);
				// Two dialogs follow one click, so both answerers are registered before it.
				Task<string> klaar = Ui.Beantwoord("Verzamelfactuur wordt de volgende keer", DialogResult.OK);
				((Button)frm.Controls["knVerzamelfactuur"]).PerformClick();
				Assert.Contains("Gecombineerd", await resultaat);
				await klaar;

				var factuur = Sessie.Query("select ConceptFactuurBedrag, ConceptFactuurSub_Nr, ConceptFactuurProj_Code, ConceptFactuurVolgnummer from MA01ConceptFactuur where ConceptFactuurProj_Code = 'VZ01'");
				Assert.Equal(1, factuur.Rows.Count);
				// Only VZ01's current-year hour and VZ02 count: 2 × 100 + 1 × 90 + 20 × 0.25 = 200
				// + 90 + 5 = 295. The 2015 hour and VZ03 are excluded.
				Assert.Equal(2 * 100 + 90 + 20 * 0.25, Convert.ToDouble(factuur.Rows[0]["ConceptFactuurBedrag"]), 2);
				Assert.Equal("D100", factuur.Rows[0]["ConceptFactuurSub_Nr"]);
				var regels = Sessie.Query("select ConceptFactuurRegelProject, ConceptFactuurRegelArt_Code from MA01ConceptFactuurRegels where ConceptFactuurVolgnummer = @p0 order by 1", factuur.Rows[0]["ConceptFactuurVolgnummer"]);
				// One concept invoice carries lines for both VZ01 and VZ02, with the article code
				// of their product group 701.
				Assert.Equal(new[] { "VZ01", "VZ02" }, regels.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
				Assert.Equal("ADV", regels.Rows[0][1]);
				// Exactly the two hours that went into the invoice are marked invoiced. The 2015
				// VZ01 hour stays open.
				Assert.Equal(2L, Sessie.Query("select count(*) from MA01Uren where UurProject in ('VZ01', 'VZ02') and UurGefactureerd = true").Rows[0][0]);
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01Uren where UurProject = 'VZ03' and UurGefactureerd = true").Rows[0][0]);
				Assert.NotEmpty(Directory.GetFiles("/tmp/belvobex/nacalculatie/MISA_2016/04-04", "*_Totaal_VZ01.pdf"));
			});
		}

		[Fact]
		public void Verzamelfactuur_weigert_een_te_ruime_selectie_en_vraagt_bij_meer_periodes()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("VW01", "Weigeren");
				// The broad selection "VW" is set here. The click below must be refused with the
				// selection message, while "VW01" is accepted later.
				FrmBelvoBexCalcVer frm = await OpenCalcVer(true, "VW", "5");
				Task<string> melding = Ui.Beantwoord("werkt alleen op een selectie", DialogResult.OK);
				((Button)frm.Controls["knVerzamelfactuur"]).PerformClick();
				await melding;

				frm.Controls["tbProjectSelect"].Text = "VW01";
				frm.Controls["tbPeriodeVan"].Text = "4";
				// With period from 4 and up to 5 (set by OpenCalcVer), the form asks about
				// multiple periods. Answering No must stop it from invoicing.
				Task<string> vraag = Ui.Beantwoord("Meerdere periodes", DialogResult.No);
				((Button)frm.Controls["knVerzamelfactuur"]).PerformClick();
				Assert.Contains("periode 4 tm 5", await vraag);

				// A start period of 6 after an end period of 5 must be rejected by the period
				// check.
				frm.Controls["tbPeriodeVan"].Text = "6";
				melding = Ui.Beantwoord("Geef een periode van en tm tussen 1 en 12", DialogResult.OK);
				((Button)frm.Controls["knNacalculatie"]).PerformClick();
				await melding;
				// Gives any work started by the clicks time to finish before the test checks that
				// no concept invoice was created.
				await Task.Delay(300);
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01ConceptFactuur where ConceptFactuurProj_Code = 'VW01'").Rows[0][0]);
			});
		}

		[Fact]
		public void Nacalculatie_van_een_project_toont_uren_en_kilometers_met_de_projectgegevens()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("NP01", "Nacalculatie FastReport");
				Uur("NP01", new DateTime(Program.Jaar, 2, 3), 3, 75, 12);
				Sessie.Uitvoeren("insert into MA01Transact (Adm_Code, Proj_Code, Trn_Desc, Amount) values ('MISA_2016', 'NP01', 'Inkoop drukwerk', 50)");
				FrmBelvoBexCalcVer frm = await OpenCalcVer(false, "NP01", "2");
				DataGridView dgv = (DataGridView)frm.Controls["dgvSelect"];
				Task<string> rapport = Ui.Beantwoord("Nacalculatie project", DialogResult.OK);
				// OnCellContentClick is protected, so it is invoked through reflection. This
				// simulates a click on the report button column of the first grid row without a
				// mouse.
				typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns["knRapport"].Index, 0) });
				string tekst = await rapport;
				Assert.Contains("Project: NP01 Nacalculatie FastReport", tekst);
				Assert.Contains("Projectleider: ADM   Periode: Februari " + Program.Jaar, tekst);
				Assert.Contains("Uren", tekst);
				Assert.Contains("KM", tekst);
				Assert.DoesNotContain("Transact", tekst);

				FrmBelvoBexNacalculatieProject onbekend = new FrmBelvoBexNacalculatieProject();
				// A fresh form with no project code must fail with exactly one error message.
				Assert.False(await onbekend.pubAfdrukkenNacalculatie());
				Assert.Equal("Geen projectcode ingevoerd", onbekend.pubErrorMessages.Single());
				onbekend.pubProjectCode.Add("NP01");
				// With a project but no period, the next call must fail and show the period dialog
				// instead.
				Task<string> melding = Ui.Beantwoord("Periode van/tm moet worden ingevoerd", DialogResult.OK);
				Assert.False(await onbekend.pubAfdrukkenNacalculatie());
				await melding;
			});
		}

		static string NieuwstePdf(string naam)
		{
			// Picks the most recently written temp file named after the form. Last throws when no
			// such file exists.
			return new DirectoryInfo(Path.GetTempPath()).GetFiles(naam + "_*.pdf").OrderBy(f => f.LastWriteTime).Last().FullName;
		}

		/// <summary>Prints the report the way the user does and returns the text of the PDF it wrote (no printer here).</summary>
		static async Task<string> Afdrukken(Form frm)
		{
			DateTime voor = DateTime.Now.AddSeconds(-1);
			Task<string> geenPrinter = Ui.Beantwoord("Afdrukken", DialogResult.OK);
			((Button)frm.Controls["knAfdruk"] ?? (Button)frm.Controls["knAfdrukken"]).PerformClick();
			await geenPrinter;
			string pdf = NieuwstePdf(frm.Name);
			Assert.True(File.GetLastWriteTime(pdf) >= voor);
			return PdfTekst(pdf);
		}

		static async Task<FrmBelvoBexReportMedewerkersBasis> OpenMedewerkerRapport(FrmBelvoBexReportMedewerkersBasis frm, bool opTabblad)
		{
			// replace into keeps the employee row present on every run without failing on a
			// duplicate key. The shared combo data is refreshed next so the form can list RPT.
			Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name) values ('RPT', 'Rapport Medewerker')");
			clMisaMCB.VerversStamtabellenMCB();
			if (opTabblad) { clMisaUtil.FormulierOpTabblad(frm, "Rapport"); } else { frm.Show(); }
			// SelectedValue is only set after the employee combo box has items; setting it earlier
			// would select nothing.
			await Ui.Wacht(() => frm.Controls["mcbEmployee"] is Edneeis.Controls.MultiColumnComboBox m && m.Items.Count > 0);
			((Edneeis.Controls.MultiColumnComboBox)frm.Controls["mcbEmployee"]).SelectedValue = "RPT";
			frm.Controls["tbPeriodeVan"].Text = "2";
			frm.Controls["tbPeriodeTot"].Text = "2";
			return frm;
		}

		static void UrenMedewerkerRapporten()
		{
			Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortDeclarabel) values (771, 'VERL', 'Verlof', 0), (772, 'ADV', 'Advies', 1)");
			// Old RPT hours are deleted first so totals do not grow across runs on the same
			// database. Only the February hours fall in the report period; the March hour of 7
			// must stay out.
			Sessie.Uitvoeren("delete from MA01Uren where UurMedewerker = 'RPT'");
			Uur("RPT01", new DateTime(Program.Jaar, 2, 10), 3, 100, 25, "RPT", 772, true);
			Uur("RPT01", new DateTime(Program.Jaar, 2, 11), 5, 0, 0, "RPT", 771);
			Uur("RPT01", new DateTime(Program.Jaar, 3, 11), 7, 0, 0, "RPT", 771);
		}

		[Theory]
		[InlineData("BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersVerlof", "Uursoort overzicht|VERL|Verlof|5.00|ADV|Advies|3.00")]
		[InlineData("BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersUren", "Ingevoerde uren|RPT01|8.00")]
		[InlineData("BelvoBex.FrmBelvoBexReportMedewerkersKilometers", "Kilometers|Rit klant|25.00")]
		[InlineData("BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersOmzet", "Analyse omzet|8.00|300.00")]
		[InlineData("BelvoBex.Rapporten.FrmBelvoBexReportMedewerkerDBTAnalyse", "Analyse DBT|3.00|5.00|37.50")]
		[InlineData("BelvoBex.Rapporten.FrmBelvoBexReportMedewerkersGefactureerd", "Gefactureerde uren|RPT01|3.00|300.00")]
		public void Medewerkerrapport_schrijft_de_uren_van_de_medewerker_in_de_periode_als_pdf(string formulier, string verwacht)
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				UrenMedewerkerRapporten();
				// The form type is looked up by name in the program's assembly. Each InlineData
				// row thus drives a different subclass through the same base-class steps.
				var frm = (FrmBelvoBexReportMedewerkersBasis)Activator.CreateInstance(typeof(Program).Assembly.GetType(formulier));
				// The menu shows the invoiced-hours report as a window of its own, the others on a tab.
				await OpenMedewerkerRapport(frm, !formulier.EndsWith("Gefactureerd"));
				string pdf = await Afdrukken(frm);
				Assert.Contains("medewerker RPT", pdf);
				Assert.Contains("Periode vanaf maand 2 tm maand 2", pdf);
				foreach (string tekst in verwacht.Split('|'))
				{
					// Expected amounts are written with a point and converted to the current
					// decimal separator. For example, "5.00" becomes "5,00" under a culture that
					// uses a comma.
					Assert.Contains(tekst.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), pdf);
				}
				// The 7 leave hours are dated March, outside period 2 to 2, so they must not
				// appear in any of these reports.
				Assert.DoesNotContain("7.00".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), pdf);
			});
		}

		[Fact]
		public void Medewerkerrapport_preview_toont_kop_en_periode_en_weigert_een_onjuiste_periode()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				UrenMedewerkerRapporten();
				var frm = await OpenMedewerkerRapport(new FrmBelvoBexReportMedewerkersKilometers(), true);
				Task<string> preview = Ui.Beantwoord("Kilometers", DialogResult.OK);
				((Button)frm.Controls["knPreview"]).PerformClick();
				string tekst = await preview;
				Assert.Contains("Kilometers " + Program.Jaar + ", medewerker RPT", tekst);
				Assert.Contains("Periode vanaf maand 2 tm maand 2", tekst);

				// 13 is outside the allowed month range, so the preview must be refused with the
				// period message.
				frm.Controls["tbPeriodeTot"].Text = "13";
				Task<string> melding = Ui.Beantwoord("Geef een periode van en tm tussen 1 en 12", DialogResult.OK);
				((Button)frm.Controls["knPreview"]).PerformClick();
				await melding;

				// The base form itself (Applicatie > Gebruiker) has no report of its own.
				var basis = await OpenMedewerkerRapport(new FrmBelvoBexReportMedewerkersBasis(), true);
				// Clicking print on the base form must show the message that the button is still
				// to be overridden, instead of producing a report.
				melding = Ui.Beantwoord("Knop Afdruk moet nog overschreven worden", DialogResult.OK);
				((Button)basis.Controls["knAfdruk"]).PerformClick();
				await melding;
			});
		}

		[Fact]
		public void Handmatig_factureren_drukt_de_handmatig_te_factureren_uren_van_het_jaar_af()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// One row is for the current year and one for the previous year. Only HM01 may
				// appear in the printed report.
				Sessie.Uitvoeren("insert into MA01FactureerHandmatig (FactureerHandmatigNummer, FactureerHandmatigProject, FactureerHandmatigJaar, FactureerHandmatigPeriode, FactureerHandmatigAantalUren, HandmatigFacturerenOpmerking) " +
					"values (7701, 'HM01', @p0, 3, 6.5, 'Met de hand factureren'), (7702, 'HM02', @p1, 3, 9, 'Ander jaar')", Program.Jaar, Program.Jaar - 1);
				var frm = new BelvoBex.Rapporten.FrmBelvoBexRptHandmatig();
				clMisaUtil.FormulierOpTabblad(frm, "Handmatig");
				// Printing waits until the grid has loaded at least one row.
				await Ui.Wacht(() => ((DataGridView)frm.Controls["dgvSelect"]).Rows.Count > 0);
				string pdf = await Afdrukken(frm);
				Assert.Contains("Handmatig te factureren uren", pdf);
				Assert.Contains("HM01", pdf);
				Assert.Contains("Met de hand factureren", pdf);
				Assert.DoesNotContain("HM02", pdf);
			});
		}

		[Fact]
		public void AV_verkoopfacturen_drukt_de_facturen_van_het_jaar_per_project_af()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Both invoices share the date but differ in project. The project filter "AVF" set
				// below must keep F-7701 and drop F-7702.
				Sessie.Uitvoeren("insert into MA01AVVerkoopFacturen (AVVerkoopAdmCode, AVVerkoopProjCode, AVVerkoopSubNr, AVVerkoopFactuurNummer, AVVerkoopDatum, AVVerkoopComment1, AVVerkoopTotaalExBTW) " +
					"values ('MISA_2016', 'AVF01', 'D100', 'F-7701', @p0, 'Advies maart', 1234.5), ('MISA_2016', 'XYZ01', 'D100', 'F-7702', @p0, 'Ander project', 10)", new DateTime(Program.Jaar, 3, 31));
				var frm = new BelvoBex.Rapporten.FrmBelvoBexRptAVFacturen();
				clMisaUtil.FormulierOpTabblad(frm, "Verkoop facturen");
				await Ui.Wacht(() => ((DataGridView)frm.Controls["dgvSelect"]).Rows.Count > 0);
				frm.Controls["tbProjectSelect"].Text = "AVF";
				string pdf = await Afdrukken(frm);
				Assert.Contains("Verkoopfacturen " + Program.Jaar + ", projecten AVF", pdf);
				Assert.Contains("F-7701", pdf);
				Assert.Contains(1234.5.ToString("n2"), pdf);
				Assert.DoesNotContain("F-7702", pdf);
			});
		}

		[Fact]
		public void Secretariaten_nieuw_bewaren_en_bewerken_via_de_datalaag()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				var lijst = new FrmBelvoBexSecretariatenSelect();
				clMisaUtil.FormulierOpTabblad(lijst, "Secretariaten");
				await Ui.Wacht(() => lijst.Controls["dgvSelect"].Visible);
				((Button)lijst.Controls["knScriptaNieuw"]).PerformClick();
				// Single asserts that the new button opened exactly one maintenance form.
				var maint = Application.OpenForms.OfType<FrmBelvoBexSecretariatenMaint>().Single();
				// Saving without a code must show the missing-code message and leave the form
				// open.
				Task<string> melding = Ui.Beantwoord("Geef nog een code", DialogResult.OK);
				((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
				await melding;
				maint.Controls["tbSecretariatenCode"].Text = "SEC77";
				maint.Controls["tbSecretariatenNaam"].Text = "Secretariaat zeventig";
				((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
				// After a successful save the maintenance form is disposed, which is what the wait
				// detects.
				await Ui.Wacht(() => maint.IsDisposed);
				var rij = Sessie.Query("select SecretariatenID, SecretariatenNaam, SecretariatenActief, SecretariatenLogGebruiker from MA01Secretariaten where SecretariatenCode = 'SEC77'");
				Assert.Equal("Secretariaat zeventig", rij.Rows[0][1]);
				// A new record defaults to active and records the logged-in user name admin.
				Assert.Equal(true, rij.Rows[0][2]);
				Assert.Equal("admin", rij.Rows[0][3]);

				lijst.Activate();
				await lijst.VerversDGV();
				DataGridView dgv = (DataGridView)lijst.Controls["dgvSelect"];
				int regel = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SecretariatenCode"].Value.ToString() == "SEC77").Index;
				// OnCellClick is protected, so reflection triggers the edit button cell of the
				// SEC77 row.
				typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns["knBewerk"].Index, regel) });
				maint = Application.OpenForms.OfType<FrmBelvoBexSecretariatenMaint>().Single();
				// The edit form loads its record after opening, so fields are changed only once
				// the stored name is shown.
				await Ui.Wacht(() => maint.Controls["tbSecretariatenNaam"].Text == "Secretariaat zeventig");
				maint.Controls["tbSecretariatenNaam"].Text = "Secretariaat gewijzigd";
				((CheckBox)maint.Controls["cbSecretariatenActief"]).Checked = false;
				((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				rij = Sessie.Query("select SecretariatenNaam, SecretariatenActief from MA01Secretariaten where SecretariatenID = @p0", rij.Rows[0][0]);
				Assert.Equal("Secretariaat gewijzigd", rij.Rows[0][0]);
				Assert.Equal(false, rij.Rows[0][1]);
			});
		}

		[Fact]
		public void Export_Excel_schrijft_de_regels_van_een_voorgedefinieerde_query_en_weigert_andere_opdrachten()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				var frm = new ScriptaUtil.FrmExportExcel(Program.ConnectStringMySQL, "", "");
				clMisaUtil.FormulierOpTabblad(frm, "Export Excel");
				ComboBox queries = (ComboBox)frm.Controls["cbQueries"];
				await Ui.Wacht(() => queries.Items.Count > 0);
				// Chooses the predefined query by its exact display text, after the wait has made
				// sure the query list is filled.
				queries.SelectedIndex = queries.FindStringExact("Medewerkers");
				string bestand = Path.Combine(Path.GetTempPath(), "ExportExcelTest.xlsx");
				frm.Controls["tbBestand"].Text = bestand;
				Task<string> melding = Ui.Beantwoord("geëxporteerd naar", DialogResult.OK);
				((Button)frm.Controls["knExporteer"]).PerformClick();
				await melding;
				string inhoud = Encoding.UTF8.GetString(File.ReadAllBytes(bestand));
				Assert.Contains("Emp_Nr", inhoud);
				Assert.Contains("Beheerder", inhoud);

				// A delete statement typed as SQL must be refused with the query-or-select
				// message. The count check afterwards shows the ADM employee was not removed.
				frm.Controls["tbSQL"].Text = "delete from MA01Employee";
				melding = Ui.Beantwoord("Kies een query of geef een select-opdracht", DialogResult.OK);
				((Button)frm.Controls["knExporteer"]).PerformClick();
				await melding;
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01Employee where Emp_Nr = 'ADM'").Rows[0][0]);
			});
		}

		[Fact]
		public void Test_PDF_schrijft_het_voorbeeldrapport_met_subtotaal_en_totaal()
		{
			Ui.Run(async () =>
			{
				string bestand = Path.Combine(Path.GetTempPath(), "TestPDFRapport.pdf");
				// The old file is removed first, so the text read below comes from this run.
				File.Delete(bestand);
				// Without a PDF viewer the report says where it is.
				Ui.Beantwoord("Test PDF", DialogResult.OK);
				new PDFRapport.clRapport().TestPDFReport();
				string pdf = PdfTekst(bestand);
				Assert.Contains("Test PDF rapport", pdf);
				Assert.Contains("Testregel 3", pdf);
				Assert.Contains("Subtotaal", pdf);
				// The expected total is 6 × 2.5 × 85 = 1275.00 in the current number format.
				Assert.Contains((6 * 2.5 * 85).ToString("n2"), pdf);
			});
		}
	}
}
