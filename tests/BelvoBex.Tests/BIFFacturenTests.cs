/*
 * Exercises the purchase-invoice screens end to end against a real database and the in-process
 * AccountView tables held by AVStandIn. Each test builds temporary folders of PDFs with Map and
 * resets the BIF tables, the default administration and AccountView with Start. It then opens a
 * form the way the menu does, waits for its grid through Ui.Wacht and drives it by clicking
 * buttons or grid cells. Results are checked in the grid, on disk and in the database, and any
 * message box is answered through Ui.Beantwoord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BIFFacturen;
using ScriptaAV;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 14: the purchase-invoice module BIFFacturen: sort, approve, book, search, settings, AccountView read-back.</summary>
	public class BIFFacturenTests
	{
		/// <summary>A fresh folder holding small real PDFs with the given names.</summary>
		static string Map(params string[] pdfs)
		{
			// The Guid in "N" format gives every call its own folder, so files left by one test or
			// run never meet those of another.
			string map = Path.Combine(Path.GetTempPath(), "bif-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(map);
			foreach (string naam in pdfs)
			{
				// Each file is a one-page PDF saying "Factuur" plus its name, so the forms that
				// open scans get a readable document rather than an empty file.
				using (FileStream fs = File.Create(Path.Combine(map, naam)))
				{
					var doc = new iTextSharp.text.Document();
					// The writer binds the document to the file stream; without it Open and Add
					// would write nothing to disk.
					iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
					doc.Open();
					doc.Add(new iTextSharp.text.Paragraph("Factuur " + naam));
					doc.Close();
				}
			}
			return map;
		}

		/// <summary>Logs in with empty BIF tables, the default administration's scan folder and purchase journal, and an empty AccountView.</summary>
		static async Task Start(string scanMap, string dagboek = "I1", string verzamelCrediteur = "")
		{
			// Logs in first, because the SQL below runs through that connection before the session
			// is started.
			Sessie.Verbinding();
			Sessie.Uitvoeren("delete from MA01BIFFacturen");
			Sessie.Uitvoeren("delete from MA01BIFAdministraties");
			// Only MISA_2016 is changed: the scan folder, purchase journal and collective creditor
			// are the three values the tests vary, and an empty creditor means no collective
			// creditor.
			Sessie.Uitvoeren("update MA01Administraties set LocatieGescandeFacturen = @p0, DagboekInkoop = @p1, VerzamelCrediteur = @p2 where AdminCode = 'MISA_2016'", scanMap, dagboek, verzamelCrediteur);
			await Sessie.Start();
			// These static tables outlive a single test in the same process, so they are replaced
			// with empty ones after the session start.
			clMisaMCB.pubDtAdministraties = new DataTable();
			clBIFUtil.dtBIFAdministraties = new DataTable();
			AVStandIn.Map = "";
			// AccountView starts empty for each test; only administration MISA_2016 and creditor
			// K100 are added, so any other creditor code, such as K999, is unknown there.
			AVStandIn.Leeg();
			AVStandIn.VoegAdministratieToe("MISA_2016", "BelvoBex 2016");
			AVStandIn.VoegRijToe(AVStandIn.Contacten, new Dictionary<string, object> { { "ADM_CODE", "MISA_2016" }, { "LEDGER", "AP1" }, { "SUB_NR", "K100" }, { "ACCT_NAME", "Drukkerij" } });
		}

		/// <summary>As the menu's AVInkoopGoedkeuren (goedkeuren) and OpenInkoopFactuur open the form for the default administration.</summary>
		static async Task<FrmBIFFacturen> OpenFacturen(bool goedkeuren, int regels)
		{
			// Uses the row flagged as default, as the menu does; FoundRows[0] throws if no
			// administration has that flag.
			DataRow[] FoundRows = clMisaMCB.pubDtAdministraties.Select("DefaultAdministratie = true");
			FrmBIFFacturen frm = new FrmBIFFacturen();
			frm.pubAdminCode = FoundRows[0]["AdminCode"].ToString();
			// Forward slashes are turned into backslashes, so a folder stored as "/a/b" is handed
			// to the form as "\a\b".
			frm.pubZoekDirectory = FoundRows[0]["LocatieGescandeFacturen"].ToString().Replace("/", "\\");
			frm.pubDagboekCode = FoundRows[0]["DagboekInkoop"].ToString();
			// Approval mode shows new and unapproved scans; booking mode also gets the
			// administrations table and is limited to approved invoices.
			if (goedkeuren) { frm.pubGoedkeurenFacturen = true; }
			else { frm.pubdtAdmin = clMisaMCB.pubDtAdministraties; frm.pubAlleenGoedgekeurdeFacturen = true; }
			clMisaUtil.FormulierOpTabblad(frm, goedkeuren ? "Goedkeuren" : "Inkoopfactuur");
			// Waiting for the knToon column as well as the row count makes sure the grid's button
			// columns have been added before a test clicks them.
			await Ui.Wacht(() => Dgv(frm).Rows.Count == regels && Dgv(frm).Columns.Contains("knToon"));
			return frm;
		}

		/// <summary>
		/// Every form under test names its grid dgvSelect, so one lookup serves the sort, invoice,
		/// search and administration forms.
		/// </summary>
		static DataGridView Dgv(Form frm) => (DataGridView)frm.Controls["dgvSelect"];

		/// <summary>
		/// Calls the protected OnCellClick by reflection, which raises CellClick just as a mouse
		/// click on that column and row would, without needing the form on screen.
		/// </summary>
		static void Klik(DataGridView dgv, string kolom, int regel) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });

		/// <summary>
		/// Inserts one invoice for MISA_2016 in journal I1, dated 2016-03-01, amount 121.5 and
		/// project P1; only file, creditor, ledger, approval and invoice number vary.
		/// </summary>
		static void Factuur(string bestand, string crediteur, string grootboek, bool goedgekeurd, string factuur = "F-1") =>
			Sessie.Uitvoeren("insert into MA01BIFFacturen (BIFBestandsnaam, BIFAdministratie, BIFDagboek, BIFCrediteur, BIFFactuurNummerCrediteur, BIFFactuurDatum, BIFBedrag, BIFGrootboek, BIFProject, BIFGoedgekeurd) " +
				"values (@p0, 'MISA_2016', 'I1', @p1, @p2, '2016-03-01', 121.5, @p3, 'P1', @p4)", bestand, crediteur, factuur, grootboek, goedgekeurd);

		/// <summary>
		/// The recognition text "acme" matches the file named with "ACME", so matching is expected
		/// to ignore case; non-PDF files are neither listed nor moved.
		/// </summary>
		[Fact]
		public void Sorteren_verplaatst_herkende_facturen_naar_de_map_van_hun_administratie()
		{
			Ui.Run(async () =>
			{
				// The scan folder starts empty and is the target of the sort; the general folder
				// holds one recognisable and one unrecognised PDF.
				string scans = Map(), algemeen = Map("2016 ACME drukwerk.pdf", "onbekend.pdf");
				File.WriteAllText(Path.Combine(algemeen, "notitie.txt"), "geen factuur");
				Sessie.Uitvoeren("update MAccVestigingen set LocatieInkoopFacturenAlgemeen = @p0 where VestigingNummer = 1", algemeen);
				await Start(scans);
				Sessie.Uitvoeren("insert into MA01BIFAdministraties (BIFAdminCode, BIFHerkenning, BIFActief) values ('MISA_2016', 'acme', 1)");

				FrmBIFSorteer frmBIFSorteer = new FrmBIFSorteer();
				// The folder comes from the branch row updated above, as the menu reads it.
				frmBIFSorteer.pubDirectorySorteerFacturen = Program.dtVestiging.Rows[0]["LocatieInkoopFacturenAlgemeen"].ToString();
				clMisaUtil.FormulierOpTabblad(frmBIFSorteer, "Sorteer");
				DataGridView dgv = Dgv(frmBIFSorteer);
				await Ui.Wacht(() => dgv.Rows.Count == 2 && dgv.Columns.Contains("Administratie"));
				Assert.Equal("MISA_2016", dgv.Rows[0].Cells["Administratie"].Value);
				// A PDF with no matching recognition text gets an empty administration and stays
				// where it is.
				Assert.Equal("", dgv.Rows[1].Cells["Administratie"].Value);

				Task<string> melding = Ui.Beantwoord("gesorteerd", DialogResult.OK);
				((Button)frmBIFSorteer.Controls["knSorteer"]).PerformClick();
				// Only the recognised file is moved, so the count is 1 and the general folder
				// keeps onbekend.pdf and notitie.txt.
				Assert.Contains("1 facturen gesorteerd", await melding);
				Assert.True(File.Exists(Path.Combine(scans, "2016 ACME drukwerk.pdf")));
				Assert.Equal(new[] { "notitie.txt", "onbekend.pdf" }, Directory.GetFiles(algemeen).Select(Path.GetFileName).OrderBy(n => n));
				await Ui.Wacht(() => dgv.Rows.Count == 1);
				// Puts a fixed path back into the branch row so the temporary folder is not left
				// there for other tests.
				Sessie.Uitvoeren("update MAccVestigingen set LocatieInkoopFacturenAlgemeen = '/tmp/belvobex/inkoopfacturen' where VestigingNummer = 1");
			});
		}

		/// <summary>
		/// Sorting skips a file that already exists in the target folder and one whose
		/// administration has no scan folder, and reports each by name; it also refuses a missing
		/// source folder.
		/// </summary>
		[Fact]
		public void Sorteren_meldt_ontbrekende_mappen_en_bestaande_bestanden()
		{
			Ui.Run(async () =>
			{
				// "dubbel MISA.pdf" is in both folders, so moving it would collide.
				string scans = Map("dubbel MISA.pdf"), algemeen = Map("dubbel MISA.pdf", "zonder map OUD.pdf");
				await Start(scans);
				// OUD_2015 is no administration, so it has no scan folder; AUIT is not active.
				Sessie.Uitvoeren("insert into MA01BIFAdministraties (BIFAdminCode, BIFHerkenning, BIFActief) values ('MISA_2016', 'MISA', 1), ('OUD_2015', 'OUD', 1), ('AUIT', 'zonder', 0)");

				FrmBIFSorteer frm = new FrmBIFSorteer { pubDirectorySorteerFacturen = algemeen };
				clMisaUtil.FormulierOpTabblad(frm, "Sorteer");
				await Ui.Wacht(() => Dgv(frm).Rows.Count == 2 && Dgv(frm).Columns.Contains("Administratie"));
				// "zonder map OUD.pdf" holds both "zonder" and "OUD", but the inactive AUIT entry
				// is ignored, so the file goes to OUD_2015.
				Assert.Equal("OUD_2015", Dgv(frm).Rows[1].Cells["Administratie"].Value);
				Task<string> melding = Ui.Beantwoord("gesorteerd", DialogResult.OK);
				((Button)frm.Controls["knSorteer"]).PerformClick();
				string tekst = await melding;
				// Neither file is moved: one collides, the other has no target folder, so both
				// stay and the message lists each reason.
				Assert.Contains("0 facturen gesorteerd", tekst);
				Assert.Contains("dubbel MISA.pdf: bestaat al in " + scans, tekst);
				Assert.Contains("zonder map OUD.pdf: administratie OUD_2015 heeft geen map voor gescande facturen", tekst);
				Assert.Equal(2, Directory.GetFiles(algemeen).Length);

				melding = Ui.Beantwoord("niet gevonden", DialogResult.OK);
				// With an empty source folder the form reports it as not found as soon as it
				// opens.
				clMisaUtil.FormulierOpTabblad(new FrmBIFSorteer { pubDirectorySorteerFacturen = "" }, "Sorteer");
				Assert.Contains("Map met binnengekomen facturen '' niet gevonden", await melding);
			});
		}

		/// <summary>
		/// Opening the approval form records each new PDF in the scan folder once as an unapproved
		/// invoice, and approving a row saves its edits and the approving user.
		/// </summary>
		[Fact]
		public void Goedkeuren_legt_nieuwe_scans_vast_en_keurt_een_factuur_goed()
		{
			Ui.Run(async () =>
			{
				string scans = Map("a.pdf", "b.pdf");
				// A non-PDF file in the scan folder must not become an invoice, so two rows are
				// expected, not three.
				File.WriteAllText(Path.Combine(scans, "leesmij.txt"), "");
				await Start(scans);
				FrmBIFFacturen frm = await OpenFacturen(true, 2);
				Assert.Equal(2L, Sessie.Query("select count(*) from MA01BIFFacturen where BIFAdministratie = 'MISA_2016' and BIFDagboek = 'I1' and BIFGoedgekeurd = 0").Rows[0][0]);
				// Approval mode has no booking button.
				Assert.False(Dgv(frm).Columns.Contains("knBoeken"));

				// The project is edited in the grid before approval to show that the click stores
				// the row's current values.
				Dgv(frm).Rows[0].Cells["BIFProject"].Value = "P7";
				Klik(Dgv(frm), "knGoedkeuren", 0);
				// The approved row leaves the approval list, leaving one of two.
				await Ui.Wacht(() => Dgv(frm).Rows.Count == 1);
				DataRow dr = Sessie.Query("select * from MA01BIFFacturen where BIFGoedgekeurd = 1").Rows[0];
				Assert.EndsWith("a.pdf", dr["BIFBestandsnaam"].ToString());
				Assert.Equal("P7", dr["BIFProject"]);
				Assert.Equal("admin", dr["BIFGoedgekeurdDoor"]);

				// Opening again records nothing twice.
				frm.Close();
				// Reopening shows only b.pdf and adds no row for a.pdf or b.pdf, so the table
				// still holds two invoices.
				await OpenFacturen(true, 1);
				Assert.Equal(2L, Sessie.Query("select count(*) from MA01BIFFacturen").Rows[0][0]);
			});
		}

		/// <summary>
		/// Booking an approved invoice writes one purchase-journal transaction to AccountView,
		/// links the PDF to that journal page and marks the invoice booked with its page number.
		/// </summary>
		[Fact]
		public void Boeken_zet_een_goedgekeurde_factuur_in_het_inkoopdagboek_van_AccountView()
		{
			Ui.Run(async () =>
			{
				string scans = Map("drukwerk.pdf");
				await Start(scans);
				string bestand = Path.Combine(scans, "drukwerk.pdf");
				Factuur(bestand, "K100", "4000", true);
				// The unapproved invoice is left out of the booking list, so only one row is
				// expected.
				Factuur("nog-goedkeuren.pdf", "K100", "4000", false, "F-2");
				FrmBIFFacturen frm = await OpenFacturen(false, 1);
				Assert.False(Dgv(frm).Columns.Contains("knGoedkeuren"));

				Klik(Dgv(frm), "knBoeken", 0);
				await Ui.Wacht(() => Dgv(frm).Rows.Count == 0);
				DataRow dr = Sessie.Query("select * from MA01BIFFacturen where BIFBestandsnaam = @p0", bestand).Rows[0];
				Assert.Equal(true, dr["BIFGeboekt"]);
				Assert.Equal(1, dr["BIFDagboekBladzijde"]);
				// The values come from the Factuur helper: journal I1, first page 1, creditor
				// K100, invoice F-1, ledger 4000, project P1, 121.5 and 2016-03-01.
				DataRow trn = AVStandIn.Kopieer(AVStandIn.Transacties, "MISA_2016", "").Rows.Cast<DataRow>().Single();
				Assert.Equal(new object[] { "I1", 1, "K100", "F-1", "4000", "P1", 121.5, new DateTime(2016, 3, 1) },
					new[] { trn["DJ_CODE"], trn["PAGE_NR"], trn["SUB_NR"], trn["INV_NR"], trn["ACCT_NR"], trn["PROJ_CODE"], trn["AMOUNT"], trn["TRN_DATE"] });
				// The document link is keyed by journal code and page, here I1/1, and points at
				// the full path of the PDF.
				Assert.Equal(bestand, AVStandIn.Kopieer(AVStandIn.DocumentKoppelingen, "MISA_2016", "PKEY_VAL = 'I1/1'").Rows[0]["LINK_FILE"]);
			});
		}

		/// <summary>
		/// Booking refuses an invoice without a ledger account, with a creditor unknown to
		/// AccountView, or with a creditor and invoice number already booked, and fills in the
		/// collective creditor when none is given.
		/// </summary>
		[Fact]
		public void Boeken_weigert_onvolledige_onbekende_en_dubbele_facturen_en_neemt_de_verzamelcrediteur()
		{
			Ui.Run(async () =>
			{
				// K100 is set as the collective creditor for this administration.
				await Start(Map(), "I1", "K100");
				Factuur("x.pdf", "K100", "", true);
				Factuur("y.pdf", "K999", "4000", true, "F-9");
				Factuur("z.pdf", "", "4000", true);
				Factuur("w.pdf", "K100", "4000", true);
				FrmBIFFacturen frm = await OpenFacturen(false, 4);

				Task<string> melding = Ui.Beantwoord("niet geboekt", DialogResult.OK);
				Klik(Dgv(frm), "knBoeken", 0);
				// Row 0 (x.pdf) has no ledger account, so the message asks for it and nothing is
				// booked.
				Assert.Contains("vul nog in: grootboekrekening", await melding);
				melding = Ui.Beantwoord("niet geboekt", DialogResult.OK);
				Klik(Dgv(frm), "knBoeken", 1);
				// Row 1 (y.pdf) uses K999, which AccountView does not know.
				Assert.Contains("Crediteur K999 bestaat niet in AccountView administratie MISA_2016", await melding);

				// Without a creditor the administration's collective creditor K100 is booked.
				Klik(Dgv(frm), "knBoeken", 2);
				await Ui.Wacht(() => Dgv(frm).Rows.Count == 3);
				Assert.Equal("K100", Sessie.Query("select BIFCrediteur from MA01BIFFacturen where BIFBestandsnaam = 'z.pdf' and BIFGeboekt = 1").Rows[0][0]);
				melding = Ui.Beantwoord("niet geboekt", DialogResult.OK);
				// After z.pdf leaves the grid, row 2 is w.pdf, also K100 with F-1, so it is
				// refused as already booked on page 1.
				Klik(Dgv(frm), "knBoeken", 2);
				Assert.Contains("Factuur F-1 van crediteur K100 is al geboekt op dagboekbladzijde 1", await melding);
				// Of the four invoices only z.pdf ends up booked.
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01BIFFacturen where BIFGeboekt = 1").Rows[0][0]);
			});
		}

		/// <summary>
		/// When the administration has no scan folder, a folder typed into the form and refreshed
		/// is read in and kept in pubZoekDirectory.
		/// </summary>
		[Fact]
		public void Boeken_zonder_scanmap_leest_de_gekozen_map_in()
		{
			Ui.Run(async () =>
			{
				await Start("");
				// With no scan folder no rows are loaded, so the grid is expected empty.
				FrmBIFFacturen frm = await OpenFacturen(false, 0);
				Assert.Equal("", frm.pubZoekDirectory);
				string scans = Map("nieuw.pdf");
				frm.Controls["tbZoekDirectory"].Text = scans;
				((Button)frm.Controls["knScriptaVervers"]).PerformClick();
				// Refreshing records the one PDF in the chosen folder as a new invoice.
				await Ui.Wacht(() => Sessie.Query("select count(*) from MA01BIFFacturen").Rows[0][0].Equals(1L));
				// The menu writes this folder back to the administration when the form closes.
				Assert.Equal(scans, frm.pubZoekDirectory);
			});
		}

		/// <summary>
		/// The search form lists invoices with a status of Nieuw, Goedgekeurd or Geboekt, filters
		/// them, and opens one in the invoice form.
		/// </summary>
		[Fact]
		public void Zoeken_toont_facturen_met_hun_status_en_opent_er_een()
		{
			Ui.Run(async () =>
			{
				await Start(Map());
				// One invoice per status: new, approved, and approved then booked.
				Factuur("nieuw.pdf", "K100", "4000", false, "N-1");
				Factuur("goed.pdf", "K200", "4000", true, "G-1");
				Factuur("geboekt.pdf", "K100", "4000", true, "B-1");
				Sessie.Uitvoeren("update MA01BIFFacturen set BIFGeboekt = 1 where BIFBestandsnaam = 'geboekt.pdf'");

				FrmBIFFacturenSelect frmBIFFacturenSelect = new BIFFacturen.FrmBIFFacturenSelect();
				frmBIFFacturenSelect.pubdtAdministraties = clMisaMCB.pubDtAdministraties;
				clMisaUtil.FormulierOpTabblad(frmBIFFacturenSelect, "Facturen");
				DataGridView dgv = Dgv(frmBIFFacturenSelect);
				await Ui.Wacht(() => dgv.Rows.Count == 2 && dgv.Columns.Contains("BIFStatus"));
				// By default booked invoices are hidden, so two rows remain, in insertion order.
				Assert.Equal(new[] { "Nieuw", "Goedgekeurd" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["BIFStatus"].Value.ToString()));

				((RadioButton)frmBIFFacturenSelect.Controls.Find("rbAlles", true)[0]).Checked = true;
				await Ui.Wacht(() => dgv.Rows.Count == 3);
				// Searching for "K1" keeps the two K100 invoices and drops the K200 one.
				frmBIFFacturenSelect.Controls["tbZoek"].Text = "K1";
				((Button)frmBIFFacturenSelect.Controls["knScriptaVervers"]).PerformClick();
				await Ui.Wacht(() => dgv.Rows.Count == 2);
				Assert.Equal("Geboekt", dgv.Rows[1].Cells["BIFStatus"].Value);

				// Clicking knToon on the booked row opens FrmBIFFacturen with only that invoice,
				// B-1.
				Klik(dgv, "knToon", 1);
				FrmBIFFacturen frm = null;
				await Ui.Wacht(() => (frm = Application.OpenForms.OfType<FrmBIFFacturen>().FirstOrDefault()) != null && Dgv(frm).Rows.Count == 1);
				Assert.Equal("B-1", Dgv(frm).Rows[0].Cells["BIFFactuurNummerCrediteur"].Value);
			});
		}

		/// <summary>
		/// Opening the invoice form by number alone shows just that invoice, read-only and without
		/// approve or book buttons, and records no scans.
		/// </summary>
		[Fact]
		public void Een_factuur_wordt_alleen_getoond()
		{
			Ui.Run(async () =>
			{
				string scans = Map("los.pdf");
				// The administration gets its own empty scan folder, so the invoice's folder
				// differs from it.
				await Start(Map());
				Factuur(Path.Combine(scans, "los.pdf"), "K100", "4000", true);
				int nummer = Convert.ToInt32(Sessie.Query("select BIFFactuurNummmer from MA01BIFFacturen").Rows[0][0]);
				// As FrmBelvoBexInkoopFacturen (knToon) shows it: modal, by number only.
				BIFFacturen.FrmBIFFacturen frmBIFFacturen = new BIFFacturen.FrmBIFFacturen { pubFactuurNummer = nummer };
				DataGridView dgv = Dgv(frmBIFFacturen);
				// ShowDialog blocks until the form closes, so the checks are queued on the UI
				// context before it and run inside the modal loop; closing the form there ends
				// ShowDialog.
				Task bekeken = Ui.Wacht(() => dgv.Rows.Count == 1 && dgv.Columns.Contains("knToon")).ContinueWith(t =>
				{
					Assert.True(dgv.Columns["BIFCrediteur"].ReadOnly);
					Assert.False(dgv.Columns.Contains("knBoeken") || dgv.Columns.Contains("knGoedkeuren"));
					// The form takes its folder from the invoice's file, not from the
					// administration.
					Assert.Equal(scans, frmBIFFacturen.pubZoekDirectory);
					frmBIFFacturen.Close();
				}, TaskScheduler.FromCurrentSynchronizationContext());
				frmBIFFacturen.ShowDialog();
				await bekeken;
				// No other invoice was recorded while the form was open.
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01BIFFacturen where BIFFactuurNummmer <> @p0", nummer).Rows[0][0]);
			});
		}

		/// <summary>
		/// A sort administration can only be saved with a code that exists in the program's
		/// administrations, and the list then shows the administration's AccountView name.
		/// </summary>
		[Fact]
		public void Administraties_voor_sorteren_worden_alleen_bestaand_bewaard()
		{
			Ui.Run(async () =>
			{
				await Start(Map());
				FrmBIFAdministratiesSelect frmBIFAdministratiesSelect = new FrmBIFAdministratiesSelect();
				clMisaUtil.FormulierOpTabblad(frmBIFAdministratiesSelect, "Administraties");
				((Button)frmBIFAdministratiesSelect.Controls["knScriptaNieuw"]).PerformClick();
				FrmBIFAdministratiesMaint maint = null;
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmBIFAdministratiesMaint>().FirstOrDefault()) != null);
				maint.Controls["tbBIFAdminCode"].Text = "GEEN";
				maint.Controls["tbBIFHerkenning"].Text = "Scan-2016";
				Task<string> melding = Ui.Beantwoord("bestaat niet", DialogResult.OK);
				((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
				// GEEN is not an administration, so saving is refused and the form stays open for
				// a corrected code.
				Assert.Contains("Administratie 'GEEN' bestaat niet", await melding);

				maint.Controls["tbBIFAdminCode"].Text = "MISA_2016";
				((Button)maint.Controls["knScriptaBewaar"]).PerformClick();
				// A successful save closes and disposes the maintenance form.
				await Ui.Wacht(() => maint.IsDisposed);
				// The new entry is stored as active with the recognition text as typed.
				Assert.Equal("Scan-2016", Sessie.Query("select BIFHerkenning from MA01BIFAdministraties where BIFAdminCode = 'MISA_2016' and BIFActief = 1").Rows[0][0]);
				((Button)frmBIFAdministratiesSelect.Controls["knScriptaVervers"]).PerformClick();
				await Ui.Wacht(() => Dgv(frmBIFAdministratiesSelect).Rows.Count == 1);
				// The name comes from the AccountView administration added in Start.
				Assert.Equal("BelvoBex 2016", Dgv(frmBIFAdministratiesSelect).Rows[0].Cells["AdministratieNaam"].Value);
			});
		}

		/// <summary>
		/// Reading AccountView's purchase journal marks known scans as booked from their linked
		/// journal page, adds booked pages with no invoice yet, and leaves already booked pages
		/// alone.
		/// </summary>
		[Fact]
		public void Inlezen_AccountView_legt_geboekte_inkoopfacturen_vast()
		{
			Ui.Run(async () =>
			{
				await Start(Map());
				Factuur("scan1.pdf", "", "", true);
				Factuur("al.pdf", "K100", "4000", true, "F-3");
				Sessie.Uitvoeren("update MA01BIFFacturen set BIFGeboekt = 1, BIFDagboekBladzijde = 3 where BIFBestandsnaam = 'al.pdf'");
				// Adds one transaction line in journal I1 for creditor K100 and ledger 4000, dated
				// in May 2016 on the day of its page number.
				Action<int, string, string, double> regel = (pagina, factuur, project, bedrag) => AVStandIn.VoegRijToe(AVStandIn.Transacties, new Dictionary<string, object> {
					{ "ADM_CODE", "MISA_2016" }, { "DJ_CODE", "I1" }, { "PAGE_NR", pagina }, { "SUB_NR", "K100" }, { "INV_NR", factuur }, { "ACCT_NR", "4000" },
					{ "PROJ_CODE", project }, { "AMOUNT", bedrag }, { "TRN_DATE", new DateTime(2016, 5, pagina) } });
				// Page 1 has two lines, 100 for P1 and 21 for P2; page 2 has no scan; page 3 is
				// already booked as al.pdf.
				regel(1, "F-1", "P1", 100); regel(1, "F-1", "P2", 21); regel(2, "F-2", "", 50); regel(3, "F-3", "", 10);
				// The link of journal page I1/1 to scan1.pdf is what ties page 1 to the existing
				// scan row.
				AVStandIn.VoegRijToe(AVStandIn.DocumentKoppelingen, new Dictionary<string, object> { { "ADM_CODE", "MISA_2016" }, { "TBL_NAME", "DJ_PAGE" }, { "PKEY_VAL", "I1/1" }, { "LINK_FILE", "scan1.pdf" } });

				Task<string> melding = Ui.Beantwoord("ingelezen", DialogResult.OK);
				BIFFacturen.clAccountView.InlezenInkoopAccountView();
				// scan1.pdf is updated and page 2 becomes a new row; page 3 is already booked, so
				// the count is 1 new, 1 updated.
				Assert.Contains("1 nieuw, 1 bijgewerkt", await melding);
				DataTable dt = Sessie.Query("select BIFBestandsnaam, BIFDagboekBladzijde, BIFBedrag, BIFProject, BIFCrediteur from MA01BIFFacturen where BIFGeboekt = 1 order by BIFDagboekBladzijde");
				// Page 1's lines are summed, 100 + 21 = 121, and the project of its first line,
				// P1, is kept, together with the creditor K100.
				Assert.Equal(new object[] { "scan1.pdf", 1, 121m, "P1", "K100" }, dt.Rows[0].ItemArray);
				// Page 2 has no linked file, so its new row has an empty file name and amount 50.
				Assert.Equal(new object[] { "", 2, 50m, "", "K100" }, dt.Rows[1].ItemArray);
				Assert.Equal(3, dt.Rows.Count);

				// A second read finds every page already recorded and changes nothing.
				melding = Ui.Beantwoord("ingelezen", DialogResult.OK);
				BIFFacturen.clAccountView.InlezenInkoopAccountView();
				Assert.Contains("0 nieuw, 0 bijgewerkt", await melding);
			});
		}
	}
}
