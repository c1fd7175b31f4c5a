/*
 * Drives the Torroro forms the way a user would and checks the database rows and in-memory
 * AccountView tables they change. Each test runs inside Ui.Run and starts a session. It seeds rows
 * with SQL through the Registrant and Debiteur helpers, opens a form on a tab, and waits with
 * Ui.Wacht until the form's grid has loaded before it acts. A modal dialog keeps the clicking call
 * from returning, so each answer to a dialog (Ui.Beantwoord, Invoer, the ContinueWith tasks) is
 * started before the click that opens it and awaited afterwards. Several tests reset flags such as
 * RegActief, MaakConcept or AVAdmDefault first, so rows left by other tests don't change the
 * counts.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.Torroro20;
using ScriptaAV;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 13: Torroro registrants, debtors, administrations, logbook, concept invoices and the exchange with AccountView.</summary>
	public class TorroroTests
	{
		/// <summary>
		/// Searches all nested controls by name and takes the first match. It throws if no control
		/// has that name, and the cast throws if the control is of another type.
		/// </summary>
		static T Veld<T>(Control f, string naam) where T : Control => (T)f.Controls.Find(naam, true)[0];

		/// <summary>
		/// Each list form shown here keeps its rows in a grid named dgvSelect.
		/// </summary>
		static DataGridView Grid(Form f) => Veld<DataGridView>(f, "dgvSelect");

		/// <summary>Clicks the cell of column kolom in the row whose column sleutelKolom shows sleutel, as the user does.</summary>
		static void Klik(DataGridView dgv, string sleutelKolom, object sleutel, string kolom)
		{
			// Compares both sides as strings, so an int key such as 5002 matches the cell's value
			// whatever its type. First throws when the row is missing, so a wrong key fails the
			// test here.
			int rij = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[sleutelKolom].Value?.ToString() == sleutel.ToString()).Index;
			// OnCellClick is protected, so it is called through reflection. It raises CellClick
			// for that column and row, the same event a mouse click on the cell would raise.
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });
		}

		static async Task<T> Open<T>() where T : Form
		{
			T f = null;
			// Polls the open forms and takes the newest undisposed form of type T. A form closed
			// by an earlier step in the same test is skipped this way.
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().LastOrDefault(x => !x.IsDisposed)) != null);
			return f;
		}

		/// <summary>
		/// Reads the first column of the first row as a long. Counts, flags and status values all
		/// come back through this, so they compare with long literals such as 1L.
		/// </summary>
		static long Getal(string sql, params object[] p) => Convert.ToInt64(Sessie.Query(sql, p).Rows[0][0]);

		static void Registrant(int id, string achternaam, string debiteur = "", string extra = "")
		{
			Sessie.Uitvoeren("replace into MA01TorroroRegistranten set ID = @p0, Voornaam = 'Jan', Achternaam = @p1, Email = @p2, DebiteurAV = @p3, RegActief = 1" + extra,
				id, achternaam, achternaam.ToLower() + "@voorbeeld.nl", debiteur);
		}

		static void Debiteur(string code, string naam, bool verzamel = false, int status = 0)
		{
			Sessie.Uitvoeren("replace into MA01TorroroAVDebiteuren (AVDebSUB_NR, AVDebACCT_NAME, AVDebADDRESS1, AVDebCITY, AVDebMAIL_BUS, AVDebActief, AVDebVerzamel, AVDebStatus) values (@p0, @p1, 'Dorpsstraat 1', 'Utrecht', @p2, 1, @p3, @p4)",
				code, naam, code.ToLower() + "@bedrijf.nl", verzamel, status);
		}

		/// <summary>Answers the next InputBox with tekst, as the user types it and clicks OK.</summary>
		static Task Invoer(string tekst) => Task.Run(async () => { }).ContinueWith(async _ =>
		{
			// The continuation was scheduled on the synchronization context captured when Invoer
			// is called, so it runs on the UI thread and may touch the input box. Unwrap makes the
			// returned task finish only when this whole body has run.
			Form box = null;
			await Ui.Wacht(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FrmScriptaInputBox")) != null);
			box.Controls["tbInvoer"].Text = tekst;
			// Setting DialogResult on a modal form closes it, which lets the code that showed the
			// box carry on with the entered text.
			box.DialogResult = DialogResult.OK;
		}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();

		[Fact]
		public void Debiteuren_lijst_bewerken_en_bewaren_zet_status_200()
		{
			// Edits a debtor from the list in edit mode and checks that saving writes the new name
			// and sets the status.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("D100", "Bouwbedrijf Jansen");
				frmTorroro20DebiteurSelect select = new frmTorroro20DebiteurSelect();
				// With choosing turned off, the list should offer the edit button (knBewerk) and
				// not the choose button (knKies). The assertion below checks that.
				select.pubKiesDebiteur = false;
				clMisaUtil.FormulierOpTabblad(select, "Debiteuren");
				DataGridView dgv = Grid(select);
				// The grid loads asynchronously, so the test waits for both the button column and
				// the seeded row before it clicks.
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVDebSUB_NR"].Value?.ToString() == "D100"));
				Assert.False(dgv.Columns.Contains("knKies"));

				Klik(dgv, "AVDebSUB_NR", "D100", "knBewerk");
				frmTorroro20DebiteurMaint maint = await Open<frmTorroro20DebiteurMaint>();
				TextBox naam = Veld<TextBox>(maint, "tbAVDebACCT_NAME");
				// The maint form fills its fields after it opens, so the test waits for the stored
				// name before it edits.
				await Ui.Wacht(() => naam.Text == "Bouwbedrijf Jansen");
				Assert.Equal("Utrecht", Veld<TextBox>(maint, "tbAVDebCITY").Text);
				naam.Text = "Bouwbedrijf Jansen BV";
				Veld<Button>(maint, "knBewaar").PerformClick();
				// The save is not awaited here, so the test polls the database until the new name
				// is stored.
				await Ui.Wacht(() => Sessie.Query("select AVDebACCT_NAME from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D100'").Rows[0][0].ToString() == "Bouwbedrijf Jansen BV");
				// The status asserted here is the value a save leaves. The AccountView() helper
				// later resets this value to 100 for exchange tests.
				Assert.Equal(200L, Getal("select AVDebStatus from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D100'"));
			});
		}

		[Fact]
		public void Registrant_kiest_debiteur_uit_de_lijst_en_neemt_bedrijfsgegevens_over()
		{
			// Chooses a debtor for a registrant from the modal picker and checks that the debtor's
			// company data is copied into the registrant form.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5001, "Pietersen");
				// The debtor is created as collective. The test expects a message with this text
				// while the debtor is chosen.
				Debiteur("D200", "Adviesbureau Pietersen", true);
				frmTorroro20_RegistrantenMaint maint = new frmTorroro20_RegistrantenMaint();
				maint.pubKeyValueInt = 5001;
				clMisaUtil.FormulierOpTabblad(maint, "Torroro REG");
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbRegAchter").Text == "Pietersen");

				// The picker is shown modally, so the click below doesn't return until it closes.
				// This UI-thread task is queued first so that it can find the picker, wait for its
				// data and choose D200 while the click is still running.
				Task kies = Task.Run(() => { }).ContinueWith(async _ =>
				{
					frmTorroro20DebiteurSelect picker = await Open<frmTorroro20DebiteurSelect>();
					// Checking Modal makes sure the test acts on the picker as opened by the
					// click. In choose mode the picker has knKies and no knBewerk.
					await Ui.Wacht(() => picker.Modal && Grid(picker).Columns.Contains("knKies") && Grid(picker).Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVDebSUB_NR"].Value?.ToString() == "D200"));
					Assert.False(Grid(picker).Columns.Contains("knBewerk"));
					Klik(Grid(picker), "AVDebSUB_NR", "D200", "knKies");
				}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
				// The message is answered in parallel for the same reason: it also appears while
				// the click is still running.
				Task<string> melding = Ui.Beantwoord("Splits handmatig", DialogResult.OK);
				Veld<Button>(maint, "knKiesDebiteur").PerformClick();
				await kies;
				await melding;
				// The registrant's debtor code, company name and mail now come from D200. The mail
				// is the one built by the Debiteur helper.
				Assert.Equal("D200", Veld<TextBox>(maint, "tbRegCode").Text);
				Assert.Equal("Adviesbureau Pietersen", Veld<TextBox>(maint, "tbBedrijfsNaam").Text);
				Assert.Equal("d200@bedrijf.nl", Veld<TextBox>(maint, "tbBedrijfsMail").Text);
			});
		}

		[Fact]
		public void Registrant_zonder_debiteur_maakt_debiteur_uit_eigen_gegevens()
		{
			// A registrant without a debtor asks for a debtor to be made from its own data. The
			// test checks the prefilled fields, saves, and checks the link to the new debtor.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// The registrant has no debtor and an empty company name. Its postal address
				// fields feed the new debtor.
				Registrant(5100, "Hendriks", "", ", BedrijfsNaam = '', PostAdres = 'Kerkstraat', PostHuisnummer = '7', PostPlaats = 'Ede', PostPostcode = '6711AA'");
				frmTorroro20_RegistrantenMaint maint = new frmTorroro20_RegistrantenMaint();
				maint.pubKeyValueInt = 5100;
				clMisaUtil.FormulierOpTabblad(maint, "Torroro REG");
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbRegAchter").Text == "Hendriks");

				// The debtor form opens modally from the click below. This task waits for it and
				// checks it on the UI thread before saving.
				Task nieuw = Task.Run(() => { }).ContinueWith(async _ =>
				{
					frmTorroro20DebiteurMaint debiteur = await Open<frmTorroro20DebiteurMaint>();
					await Ui.Wacht(() => debiteur.Modal && debiteur.Visible);
					// A short pause after the form becomes visible gives it time to fill its
					// fields before they are read.
					await Task.Delay(300);
					try
					{
						// The new debtor takes the registrant ID as its code. The name is the
						// first-name initial plus the surname ("Jan" and "Hendriks" give "J
						// Hendriks"), and the address is street plus house number ("Kerkstraat"
						// and "7" give "Kerkstraat 7").
						Assert.Equal("5100", Veld<TextBox>(debiteur, "tbAVDebSUB_NR").Text);
						Assert.Equal("J Hendriks", Veld<TextBox>(debiteur, "tbAVDebACCT_NAME").Text);
						Assert.Equal("Kerkstraat 7", Veld<TextBox>(debiteur, "tbAVDebADDRESS1").Text);
					}
					catch { debiteur.Close(); throw; }
					Veld<Button>(debiteur, "knBewaar").PerformClick();
				}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
				Veld<Button>(maint, "knWijzigDebiteur").PerformClick();
				await nieuw;
				// After saving, the registrant points at the new debtor code, and exactly one
				// debtor row with that code exists.
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroRegistranten where ID = 5100 and DebiteurAV = '5100'") == 1);
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroAVDebiteuren where AVDebSUB_NR = '5100'") == 1);
				DataRow d = Sessie.Query("select AVDebACCT_NAME, AVDebCITY, AVDebStatus from MA01TorroroAVDebiteuren where AVDebSUB_NR = '5100'").Rows[0];
				Assert.Equal("J Hendriks", d[0]);
				Assert.Equal("Ede", d[1]);
				// The new debtor gets the same status that an edited debtor gets on save in the
				// first test.
				Assert.Equal(200, Convert.ToInt32(d[2]));
				Assert.Equal("5100", Veld<TextBox>(maint, "tbRegCode").Text);
			});
		}

		[Fact]
		public void Registranten_lijst_bewerken_toont_logboek_en_bewaart()
		{
			// Opens a registrant from the list, checks that its log shows, and saves a changed
			// surname.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5002, "Bakker", "D100");
				// One log row is seeded, so the maint form's log grid should show exactly one row.
				Sessie.Uitvoeren("insert into MA01TorroroRegistrantenLogboek (TorroroLogRegistrant, TorroroLogDatum, TorroroLogEvent, TorroroLogGebeurtenis) values (5002, now(), 'Verkoopfactuur', 'Verwerking Open_Items')");
				frmTorroro20_RegistrantenSelect select = new frmTorroro20_RegistrantenSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro REG");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["RegID"].Value?.ToString() == "5002"));
				// A search text with an open bracket is not yet a whole pattern and is passed over.
				TextBox zoek = Veld<TextBox>(select, "tbFormulierNaam");
				// The search box is first filled with a text starting "zoek op". The test waits
				// for that text before it enters the box.
				await Ui.Wacht(() => zoek.Text.StartsWith("zoek op"));
				// Raises the box's Enter event through reflection, as focusing it would, before
				// the search text is typed.
				typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zoek, new object[] { EventArgs.Empty });
				zoek.Text = "bakker (";

				Klik(dgv, "RegID", 5002, "knBewerk");
				frmTorroro20_RegistrantenMaint maint = await Open<frmTorroro20_RegistrantenMaint>();
				TextBox achternaam = Veld<TextBox>(maint, "tbRegAchter");
				// Both the registrant fields and its log grid load asynchronously, so the test
				// waits for both.
				await Ui.Wacht(() => achternaam.Text == "Bakker" && Veld<DataGridView>(maint, "dgvRegistrantenLogboek").Rows.Count == 1);
				Assert.Equal("D100", Veld<TextBox>(maint, "tbRegCode").Text);
				achternaam.Text = "Bakker-de Vries";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				// Waits for the saved surname. The second argument passed to Wacht here is larger
				// than the default used elsewhere in this test.
				await Ui.Wacht(() => Sessie.Query("select Achternaam from MA01TorroroRegistranten where ID = 5002").Rows[0][0].ToString() == "Bakker-de Vries", 10);
				// Saving the surname must leave the debtor link unchanged and must fill the
				// last-change date.
				Assert.Equal("D100", Sessie.Query("select DebiteurAV from MA01TorroroRegistranten where ID = 5002").Rows[0][0]);
				Assert.NotEqual(DBNull.Value, Sessie.Query("select RegLastChangeDate from MA01TorroroRegistranten where ID = 5002").Rows[0][0]);
			});
		}

		[Fact]
		public void Factureer_opnieuw_vraagt_reden_schrijft_logboek_en_zet_concept_terug()
		{
			// Asks for a new invoice run for one registrant. It checks that a reason shorter than
			// four characters is refused, and that a valid reason logs the request and resets the
			// concept fields.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// The registrant starts with a concept date set and MaakConcept off, so the reset
				// below can be seen.
				Registrant(5003, "Visser", "D100", ", DatumConcept = '2030-01-01', MaakConcept = 0");
				frmTorroro20_RegistrantenSelect select = new frmTorroro20_RegistrantenSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro REG");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knOpties") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["RegID"].Value?.ToString() == "5003"));
				// Clicks the options cell on the registrant's row first, then calls the private
				// menu handler directly with a null sender.
				Klik(dgv, "RegID", 5003, "knOpties");
				MethodInfo opnieuw = typeof(frmTorroro20_RegistrantenSelect).GetMethod("optieFactureerOpnieuw", BindingFlags.NonPublic | BindingFlags.Instance);

				// Too short a reason stops without writing.
				Task<string> weigering = Ui.Beantwoord("minimaal 4 tekens", DialogResult.OK);
				// "ja" is only two characters, which should trigger the minimum-length message.
				// The input box is answered in parallel because Invoke blocks while it is open.
				Task invoer = Invoer("ja");
				opnieuw.Invoke(select, new object[] { null, EventArgs.Empty });
				await invoer;
				await weigering;
				// After a refusal nothing may be written to the log.
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5003"));

				invoer = Invoer("Verkeerd adres gefactureerd");
				opnieuw.Invoke(select, new object[] { null, EventArgs.Empty });
				await invoer;
				// A valid reason sets MaakConcept back to 1, clears DatumConcept and sets
				// AanvraagDatum to today.
				await Ui.Wacht(() => Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5003") == 1);
				DataRow r = Sessie.Query("select DatumConcept, AanvraagDatum from MA01TorroroRegistranten where ID = 5003").Rows[0];
				Assert.Equal(DBNull.Value, r[0]);
				Assert.Equal(DateTime.Today, r[1]);
				DataRow log = Sessie.Query("select TorroroLogEvent, TorroroLogAantekening, TorroroLogGebruiker from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5003").Rows[0];
				// The log row stores the Opnieuw event, the reason as its note, and the session
				// user "admin".
				Assert.Equal(TorroroLogboekEvents.Opnieuw, log[0].ToString().Trim());
				Assert.Equal("Verkeerd adres gefactureerd", log[1].ToString().Trim());
				Assert.Equal("admin", log[2]);
			});
		}

		[Fact]
		public void Administraties_nieuw_boekjaar_kopieert_en_default_is_uniek()
		{
			// Starts a new book year from an existing administration and checks the copied values.
			// It also checks that saving the copy as default clears the default flag on the old
			// one.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Seeds an active default administration with year 2030 and collective account
				// 1300.
				Sessie.Uitvoeren("replace into MA01TorroroAVAdministraties (AVAdmCode, AVAdmOmschrijving, AVAdmJaar, AVAdmVerzamel, AVAdmDefault, AVAdmActief) values ('ADM2030', '2030', 2030, '1300', 1, 1)");
				FrmTorroro20AdmSelect select = new FrmTorroro20AdmSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro Adm");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knOpties") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVAdmCode"].Value?.ToString() == "ADM2030"));
				Klik(dgv, "AVAdmCode", "ADM2030", "knOpties");

				// The reminder text is shown while the handler runs, so its answer is started
				// before the handler is invoked.
				Task<string> herinnering = Ui.Beantwoord("Vergeet niet", DialogResult.OK);
				typeof(FrmTorroro20AdmSelect).GetMethod("NieuwBoekjaar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				await herinnering;
				FrmTorroro20AdmMaint maint = await Open<FrmTorroro20AdmMaint>();
				// The copy raises the year by one in both code and year: ADM2030 with year 2030
				// becomes ADM2031 with year 2031. The collective account is kept, and the default
				// flag starts unchecked.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbAVAdmCode").Text == "ADM2031" && Veld<TextBox>(maint, "tbAVAdmJaar").Text == "2031");
				Assert.Equal("1300", Veld<TextBox>(maint, "tbAVAdmVerzamel").Text);
				Assert.False(Veld<CheckBox>(maint, "cbAVAdmDefault").Checked);

				Veld<CheckBox>(maint, "cbAVAdmDefault").Checked = true;
				Veld<TextBox>(maint, "tbAVAdmOmschrijving").Text = "Boekjaar 2031";
				Veld<Button>(maint, "knBewaar").PerformClick();
				await Ui.Wacht(() => Getal("select AVAdmDefault from MA01TorroroAVAdministraties where AVAdmCode = 'ADM2031'") == 1);
				// With the new administration saved as default, the old one is no longer default,
				// so only one default remains.
				Assert.Equal(0L, Getal("select AVAdmDefault from MA01TorroroAVAdministraties where AVAdmCode = 'ADM2030'"));
				Assert.Equal("Boekjaar 2031", Sessie.Query("select AVAdmOmschrijving from MA01TorroroAVAdministraties where AVAdmCode = 'ADM2031'").Rows[0][0]);
			});
		}

		[Fact]
		public void Logboek_toont_laatste_regels_met_naam_en_alleen_Scripta_mag_verwijderen()
		{
			// Shows the registrant log with surnames joined in. The delete button appears only
			// when Program.ScriptaMedewerker is true.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5020, "Mulder");
				// Seeds one log row for a known registrant and one for ID 99999, which has no
				// registrant row in this test.
				Sessie.Uitvoeren("insert into MA01TorroroRegistrantenLogboek (TorroroLogRegistrant, TorroroLogDatum, TorroroLogEvent, TorroroLogFactuur) values (5020, now(), 'Verkoopfactuur', 'F5020'), (99999, now(), 'Betaling', 'F99999')");
				frmTorroro20Logboek logboek = new frmTorroro20Logboek();
				// With this flag set, closing the form also removes its tab. The second log form
				// below is opened without it.
				logboek.pubCloseTabPageOnClosing = true;
				clMisaUtil.FormulierOpTabblad(logboek, "Logboek\r\nRegistranten");
				DataGridView dgv = Grid(logboek);
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020"));
				DataGridViewRow rij = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020");
				Assert.Equal("Mulder", rij.Cells["Achternaam"].Value);
				// A log row without a known registrant is left out, and only Scripta staff get the delete button.
				Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F99999");
				Assert.False(dgv.Columns.Contains("knDelete"));
				logboek.Close();

				// Program.ScriptaMedewerker is static, so it is reset in finally. A failing
				// assertion would otherwise leave the delete rights on for later tests.
				Program.ScriptaMedewerker = true;
				try
				{
					logboek = new frmTorroro20Logboek();
					clMisaUtil.FormulierOpTabblad(logboek, "Logboek\r\nRegistranten");
					dgv = Grid(logboek);
					await Ui.Wacht(() => dgv.Columns.Contains("knDelete") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020"));
					// Clicking delete on the F5020 row removes all log rows of registrant 5020,
					// which the count below checks.
					Klik(dgv, "TorroroLogFactuur", "F5020", "knDelete");
					await Ui.Wacht(() => Getal("select count(*) from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5020") == 0);
				}
				finally { Program.ScriptaMedewerker = false; }
			});
		}

		[Fact]
		public void Abonneer_zet_aan_uit_en_weer_aan_met_mutaties()
		{
			// Turns a Betaling alert subscription on, off and on again. Each change should add one
			// row to the mutations table while the single subscription row only flips its active
			// flag.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmTorroro20UserEventSubscribe abonneer = new FrmTorroro20UserEventSubscribe();
				abonneer.pubCloseTabPageOnClosing = true;
				clMisaUtil.FormulierOpTabblad(abonneer, "Abonneer");
				await Ui.Wacht(() => abonneer.Controls.ContainsKey("cbBetaling"));
				// The form should show one checkbox starting with "cb" for each public field of
				// TorroroLogboekEvents.
				Assert.Equal(typeof(TorroroLogboekEvents).GetFields().Length, abonneer.Controls.OfType<CheckBox>().Count(c => c.Name.StartsWith("cb")));
				CheckBox betaling = (CheckBox)abonneer.Controls["cbBetaling"];
				Button bewaar = Veld<Button>(abonneer, "knBewaar");
				// Both lambdas query with the current session user "admin". mutaties counts
				// history rows, and actief reads the one subscription row.
				Func<long> mutaties = () => Getal("select count(*) from MA01TorroroLogboekUserAlertsMutaties where TorroroUserAlertsUser = 'admin' and TorroroUserAlertsEvent = 'Betaling'");
				Func<long> actief = () => Getal("select TorroroUserAlertsActief from MA01TorroroLogboekUserAlerts where TorroroUserAlertsUser = 'admin' and TorroroUserAlertsEvent = 'Betaling'");

				// A date in the past is allowed for a new subscription.
				Veld<TextBox>(abonneer, "tbDatumVanaf").Text = new DateTime(2024, 3, 1).ToShortDateString();
				betaling.Checked = true;
				bewaar.PerformClick();
				// The save is not awaited, so the test waits for the mutation count to reach 1.
				await Ui.Wacht(() => mutaties() == 1);
				Assert.Equal(1L, actief());
				Assert.Equal(new DateTime(2024, 3, 1), Sessie.Query("select TorroroUserAlertsDatumVanaf from MA01TorroroLogboekUserAlerts where TorroroUserAlertsEvent = 'Betaling'").Rows[0][0]);

				betaling.Checked = false;
				bewaar.PerformClick();
				// Unticking and saving adds a second mutation and sets the flag to 0. It doesn't
				// delete the subscription row.
				await Ui.Wacht(() => mutaties() == 2);
				Assert.Equal(0L, actief());

				betaling.Checked = true;
				bewaar.PerformClick();
				await Ui.Wacht(() => mutaties() == 3);
				Assert.Equal(1L, actief());
				// Ticking again reuses the existing subscription row instead of inserting a second
				// one.
				Assert.Equal(1L, Getal("select count(*) from MA01TorroroLogboekUserAlerts where TorroroUserAlertsEvent = 'Betaling'"));
				// Saving again without a change writes nothing.
				bewaar.PerformClick();
				// With nothing to wait for, a fixed pause gives a save time to write before the
				// count is checked to still be 3.
				await Task.Delay(500);
				Assert.Equal(3L, mutaties());

				// Opened again, the active subscription starts ticked, so a save keeps it active.
				abonneer.Close();
				FrmTorroro20UserEventSubscribe opnieuw = new FrmTorroro20UserEventSubscribe();
				clMisaUtil.FormulierOpTabblad(opnieuw, "Abonneer");
				// The reopened form must load the subscription ticked. The test waits for that
				// before saving, otherwise the save would turn the subscription off.
				await Ui.Wacht(() => opnieuw.Controls.ContainsKey("cbBetaling") && ((CheckBox)opnieuw.Controls["cbBetaling"]).Checked);
				Veld<Button>(opnieuw, "knBewaar").PerformClick();
				await Task.Delay(500);
				Assert.Equal(1L, actief());
				Assert.Equal(3L, mutaties());
			});
		}

		[Fact]
		public void Controle_facturen_kleurt_regels_naar_conceptstap_uit_logboek()
		{
			// Colours the invoice-check rows by the latest concept log entry: LightGreen for step
			// 7 collective, LightBlue for step 0 individual, no colour without an entry.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5030, "Smit");
				Registrant(5031, "Meijer");
				// Registrant 5032 exists only in the import table. It is listed, but it has no log
				// entry and no surname from a registrant row.
				Sessie.Uitvoeren("insert into MA01TorroroImportAlleRegistranten (ImportRegistrantID, ImportAchternaam) values (5030, 'Smit'), (5031, 'Meijer'), (5032, 'Nieuw')");
				foreach (var (id, soort) in new[] { (5030, "Concept stap 7 verzamel"), (5031, "Concept stap 0 individueel") })
				{
					// Log entries are written through the same class the application uses, so the
					// event names match what the check form reads.
					await new Torroro20BewaarRegistrantenLogboek { pubRegistrant = id, pubEvent = soort, pubGebeurtenis = "Concept" }.BewaarLogEntry();
				}
				frmTorroro20ControleFacturen controle = new frmTorroro20ControleFacturen();
				clMisaUtil.FormulierOpTabblad(controle, "Controle\r\nFacturatie");
				DataGridView dgv = Grid(controle);
				// Three rows start with "503": 5030, 5031 and 5032. Waiting for all three makes
				// sure the grid has finished loading.
				await Ui.Wacht(() => dgv.Columns.Contains("ImportRegistrantID") && dgv.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["ImportRegistrantID"].Value?.ToString().StartsWith("503") == true) == 3);
				Func<int, System.Drawing.Color> kleur = id => dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ImportRegistrantID"].Value.ToString() == id.ToString()).DefaultCellStyle.BackColor;
				// The colour is applied after the rows appear, so the test waits for the first
				// colour before checking the others.
				await Ui.Wacht(() => kleur(5030) == System.Drawing.Color.LightGreen, 5);
				Assert.Equal(System.Drawing.Color.LightBlue, kleur(5031));
				Assert.Equal(System.Drawing.Color.Empty, kleur(5032));
				// The surname column comes from the registrant row matched to the import ID.
				Assert.Equal("Smit", dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ImportRegistrantID"].Value.ToString() == "5030").Cells["Achternaam"].Value);
			});
		}

		static async Task<FrmTorroro20ConceptFacturen> Concepten(int stap, params int[] ids)
		{
			// Opens the concept invoice form for one billing step. The step number must be set
			// before the form is put on a tab, where it loads.
			FrmTorroro20ConceptFacturen frm = new FrmTorroro20ConceptFacturen();
			frm.pubFacturatieStapNummer = stap;
			clMisaUtil.FormulierOpTabblad(frm, "Torroro " + stap);
			// Waits until the Status column exists and every given ID has a row. With no IDs, All
			// is true at once, so only the column is awaited.
			await Ui.Wacht(() => Grid(frm).Columns.Contains("Status") && ids.All(id => Rij(frm, id) != null));
			return frm;
		}

		/// <summary>
		/// Returns null when the ID is absent, which lets tests assert that a registrant is left
		/// out of a step.
		/// </summary>
		static DataGridViewRow Rij(Form frm, int id) => Grid(frm).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["ID"].Value?.ToString() == id.ToString());

		/// <summary>
		/// Gives a date relative to today as an SQL literal. For example, Datum(-10) is today minus
		/// ten days in yyyy-MM-dd form.
		/// </summary>
		static string Datum(int dagen) => DateTime.Today.AddDays(dagen).ToString("yyyy-MM-dd");

		[Fact]
		public void Conceptfacturen_stap_0_zet_nieuwe_registranten_met_debiteur_klaar()
		{
			// Step 0 lists recent registrants and marks ready only those with a debtor. It reports
			// how many were skipped and logs the ConceptA event.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("D300", "Installatiebedrijf Kok");
				// All registrants are made inactive first, so only the active ones seeded below
				// can appear in the step.
				Sessie.Uitvoeren("update MA01TorroroRegistranten set RegActief = 0");
				Registrant(5040, "Kok", "D300", ", DatumRegistratie = '" + Datum(-10) + "'");
				Registrant(5041, "Zonder", "", ", DatumRegistratie = '" + Datum(-10) + "'");
				// Registered 400 days ago, 5042 falls outside step 0 and must have no row.
				Registrant(5042, "Oud", "D300", ", DatumRegistratie = '" + Datum(-400) + "'");
				FrmTorroro20ConceptFacturen frm = await Concepten(0, 5040, 5041);
				Assert.Null(Rij(frm, 5042));
				Assert.Equal(TorroroRegistrantStatus.Status0, Rij(frm, 5040).Cells["Status"].Value);

				Task<string> melding = Ui.Beantwoord("klaargezet", DialogResult.OK);
				Veld<Button>(frm, "knMaakConcepten").PerformClick();
				string tekst = await melding;
				// 5041 has no debtor. It is listed but not put ready, and the message counts it as
				// one registrant without a debtor.
				Assert.Contains("1 registranten zonder debiteur", tekst);
				Assert.Equal(1L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5040"));
				Assert.Equal(0L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5041"));
				Assert.Equal(TorroroLogboekEvents.ConceptA, Sessie.Query("select TorroroLogGebeurtenis from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5040").Rows[0][0]);
				// The grid reloads after the run, so the test waits until the row shows
				// MaakConcept ticked.
				await Ui.Wacht(() => (bool)Rij(frm, 5040).Cells["MaakConcept"].Value);
			});
		}

		[Fact]
		public void Conceptfacturen_stap_7_alleen_verlengingen_waarvan_de_conceptdatum_bereikt_is()
		{
			// Step 7 takes only active renewals whose concept date has passed. It marks them ready
			// and sets their step-7 date to today.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("D300", "Installatiebedrijf Kok");
				Sessie.Uitvoeren("update MA01TorroroRegistranten set RegActief = 0");
				// 5050's concept date was yesterday, so it is due. 5051's date is 30 days ahead,
				// so it is not yet due.
				Registrant(5050, "Verlenger", "D300", ", DatumRegistratie = '" + Datum(-400) + "', DatumConcept = '" + Datum(-1) + "'");
				Registrant(5051, "Later", "D300", ", DatumRegistratie = '" + Datum(-400) + "', DatumConcept = '" + Datum(30) + "'");
				Registrant(5052, "Gestopt", "D300", ", DatumRegistratie = '" + Datum(-400) + "'");
				// The Registrant helper always writes RegActief = 1, so 5052 is made inactive with
				// a separate update.
				Sessie.Uitvoeren("update MA01TorroroRegistranten set RegActief = 0 where ID = 5052");
				FrmTorroro20ConceptFacturen frm = await Concepten(7, 5050);
				Assert.Null(Rij(frm, 5051));
				Assert.Null(Rij(frm, 5052));

				Task<string> melding = Ui.Beantwoord("klaargezet", DialogResult.OK);
				Veld<Button>(frm, "knMaakConcepten").PerformClick();
				// Only 5050 is put ready, so the message counts one step-7 concept invoice.
				Assert.Contains("1 conceptfacturen stap 7", await melding);
				DataRow r = Sessie.Query("select MaakConcept, DatumStap7 from MA01TorroroRegistranten where ID = 5050").Rows[0];
				Assert.True((bool)r[0]);
				Assert.Equal(DateTime.Today, r[1]);
				Assert.Equal(0L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5051"));
			});
		}

		[Fact]
		public void Factuurstatus_volgt_order_factuur_en_betaling()
		{
			// Derives each registrant's status from its invoice and open item, and puts only
			// registrants without an invoice ready in step 0.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				foreach (int id in new[] { 5070, 5071, 5072, 5073 }) { Registrant(id, "Status" + id, "D300", ", DatumRegistratie = '" + Datum(-20) + "'"); }
				// A concept date a year ahead should give 5073 the status Onbekend.
				Sessie.Uitvoeren("update MA01TorroroRegistranten set DatumConcept = @p0 where ID = 5073", DateTime.Today.AddYears(1));
				Sessie.Uitvoeren("insert into MA01TorroroFacturen (ORD_NR, RegistratieID, SUB_NR, INV_NR) values (95071, 5071, 'D300', 'F71'), (95072, 5072, 'D300', 'F72')");
				// 5071's invoice still has a balance of 121.00, so it counts as invoiced. 5072's
				// balance is 0, so it counts as paid.
				Sessie.Uitvoeren("insert into MA01TorroroOpenItems (SUB_NR, INV_NR, ITEM_BAL, ADM_CODE) values ('D300', 'F71', 121.00, 'TOR'), ('D300', 'F72', 0, 'TOR')");
				FrmTorroro20ConceptFacturen frm = await Concepten(0, 5070, 5071, 5072, 5073);
				Assert.Equal(TorroroRegistrantStatus.Status0, Rij(frm, 5070).Cells["Status"].Value);
				Assert.Equal(TorroroRegistrantStatus.Status0Factuur, Rij(frm, 5071).Cells["Status"].Value);
				Assert.Equal(TorroroRegistrantStatus.Status0Betaald, Rij(frm, 5072).Cells["Status"].Value);
				Assert.Equal(TorroroRegistrantStatus.Onbekend, Rij(frm, 5073).Cells["Status"].Value);

				// Only a registrant without an invoice is put ready in step 0.
				Task<string> melding = Ui.Beantwoord("klaargezet", DialogResult.OK);
				Veld<Button>(frm, "knMaakConcepten").PerformClick();
				await melding;
				// Of 5070 to 5073, only 5070 has no invoice and no future concept date, so exactly
				// one is marked.
				Assert.Equal(1L, Getal("select count(*) from MA01TorroroRegistranten where ID between 5070 and 5073 and MaakConcept = 1"));
				Assert.Equal(1L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5070"));
			});
		}

		[Fact]
		public void Inlezen_website_neemt_registranten_over_en_koppelt_debiteur()
		{
			// Reads registrants from the website import. It adds new registrants, updates existing
			// ones, links debtors by company mail, and reports field problems.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("D310", "Schildersbedrijf Dekker");
				Registrant(5061, "Oudenaam");
				Sessie.Uitvoeren("insert into MA01TorroroImportAlleRegistranten (ImportRegistrantID, ImportVoornaam, ImportAchternaam, ImportEmail, ImportBedrijfsMail, ImportPostPlaats, ImportCompetentieNiveau, ImportDatumRegistratie) values " +
					"(5060, 'Piet', 'Dekker', 'piet@dekker.nl', 'd310@bedrijf.nl', 'Zwolle', 'A', @p0), (5061, 'Jan', 'Nieuwenaam', 'jan@voorbeeld.nl', '', @p1, '', '00-00-0000')",
					DateTime.Today.AddDays(-5).ToString("dd-MM-yyyy"), new string('x', 60));
				FrmTorroro20ConceptFacturen frm = await Concepten(0);

				// Both dialogs appear during one click, so both answers are started before it.
				Task<string> bijzonderheden = Ui.Beantwoord("Bijzonderheden bij inlezen", DialogResult.OK);
				Task<string> klaar = Ui.Beantwoord("registranten van de website ingelezen", DialogResult.OK);
				Veld<Button>(frm, "knInlezen").PerformClick();
				// The over-long PostPlaats value is reported under the details heading.
				Assert.Contains("PostPlaats", await bijzonderheden);
				Assert.Contains("2 registranten", await klaar);

				DataRow nieuw = Sessie.Query("select Achternaam, DebiteurAV, DebiteurStatus, DatumRegistratie, DatumLaattsteImport from MA01TorroroRegistranten where ID = 5060").Rows[0];
				Assert.Equal("Dekker", nieuw[0]);
				Assert.Equal("D310", nieuw[1]);
				// 5060's company mail equals D310's mail, which links it to D310 with debtor
				// status 102.
				Assert.Equal(102, Convert.ToInt32(nieuw[2]));
				// The imported date becomes the registration date, and today's date is stored as
				// the last import date.
				Assert.Equal(DateTime.Today.AddDays(-5), nieuw[3]);
				Assert.Equal(DateTime.Today, nieuw[4]);
				DataRow bestaand = Sessie.Query("select Achternaam, PostPlaats from MA01TorroroRegistranten where ID = 5061").Rows[0];
				Assert.Equal("Nieuwenaam", bestaand[0]);
				// The existing registrant takes the new surname. The 60-character city is stored
				// cut to 50 characters.
				Assert.Equal(new string('x', 50), bestaand[1]);
				await Ui.Wacht(() => Rij(frm, 5060) != null);
				// Every import row is marked processed, so a second read finds nothing new and
				// says so.
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroImportAlleRegistranten where ImportVerwerkt = 0"));

				Task<string> niets = Ui.Beantwoord("Geen nieuwe regels", DialogResult.OK);
				Veld<Button>(frm, "knInlezen").PerformClick();
				await niets;
			});
		}

		[Fact]
		public void Debiteurstatus_op_nummer_mail_en_verzamel()
		{
			// Fills the debtor code and status of registrants that have none. It checks a match on
			// the registrant ID, a match on the company mail, and no match.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("5080", "Eigen nummer");
				Debiteur("D320", "Verzamelaar", true);
				Registrant(5080, "OpNummer");
				// 5081's company mail equals that of the collective debtor D320.
				Registrant(5081, "OpMail", "", ", BedrijfsMail = 'd320@bedrijf.nl'");
				Registrant(5082, "Onbekend", "", ", BedrijfsMail = ''");
				// Clears the debtor fields set by the Registrant helper, so the calculation starts
				// from empty values.
				Sessie.Uitvoeren("update MA01TorroroRegistranten set DebiteurAV = '', DebiteurStatus = 0 where ID between 5080 and 5082");
				await clConceptFacturen.BerekenDebiteurStatus();
				Func<int, string> status = id => Sessie.Query("select concat(DebiteurAV, '/', DebiteurStatus) from MA01TorroroRegistranten where ID = @p0", id).Rows[0][0].ToString();
				// 5080 matches debtor code "5080" through its own ID (status 101). 5081 matches
				// D320 through its mail (status 103). 5082 matches nothing and keeps an empty code
				// with status 0.
				Assert.Equal("5080/101", status(5080));
				Assert.Equal("D320/103", status(5081));
				Assert.Equal("/0", status(5082));
			});
		}

		/// <summary>An empty AccountView (in memory) with administration TOR2024, the default Torroro administration; no registrant waits for a concept.</summary>
		static void AccountView()
		{
			// Clears the in-memory AccountView tables and adds only administration TOR2024, which
			// AV() below reads.
			AVStandIn.Map = "";
			AVStandIn.Leeg();
			AVStandIn.VoegAdministratieToe("TOR2024", "Torroro 2024");
			// Clears the default flag on all administrations first, so TOR2024 is the only default
			// when the exchange form loads.
			Sessie.Uitvoeren("update MA01TorroroAVAdministraties set AVAdmDefault = 0");
			Sessie.Uitvoeren("replace into MA01TorroroAVAdministraties (AVAdmCode, AVAdmOmschrijving, AVAdmJaar, AVAdmVerzamel, AVAdmDefault, AVAdmActief) values ('TOR2024', 'Torroro', 2024, '1300', 1, 1)");
			// Clears MaakConcept everywhere, so registrants left ready by other tests are not sent
			// in the exchange.
			Sessie.Uitvoeren("update MA01TorroroRegistranten set MaakConcept = 0");
			// Debtors left at status 200 by other tests are set to 100, so they are not sent with
			// this test's exchange.
			Sessie.Uitvoeren("update MA01TorroroAVDebiteuren set AVDebStatus = 100 where AVDebStatus = 200");
		}

		static async Task<FrmTorroroAVUitwissel> Uitwissel()
		{
			FrmTorroroAVUitwissel frm = new FrmTorroroAVUitwissel();
			clMisaUtil.FormulierOpTabblad(frm, "Torroro AV");
			// The form is ready once it shows the default administration TOR2024.
			await Ui.Wacht(() => Veld<TextBox>(frm, "tbHuidigeAdministratie").Text == "TOR2024");
			return frm;
		}

		static async Task<string> Klik(Form frm, string knop, string melding)
		{
			// Starts answering the message before the click, because a modal message keeps
			// PerformClick from returning. It returns the message text for assertions.
			Task<string> antwoord = Ui.Beantwoord(melding, DialogResult.OK);
			Veld<Button>(frm, knop).PerformClick();
			return await antwoord;
		}

		/// <summary>
		/// Copies the rows of one in-memory AccountView table for TOR2024 that match a DataTable
		/// filter expression. An empty filter returns all rows.
		/// </summary>
		static DataTable AV(string tabel, string filter) => AVStandIn.Kopieer(tabel, "TOR2024", filter);

		[Fact]
		public void Uitwisselen_kopieert_debiteuren_uit_AccountView_en_toont_licentie()
		{
			// Copies AccountView contacts into the debtor table and shows the license name.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				// The AR1 contact is a debtor and should be copied with its city and blocked flag.
				// The AP1 contact below should not be copied.
				AVStandIn.VoegRijToe(AVStandIn.Contacten, new System.Collections.Generic.Dictionary<string, object> { { "ADM_CODE", "TOR2024" }, { "LEDGER", "AR1" }, { "SUB_NR", "AV100" }, { "ACCT_NAME", "Klant uit AccountView" }, { "CITY", "Deventer" }, { "BLK_SP", true } });
				AVStandIn.VoegRijToe(AVStandIn.Contacten, new System.Collections.Generic.Dictionary<string, object> { { "ADM_CODE", "TOR2024" }, { "LEDGER", "AP1" }, { "SUB_NR", "CR100" }, { "ACCT_NAME", "Leverancier" } });
				FrmTorroroAVUitwissel frm = await Uitwissel();
				Veld<Button>(frm, "knAVDebiteuren").PerformClick();
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'AV100'") == 1);
				DataRow r = Sessie.Query("select AVDebACCT_NAME, AVDebCITY, AVDebBLK_SP, AVDebActief from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'AV100'").Rows[0];
				Assert.Equal("Klant uit AccountView", r[0]);
				Assert.Equal("Deventer", r[1]);
				Assert.True((bool)r[2]);
				Assert.True((bool)r[3]);
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'CR100'"));

				// The license name button shows the name held by AVStandIn.LicentieNaam in a
				// message.
				Assert.Contains(AVStandIn.LicentieNaam, await Klik(frm, "knAVLicentieNaam", "Licentienaam"));
			});
		}

		[Fact]
		public void Uitwisselen_zet_debiteur_en_individuele_concepten_stap_0_en_7_in_AccountView()
		{
			// Sends the debtor D400 (not collective, status 200) and one individual order per
			// ready registrant to AccountView. The new-registrant and renewal orders differ in
			// their line text.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				Debiteur("D400", "Klant Vier", false, 200);
				Registrant(5090, "Nieuwkomer", "D400", ", MaakConcept = 1, CompetentieNiveau = 'B', DatumRegistratie = '" + Datum(-10) + "'");
				Registrant(5091, "Verlenger", "D400", ", MaakConcept = 1, Certificaat = 'C-5091', DatumRegistratie = '" + Datum(-400) + "'");
				FrmTorroroAVUitwissel frm = await Uitwissel();
				await Klik(frm, "knAVConcepten", "naar AccountView klaar");

				// D400 appears once as an AR1 contact, and its status drops from 200 to 100 once
				// it has been sent.
				Assert.Single(AV(AVStandIn.Contacten, "SUB_NR = 'D400' and LEDGER = 'AR1'").Rows);
				Assert.Equal(100L, Getal("select AVDebStatus from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D400'"));
				DataTable koppen = AV(AVStandIn.OrderKoppen, "RPL_DEL = 'D400'");
				// Individual invoicing gives one order header per registrant, so two headers for
				// debtor D400.
				Assert.Equal(2, koppen.Rows.Count);
				foreach (int id in new[] { 5090, 5091 })
				{
					DataRow factuur = Sessie.Query("select ORD_NR, VerzamelFactuur from MA01TorroroFacturen where RegistratieID = @p0", id).Rows[0];
					Assert.False((bool)factuur[1]);
					Assert.Single(koppen.Select("ORD_NR = '" + factuur[0] + "'"));
					// Each registrant has a non-collective invoice row pointing at its own header,
					// and its MaakConcept is cleared.
					Assert.Equal(0L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = @p0", id));
				}
				string order0 = Sessie.Query("select ORD_NR from MA01TorroroFacturen where RegistratieID = 5090").Rows[0][0].ToString();
				// The header comment holds the registrant ID and the order number, e.g. "5090,
				// Ordernr: " followed by the stored order number.
				Assert.Equal("5090, Ordernr: " + order0, koppen.Select("ORD_NR = '" + order0 + "'")[0]["COMMENT1"]);
				DataTable regels = AV(AVStandIn.OrderRegels, "ORD_NR = '" + order0 + "'");
				// A new registrant's order has a line with ID and full name ("5090, Jan
				// Nieuwkomer") and quantity 1.
				Assert.Contains(regels.Rows.Cast<DataRow>(), r => r["ART_DESC1"].ToString() == "5090, Jan Nieuwkomer" && Convert.ToDouble(r["TINV_QTY"]) == 1);
				// Every order line sent is also recorded as a concept line for the registrant.
				Assert.Equal(regels.Rows.Count, (int)Getal("select count(*) from MA01TorroroConceptFactuurRegels where ConceptFactuurRegelRegistrant = 5090"));
				// The next concept date is the registration date plus one year. Registered ten
				// days ago, 5090's next concept falls one year after that day.
				Assert.Equal(DateTime.Today.AddDays(-10).AddYears(1), Sessie.Query("select DatumConcept from MA01TorroroRegistranten where ID = 5090").Rows[0][0]);
				// The renewal's lines include its certificate number, e.g. "RegistratieNummer:
				// C-5091".
				Assert.Contains("RegistratieNummer: C-5091", AV(AVStandIn.OrderRegels, "ORD_NR <> '" + order0 + "'").Rows.Cast<DataRow>().Select(r => r["ART_DESC1"].ToString()));
			});
		}

		[Fact]
		public void Uitwisselen_verzamelfacturen_stap_7_en_0_met_pdf_bijlage_gekoppeld_aan_order()
		{
			// For a collective debtor, the exchange makes one order for all its ready registrants,
			// with a total line and a linked PDF attachment.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				Debiteur("D401", "Verzamel Nieuw", true, 200);
				Debiteur("D402", "Verzamel Verleng", true, 200);
				foreach (int id in new[] { 5094, 5095 }) { Registrant(id, "Nieuw" + id, "D401", ", MaakConcept = 1, DatumRegistratie = '" + Datum(-10) + "'"); }
				foreach (int id in new[] { 5096, 5097 }) { Registrant(id, "Verleng" + id, "D402", ", MaakConcept = 1, DatumRegistratie = '" + Datum(-400) + "'"); }
				FrmTorroroAVUitwissel frm = await Uitwissel();
				await Klik(frm, "knAVConcepten", "naar AccountView klaar");

				foreach (string deb in new[] { "D401", "D402" })
				{
					// Single fails unless each collective debtor has exactly one header, shared by
					// its two registrants.
					DataRow kop = AV(AVStandIn.OrderKoppen, "RPL_DEL = '" + deb + "'").Rows.Cast<DataRow>().Single();
					DataTable facturen = Sessie.Query("select ORD_NR, RegistratieID, VerzamelFactuur from MA01TorroroFacturen where SUB_NR = @p0", deb);
					Assert.Equal(2, facturen.Rows.Count);
					Assert.All(facturen.Rows.Cast<DataRow>(), f => Assert.Equal(kop["ORD_NR"].ToString(), f[0].ToString()));
					// The collective order has a single total line for the two people instead of
					// one line per registrant.
					Assert.Contains(AV(AVStandIn.OrderRegels, "ORD_NR = '" + kop["ORD_NR"] + "'").Rows.Cast<DataRow>(), r => r["ART_DESC1"].ToString() == "Totaal 2 personen volgens bijlage");
					DataRow link = AV(AVStandIn.DocumentKoppelingen, "PKEY_VAL = '" + kop["ORD_NR"] + "'").Rows.Cast<DataRow>().Single();
					Assert.Equal("SOI_HDR", link["TBL_NAME"]);
					Assert.EndsWith(".pdf", link["LINK_FILE"].ToString());
					// The link path uses backslashes. They are replaced by slashes before the file
					// check, so the check also works where '/' separates folders.
					Assert.True(System.IO.File.Exists(link["LINK_FILE"].ToString().Replace('\\', '/')), "PDF " + link["LINK_FILE"]);
				}
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroRegistranten where ID between 5094 and 5097 and MaakConcept = 1"));
				// The collective header comment is the debtor code, an underscore and the order
				// number padded to five digits, e.g. order 42 gives "D401_00042".
				Assert.Equal("D401_" + AV(AVStandIn.OrderKoppen, "RPL_DEL = 'D401'").Rows[0]["ORD_NR"].ToString().PadLeft(5, '0'), AV(AVStandIn.OrderKoppen, "RPL_DEL = 'D401'").Rows[0]["COMMENT1"]);
			});
		}

		[Fact]
		public void Uitwisselen_verzamelfactuur_die_AccountView_weigert_laat_haar_registranten_klaarstaan()
		{
			// AccountView refuses the header of an unknown collective debtor. Its registrants must
			// stay ready while the other collective debtor is still processed.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				Debiteur("D401", "Verzamel Nieuw", true, 200);
				// D403 has status 100, so it is not sent as a new debtor first, and its order
				// header is refused.
				Debiteur("D403", "Verzamel Onbekend", true, 100);
				foreach (int id in new[] { 5094, 5095 }) { Registrant(id, "Nieuw" + id, "D401", ", MaakConcept = 1, DatumRegistratie = '" + Datum(-10) + "'"); }
				foreach (int id in new[] { 5092, 5093 }) { Registrant(id, "Onbekend" + id, "D403", ", MaakConcept = 1, DatumRegistratie = '" + Datum(-10) + "'"); }
				FrmTorroroAVUitwissel frm = await Uitwissel();
				// Both collective steps report the refused header, each in its own dialog.
				string geweigerd = "";
				// Declared as null first so that the lambda can call itself and gather the text of
				// a control and all its children.
				Func<Control, string> tekst = null;
				tekst = c => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(tekst));
				// Several refusal dialogs may open at times the test can't predict, so a WinForms
				// timer checks every 50 ms on the UI thread. Its ticks still run while a modal
				// loop is active.
				var weigering = new Timer { Interval = 50 };
				weigering.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && tekst(f).Contains("konden niet naar AccountView")).ToList())
					{
						// Each refusal dialog's text is collected and the dialog is closed, so the
						// exchange continues to its final message.
						geweigerd += tekst(f) + "|";
						f.DialogResult = DialogResult.OK;
					}
				};
				weigering.Start();
				await Klik(frm, "knAVConcepten", "naar AccountView klaar");
				weigering.Stop();
				Assert.Contains("D403", geweigerd);
				Assert.Equal(2L, Getal("select count(*) from MA01TorroroFacturen where SUB_NR = 'D401'"));
				// D401 still gets its two invoice rows. D403 gets none, and its two registrants
				// keep MaakConcept = 1.
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroFacturen where SUB_NR = 'D403'"));
				Assert.Equal(2L, Getal("select count(*) from MA01TorroroRegistranten where ID in (5092, 5093) and MaakConcept = 1"));
			});
		}

		[Fact]
		public void Uitwisselen_leest_open_posten_en_verwerkt_factuurnummer_naar_order_en_logboek()
		{
			// Reads AccountView open items into an import table and processes them into open
			// items. It fills invoice data and a log entry for the order named in the description,
			// and handles repeated and changed items.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				Registrant(5098, "Betaler", "D400");
				Sessie.Uitvoeren("replace into MA01TorroroFacturen (ORD_NR, RegistratieID, SUB_NR, VerzamelFactuur) values (96098, 5098, 'D400', 0)");
				// The description "5098, Ordernr: 96098" names the registrant and the order stored
				// above, which links the item to that invoice.
				AVStandIn.VoegRijToe(AVStandIn.OpenPosten, new System.Collections.Generic.Dictionary<string, object> { { "ADM_CODE", "TOR2024" }, { "SUB_NR", "D400" }, { "INV_NR", "F24098" }, { "DJ_CODE", "SI1" },
					{ "ITEM_BAL", 121.5 }, { "REM_CNT", 0 }, { "TRN_DATE", new DateTime(2024, 5, 1) }, { "TRN_DESC", "5098, Ordernr: 96098" } });
				FrmTorroroAVUitwissel frm = await Uitwissel();
				await Klik(frm, "knOpenPosten", "Open_Item ingelezen");
				// Reading only fills the import table. Processing is a separate button.
				Assert.Equal(1L, Getal("select count(*) from MA01TorroroOpenItemsImport where INV_NR = 'F24098'"));

				Veld<Button>(frm, "knOpenItemImportVerwerken").PerformClick();
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroOpenItems where INV_NR = 'F24098'") == 1);
				DataRow item = Sessie.Query("select ADM_CODE, ITEM_BAL from MA01TorroroOpenItems where INV_NR = 'F24098'").Rows[0];
				Assert.Equal("TOR2024", item[0]);
				Assert.Equal(121.5m, item[1]);
				DataRow factuur = Sessie.Query("select INV_NR, INV_DATE, INV_AMT from MA01TorroroFacturen where ORD_NR = 96098").Rows[0];
				Assert.Equal("F24098", factuur[0]);
				Assert.Equal(new DateTime(2024, 5, 1), factuur[1]);
				// The invoice with order 96098 takes the item's invoice number, transaction date
				// and balance.
				Assert.Equal(121.5m, factuur[2]);
				Assert.Equal("F24098", Sessie.Query("select TorroroLogFactuur from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5098 and TorroroLogEvent like '%Verkoopfactuur'").Rows[0][0]);

				// Processing the same import again finds the item known and adds nothing.
				Veld<Button>(frm, "knOpenItemImportVerwerken").PerformClick();
				// There is nothing to wait for, so a fixed pause gives the processing time to
				// finish before the count is checked.
				await Task.Delay(500);
				Assert.Equal(1L, Getal("select count(*) from MA01TorroroOpenItems where INV_NR = 'F24098'"));

				// A known item whose balance changed, unpaid and then paid, doesn't stop the items after it.
				Sessie.Uitvoeren("update MA01TorroroOpenItemsImport set ITEM_BAL = 21.5 where INV_NR = 'F24098'");
				// F24098's balance changes to 21.5 and a new item F24099 follows it. F24099
				// arriving shows the changed item was passed without stopping.
				Sessie.Uitvoeren("insert into MA01TorroroOpenItemsImport (SUB_NR, INV_NR, DJ_CODE, ITEM_BAL, TRN_DATE, TRN_DESC) values ('D400', 'F24099', 'SI1', 10, '2024-06-02', 'Los')");
				Veld<Button>(frm, "knOpenItemImportVerwerken").PerformClick();
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroOpenItems where INV_NR = 'F24099'") == 1);
				// Then F24098 is paid (balance 0 with a paid date) and F24100 is added after it.
				// F24100 arriving again shows processing went on.
				Sessie.Uitvoeren("update MA01TorroroOpenItemsImport set ITEM_BAL = 0, DATE_PAID = '2024-06-03' where INV_NR = 'F24098'");
				Sessie.Uitvoeren("insert into MA01TorroroOpenItemsImport (SUB_NR, INV_NR, DJ_CODE, ITEM_BAL, TRN_DATE, TRN_DESC) values ('D400', 'F24100', 'SI1', 10, '2024-06-04', 'Los')");
				Veld<Button>(frm, "knOpenItemImportVerwerken").PerformClick();
				await Ui.Wacht(() => Getal("select count(*) from MA01TorroroOpenItems where INV_NR = 'F24100'") == 1);
			});
		}

		[Fact]
		public void Uitwisselen_breekt_af_als_een_debiteur_niet_in_AccountView_komt()
		{
			// When a debtor can't be sent to AccountView, the exchange reports it and stops
			// without writing orders.
			Ui.Run(async () =>
			{
				await Sessie.Start();
				AccountView();
				// Debtor D499 has an empty name and status 200, and AccountView refuses it.
				Debiteur("D499", "", false, 200);
				Registrant(5099, "Wachter", "D499", ", MaakConcept = 1, DatumRegistratie = '" + Datum(-10) + "'");
				FrmTorroroAVUitwissel frm = await Uitwissel();
				// The refusal and the abort message come from the same click. Both answers are
				// started before it, and the refusal text is returned by Klik.
				Task<string> afgebroken = Ui.Beantwoord("bewerking afgebroken", DialogResult.OK);
				string geweigerd = await Klik(frm, "knAVConcepten", "konden niet naar AccountView");
				Assert.Contains("D499", geweigerd);
				await afgebroken;
				// After the abort the debtor keeps status 200. AccountView holds no order headers,
				// and the registrant stays ready.
				Assert.Equal(200L, Getal("select AVDebStatus from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D499'"));
				Assert.Equal(0, AV(AVStandIn.OrderKoppen, "").Rows.Count);
				Assert.Equal(1L, Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5099"));
			});
		}
	}
}
