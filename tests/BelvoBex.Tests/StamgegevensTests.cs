/*
 * Drives the master-data screens through their real forms, under the nl-NL culture, and checks
 * what they write to the database. Each test seeds rows with SQL through Sessie. It opens a form
 * on a tab as the menu does, types into its text boxes and clicks its buttons. It answers each
 * message box it expects and then reads the tables back. Controls are found by name anywhere in a
 * form's tree and grid rows by a cell value. Protected grid clicks and private handlers are
 * reached by reflection. Modal dialogs are handled from a task started before the call that shows
 * them. Tests share the session database and the static Program fields, so changes to the branch
 * settings are put back afterwards.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 10: master data and small screens, each opened as its menu handler opens it.</summary>
	public class StamgegevensTests
	{
		/// <summary>
		/// Runs the test as a user of the firm does: in the Dutch culture (dates as 31-12-2025), which the program's
		/// date texts and their parsing assume; the culture of the shared UI thread is restored afterwards.
		/// </summary>
		internal static void Run(Func<Task> body) => Ui.Run(async () =>
		{
			// The culture belongs to the thread, so it is saved here and put back in the finally
			// block even when the body throws; otherwise later tests on the same thread would keep
			// nl-NL.
			CultureInfo oud = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("nl-NL");
			// Awaiting the body inside the try keeps the restore after every awaited step of the
			// test, not just after its first synchronous part.
			try { await body(); }
			finally { Thread.CurrentThread.CurrentCulture = oud; }
		});

		/// <summary>
		/// Controls.Find with searchAllChildren true also finds controls inside panels and tab
		/// pages. If several controls share the name, the first match is used. A missing name
		/// throws IndexOutOfRangeException and a control of another type throws
		/// InvalidCastException, so a renamed or retyped control fails the test here.
		/// </summary>
		static T Veld<T>(Control c, string naam) where T : Control => (T)c.Controls.Find(naam, true)[0];

		/// <summary>
		/// Every select screen used here keeps its list in a grid named dgvSelect; the Word list
		/// form is read through the same name.
		/// </summary>
		static ScriptaDataGridView Lijst(Form f) => Veld<ScriptaDataGridView>(f, "dgvSelect");

		/// <summary>Clicks a cell the way the mouse does (DataGridView.OnCellClick raises CellClick).</summary>
		static void Klik(DataGridView dgv, string kolom, int rij) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });

		/// <summary>
		/// Both sides go through Convert.ToString, so an int such as 9051 matches a cell holding
		/// 9051 as an int, a long or a string. First throws when no row matches, so a bare call to
		/// this method also works as an assertion that the row is listed.
		/// </summary>
		static int Rij(DataGridView dgv, string kolom, object waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == Convert.ToString(waarde)).Index;

		/// <summary>Opens the form on a tab as the menu does and waits until its list holds the column.</summary>
		static async Task<T> OpLijst<T>(T form, string tab, string kolom = "knBewerk") where T : ScriptaForm
		{
			// Opens the form the same way the menu handler does, so the form's own load logic runs
			// unchanged.
			clMisaUtil.FormulierOpTabblad(form, tab);
			// The condition is a named column rather than the form itself, so each caller picks a
			// column that exists in its mode. A read-only list has no knBewerk column, so that
			// test waits on UursoortNummer instead.
			await Ui.Wacht(() => Lijst(form).Columns.Contains(kolom));
			return form;
		}

		/// <summary>
		/// Returns the first open form of type T that passes the optional condition. The condition
		/// lets a test skip an earlier instance of the same type that is already disposed.
		/// </summary>
		static async Task<T> Geopend<T>(Func<T, bool> voorwaarde = null) where T : Form
		{
			T f = null;
			// The form is assigned inside the condition, so when the condition first holds, f
			// already holds the form that was found.
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => voorwaarde == null || voorwaarde(x))) != null);
			return f;
		}

		/// <summary>
		/// Reads the first column of the first row. It throws when the query returns no rows. MySQL
		/// count(*) comes back as a long, which is why the counts are compared with 0L and 1L.
		/// </summary>
		static object Waarde(string sql, params object[] p) => Sessie.Query(sql, p).Rows[0][0];

		/// <summary>
		/// Seeds one product group and one active hour type that belongs to it. REPLACE overwrites
		/// rows with the same key, so a test can run again against the same database; the group
		/// code is "PG" plus the number, for example PG901.
		/// </summary>
		static void ProductGroepMetUursoort(int groep, int uursoort, string code)
		{
			Sessie.Uitvoeren("replace into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ProductGroepActief) values (@p0, @p1, 'Groep', 1)", groep, "PG" + groep);
			Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortProductGroepNummer, UursoortActief) values (@p0, @p1, 'Soort', @p2, 1)", uursoort, code, groep);
		}

		[Fact]
		public void Uursoorten_lijst_toont_algemeen_tarief_en_bewerk_bewaart()
		{
			Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(901, 9011, "US9011");
				// The empty employee marks this as the general rate, which the list's
				// UursoortTarief column is expected to show as 95.5 for US9011.
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum) values (9011, '', 9011, 95.5, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect(), "Uursoort");
				DataGridView dgv = Lijst(select);
				int rij = Rij(dgv, "UursoortCode", "US9011");
				Assert.Equal(95.5m, Convert.ToDecimal(dgv.Rows[rij].Cells["UursoortTarief"].Value));

				// Raises CellClick on the edit button column of that row, the same event a mouse
				// click fires.
				Klik(dgv, "knBewerk", rij);
				var maint = await Geopend<FrmBelvoBexUursoortenMaint>();
				// The condition only holds once the record is loaded into the fields, so the edit
				// on the next line is made on top of the stored values.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbUursoortCode").Text == "US9011");
				Veld<TextBox>(maint, "tbUursoortOmschrijving").Text = "Gewijzigd";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Gewijzigd", Waarde("select UursoortOmschrijving from MA01Uursoorten where UursoortNummer = 9011"));
				// Saving a new description must keep the link to group 901, so the edit form has
				// to carry the group through the save as well.
				Assert.Equal(901, Convert.ToInt32(Waarde("select UursoortProductGroepNummer from MA01Uursoorten where UursoortNummer = 9011")));
			});
		}

		[Fact]
		public void Uursoorten_vanuit_help_is_alleen_lezen()
		{
			Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(902, 9021, "US9021");
				// pubBewerk false is how the list is opened read-only. The column waited on is
				// UursoortNummer because the knBewerk column is never added in this mode.
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect() { pubBewerk = false }, "Uursoorten", "UursoortNummer");
				Assert.False(Lijst(select).Columns.Contains("knBewerk"));
				Assert.False(Veld<Button>(select, "knScriptaNieuw").Visible);
				// Fails through First when US9021 is missing, so read-only mode still lists the
				// seeded hour type.
				Rij(Lijst(select), "UursoortCode", "US9021");
			});
		}

		[Fact]
		public void Nieuwe_uursoort_zonder_productgroep_wordt_niet_bewaard_en_met_krijgt_een_nummer()
		{
			Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(903, 9031, "US9031");
				// Opened directly, with no record to load, so the form starts as a new hour type.
				var maint = new FrmBelvoBexUursoortenMaint();
				clMisaUtil.FormulierOpTabblad(maint, "Uursoort");
				// ControlCollection.ContainsKey only looks at direct children. The test waits
				// until mcbEmployee exists on the form itself before it fills any field.
				await Ui.Wacht(() => maint.Controls.ContainsKey("mcbEmployee"));
				Veld<TextBox>(maint, "tbUursoortCode").Text = "NIEUW903";
				Veld<TextBox>(maint, "tbUursoortOmschrijving").Text = "Nieuwe soort";
				// The answer is set up before the click because PerformClick runs the save handler
				// synchronously and does not return while the message is open.
				Task<string> melding = Ui.Beantwoord("Kies nog een productgroep", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				// The first save without a product group is refused, so no row with this code
				// exists yet.
				Assert.Equal(0L, Waarde("select count(*) from MA01Uursoorten where UursoortCode = 'NIEUW903'"));

				((ComboBox)maint.Controls["mcbProductGroep"]).SelectedValue = 903;
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01Uursoorten where UursoortCode = 'NIEUW903'").Rows[0];
				Assert.Equal(903, Convert.ToInt32(r["UursoortProductGroepNummer"]));
				// The new row gets its number on save, so any positive number is accepted. The
				// user column holds the session's user name.
				Assert.True(Convert.ToInt32(r["UursoortNummer"]) > 0);
				Assert.Equal("admin", r["UursoortGebruiker"]);
			});
		}

		[Fact]
		public void Tarief_voor_productgroep_sluit_lopend_algemeen_tarief_af()
		{
			Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(904, 9041, "US9041");
				// A second, inactive hour type in the same group 904. It has no rates before the
				// dialog runs.
				Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortProductGroepNummer, UursoortActief) values (9042, 'US9042', 904, 0)");
				// Hour type 9041 gets two open rates: a general one of 80 with an empty employee,
				// and one of 70 for employee ADM.
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum) values (9041, '', 9041, 80, '2020-01-01'), (9043, 'ADM', 9041, 70, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortenSelect(), "Uursoort");
				((ComboBox)select.Controls["mcbProductGroep"]).SelectedValue = 904;

				// The dialog is shown modally by the handler invoked below. Its work therefore has
				// to be queued before that call, and it runs while the dialog is open.
				Task dialoog = InDialoog<FrmBelvoBexProductGroepTariefAdd>(async f =>
				{
					// In nl-NL, ToShortDateString writes the date as day-month-year, the format
					// the form parses.
					Veld<TextBox>(f, "tbIngangsdatum").Text = new DateTime(2030, 1, 1).ToShortDateString();
					// A non-numeric tariff is refused with a message, and the dialog stays open
					// for a second try.
					Veld<TextBox>(f, "tbTarief").Text = "abc";
					Task<string> fout = Ui.Beantwoord("Geef een tarief", DialogResult.OK);
					Veld<Button>(f, "knMaakTarieven").PerformClick();
					await fout;
					// The comma is the nl-NL decimal separator, so "99,50" is read as 99.5.
					Veld<TextBox>(f, "tbTarief").Text = "99,50";
					Veld<Button>(f, "knMaakTarieven").PerformClick();
				});
				// UurTariefToekennen is a private event handler, reached by reflection with a null
				// sender and empty arguments.
				select.GetType().GetMethod("UurTariefToekennen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				await dialoog;

				// Sorted by start date and then number, the rows come out as the general rate
				// 9041, the ADM rate 9043, and then the new rate.
				DataTable t = Sessie.Query("select UursoortTariefNummer, UursoortTarief, UursoortTariefEindDatum, UursoortTariefStartDatum from MA01UursoortTarieven where UursoortNummer in (9041, 9042) order by UursoortTariefStartDatum, UursoortTariefNummer");
				// Three rows over both hour types means exactly one new rate was made, so the
				// inactive 9042 got none.
				Assert.Equal(3, t.Rows.Count);
				// The open general rate ends the day before the new start date, so the old and new
				// rates do not overlap.
				Assert.Equal(new DateTime(2029, 12, 31), t.Rows[0]["UursoortTariefEindDatum"]);
				// The employee-specific ADM rate stays open: only the general rate is closed by a
				// rate for the product group.
				Assert.Equal(DBNull.Value, t.Rows[1]["UursoortTariefEindDatum"]);
				Assert.Equal(99.5m, t.Rows[2]["UursoortTarief"]);
			});
		}

		[Fact]
		public void Uurtarieven_nieuw_op_regel_sluit_het_oude_tarief_af()
		{
			Run(async () =>
			{
				await Sessie.Start();
				// A rate for employee ADM only, with no hour type set.
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortTarief, UursoortTariefStartDatum) values (9051, 'ADM', 100, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortTarieven2015Select(), "Uurtarieven");
				DataGridView dgv = Lijst(select);
				// knNieuw on a row starts a new rate from that row.
				Klik(dgv, "knNieuw", Rij(dgv, "UursoortTariefNummer", 9051));
				var maint = await Geopend<FrmBelvoBexUursoortTarieven2015Maint>();
				// The condition says the tariff is filled in from the clicked row but the number
				// is still empty, so saving inserts a new row rather than changing 9051.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbUursoortTarief").Text != "" && Veld<TextBox>(maint, "tbUursoortTariefNummer").Text == "");
				Veld<TextBox>(maint, "tbUursoortTarief").Text = "110";
				Veld<TextBox>(maint, "tbUursoortTariefStartDatum").Text = new DateTime(2030, 2, 1).ToShortDateString();
				// A static field, so it stays true for any later test in the same process.
				Program.pubMededelingUurtarievenWeergegeven = true;
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				// New start 1 February makes the old rate 9051 end on 31 January of the same year,
				// the day before.
				Assert.Equal(new DateTime(2030, 1, 31), Waarde("select UursoortTariefEindDatum from MA01UursoortTarieven where UursoortTariefNummer = 9051"));
				DataRow nieuw = Sessie.Query("select * from MA01UursoortTarieven where UursoortTariefEmployee = 'ADM' and UursoortTariefStartDatum = '2030-02-01'").Rows[0];
				Assert.Equal(110m, nieuw["UursoortTarief"]);
				Assert.Equal(DBNull.Value, nieuw["UursoortTariefEindDatum"]);
			});
		}

		[Fact]
		public void Uurtarief_verwijderen_zonder_reden_laat_de_regel_staan()
		{
			Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortTarief, UursoortTariefStartDatum) values (9052, 'ADM', 100, '2020-01-01')");
				var select = await OpLijst(new FrmBelvoBexUursoortTarieven2015Select(), "Uurtarieven");
				DataGridView dgv = Lijst(select);
				// Clicking a plain cell makes that row the current one, which the delete handler
				// works on.
				Klik(dgv, "UursoortTarief", Rij(dgv, "UursoortTariefNummer", 9052));
				// Cancel answers the prompt that asks for a reason.
				Task<string> reden = Ui.Beantwoord("reden", DialogResult.Cancel);
				// optieDeleteTariefRecord is private, so it is invoked by reflection, as its menu
				// item would call it.
				typeof(FrmBelvoBexUursoortTarieven2015Select).GetMethod("optieDeleteTariefRecord", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				await reden;
				// A pause after the prompt closes, so any further work the handler does has
				// finished before the count is read.
				await Task.Delay(300);
				// After a cancelled reason prompt the rate still exists.
				Assert.Equal(1L, Waarde("select count(*) from MA01UursoortTarieven where UursoortTariefNummer = 9052"));
			});
		}

		[Fact]
		public void Jaartarieven_kopieert_projecttarieven_naar_het_nieuwe_jaar()
		{
			Run(async () =>
			{
				await Sessie.Start();
				// Two project rates in the year digit 7: project 7123 is open and project 7124
				// already has an end date in that year.
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortProject, UursoortTarief, UursoortTariefStartDatum, UursoortTariefEindDatum) values (9061, 'ADM', '7123', 120, '2027-01-01', null), (9062, 'ADM', '7124', 130, '2027-01-01', '2027-06-30')");
				var select = await OpLijst(new FrmBelvoBexUursoortTarieven2015Select(), "Uurtarieven");
				Task dialoog = InDialoog<FrmBelvoBexUursoortTarievenProjectJaar>(f =>
				{
					// The current and new year digits: project codes that start with 7 are copied
					// to codes that start with 8.
					Veld<TextBox>(f, "tbHuidigJaarCijfer").Text = "7";
					Veld<TextBox>(f, "tbNieuwJaarCijfer").Text = "8";
					Veld<TextBox>(f, "tbIngangsDatum").Text = new DateTime(2028, 1, 1).ToShortDateString();
					Veld<Button>(f, "knAanmakenUurtarieven").PerformClick();
					return Task.CompletedTask;
				});
				Veld<Button>(select, "knJaarTarieven").PerformClick();
				await dialoog;
				// The open rate 9061 is closed at the end of the year before the new start date.
				Assert.Equal(new DateTime(2027, 12, 31), Waarde("select UursoortTariefEindDatum from MA01UursoortTarieven where UursoortTariefNummer = 9061"));
				DataTable kopie = Sessie.Query("select * from MA01UursoortTarieven where UursoortProject like '8%'");
				// Only one copy exists, so the rate for 7124, which already ended, is not carried
				// over.
				Assert.Single(kopie.Rows);
				// Only the leading year digit changes: 7123 becomes 8123, and the tariff of 120 is
				// kept.
				Assert.Equal("8123", kopie.Rows[0]["UursoortProject"]);
				Assert.Equal(120m, kopie.Rows[0]["UursoortTarief"]);
				Assert.Equal(new DateTime(2028, 1, 1), kopie.Rows[0]["UursoortTariefStartDatum"]);
			});
		}

		[Fact]
		public void Uurtarief_gaat_van_project_naar_uursoort_productgroep_en_medewerker()
		{
			Run(async () =>
			{
				await Sessie.Start();
				ProductGroepMetUursoort(906, 9061, "US9061");
				ProductGroepMetUursoort(906, 9062, "US9062");
				ProductGroepMetUursoort(907, 9071, "US9071");
				// Rates for employee T1 at each level: general 50, product group 906 at 60, hour
				// type 9061 at 70, project P906 at 80, and an older general rate of 40 that ends
				// in the following line.
				Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, ProductGroepNummer, AdviesSoortNummer, UursoortProject, UursoortTarief, UursoortTariefStartDatum) values " +
					"(9071, 'T1', 0, 0, 0, '', 50, '2020-01-01'), (9072, 'T1', 0, 906, 0, '', 60, '2020-01-01'), (9073, 'T1', 9061, 0, 0, '', 70, '2020-01-01'), (9074, 'T1', 0, 0, 0, 'P906', 80, '2020-01-01'), (9075, 'T1', 0, 0, 0, '', 40, '2019-01-01')");
				Sessie.Uitvoeren("update MA01UursoortTarieven set UursoortTariefEindDatum = '2019-12-31' where UursoortTariefNummer = 9075");
				// Called between seeding and the lookups, which run on the hour types and groups
				// added in this test.
				clMisaData.VerversStamtabellen();
				DateTime d = new DateTime(2024, 5, 1);
				// For the same hour type, a matching project wins over the hour type rate: 80
				// rather than 70.
				Assert.Equal(80, await clMisaUurtarief.VindTariefUur("T1", d, 9061, "P906"));
				// With an unknown project, the rate for hour type 9061 applies.
				Assert.Equal(70, await clMisaUurtarief.VindTariefUur("T1", d, 9061, "X"));
				// Hour type 9062 has no rate of its own, so the rate of its group 906 applies: 60.
				Assert.Equal(60, await clMisaUurtarief.VindTariefUur("T1", d, 9062, "X"));
				// Hour type 9071 is in group 907, which has no rate, so the general rate of 50
				// applies.
				Assert.Equal(50, await clMisaUurtarief.VindTariefUur("T1", d, 9071, "X"));
				// A date inside the older rate's period picks 40. Only the open general rate of 50
				// starts later.
				Assert.Equal(40, await clMisaUurtarief.VindTariefUur("T1", new DateTime(2019, 6, 1), 9071, "X"));
				// An employee with no rates at all gets 0.
				Assert.Equal(0, await clMisaUurtarief.VindTariefUur("T2", d, 9071, "X"));
			});
		}

		[Fact]
		public void Adviessoort_nieuw_krijgt_nummer_en_verschijnt_in_de_lijst()
		{
			Run(async () =>
			{
				await Sessie.Start();
				var select = await OpLijst(new FrmBelvoBexAdviesSoortenSelect(), "Advies");
				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				var maint = await Geopend<FrmBelvoBexAdviesSoortenMaint>();
				// The first save has a code but no description and is expected to raise this
				// message.
				Task<string> melding = Ui.Beantwoord("omschrijving voor de adviessoort", DialogResult.OK);
				Veld<TextBox>(maint, "tbAdviesSoortCode").Text = "ADV908";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				Veld<TextBox>(maint, "tbAdviesSoortOmschrijving").Text = "Advies 908";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01AdviesSoorten where AdviesSoortCode = 'ADV908'").Rows[0];
				Assert.True(Convert.ToInt32(r["AdviesSoortNummer"]) > 0);
				Assert.Equal("admin", r["AdviesSoortGebruiker"]);
				// The select list is refreshed after the edit form closes, so the new code shows
				// up without reopening it.
				await Ui.Wacht(() => Lijst(select).Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["AdviesSoortCode"].Value) == "ADV908"));
			});
		}

		[Fact]
		public void Vervoerswijze_standaard_is_er_maar_een_en_code_moet_drie_tekens_hebben()
		{
			Run(async () =>
			{
				await Sessie.Start();
				var select = await OpLijst(new FrmBelvoBexVervoerSelect(), "Vervoer");
				// The transport list already holds the AUTO row before anything is added.
				Assert.Contains("AUTO", Lijst(select).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["VervoerCode"].Value)));
				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				var maint = await Geopend<FrmBelvoBexVervoerMaint>();
				// A code of two characters is too short. The save is refused, and the default
				// check box set next is not stored yet.
				Veld<TextBox>(maint, "tbVervoerCode").Text = "FI";
				Veld<TextBox>(maint, "tbVervoerOmschrijving").Text = "Fiets van de zaak";
				Veld<CheckBox>(maint, "cbVervoerDefault").Checked = true;
				Task<string> melding = Ui.Beantwoord("minimale lengte van 3", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				Veld<TextBox>(maint, "tbVervoerCode").Text = "FIETS";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				// group_concat over every default row gives exactly FIETS, so setting the new
				// default cleared the flag on any earlier default.
				Assert.Equal("FIETS", Waarde("select group_concat(VervoerCode) from MA01Vervoer where VervoerDefault = 1"));

				// The row numbered 0 cannot be edited: the edit click raises a message instead.
				melding = Ui.Beantwoord("mag niet gewijzigd", DialogResult.OK);
				Klik(Lijst(select), "knBewerk", Rij(Lijst(select), "VervoerNummer", 0));
				await melding;
			});
		}

		[Fact]
		public void Kilometers_bewerk_bewaart_de_afstand()
		{
			Run(async () =>
			{
				await Sessie.Start();
				// The kilometer row below points to this project through Sub_Nr D9091.
				Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Sub_Nr, ProjectNonActief) values ('P9091', 'MISA_2016', 'D9091', 0)");
				Sessie.Uitvoeren("replace into MA01Kilometers (KilometerNummer, Sub_Nr, VervoerNummer, KilometerAantal, KilometerOmschrijving, KilometerActief) values (9091, 'D9091', 0, 12, 'Klant 9091', 1)");
				var select = await OpLijst(new FrmBelvoBexKilometerSelect(), "Kilometers");
				Klik(Lijst(select), "knBewerk", Rij(Lijst(select), "KilometerNummer", 9091));
				var maint = await Geopend<FrmBelvoBexKilometerMaint>();
				// Waits until the stored distance of 12 is shown before it is overwritten.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbKilometerAantal").Text == "12");
				Veld<TextBox>(maint, "tbKilometerAantal").Text = "34";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				// The new distance of 34 is written back to the same row 9091.
				Assert.Equal(34, Convert.ToInt32(Waarde("select KilometerAantal from MA01Kilometers where KilometerNummer = 9091")));
			});
		}

		[Fact]
		public void Productgroep_nieuw_en_bewerk_via_de_datalaag()
		{
			Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ProductGroepActief) values (910, 'PG910', 'Oud', 1)");
				var select = await OpLijst(new FrmBelvoBexProductGroepSelect(), "ProductGroep");
				Klik(Lijst(select), "knBewerk", Rij(Lijst(select), "ProductGroepNummer", 910));
				var maint = await Geopend<FrmBelvoBexProductGroepMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbProductGroepCode").Text == "PG910");
				Veld<TextBox>(maint, "tbProductGroepOmschrijving").Text = "Nieuw";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Nieuw", Waarde("select ProductGroepOmschrijving from MA01ProductGroep where ProductGroepNummer = 910"));

				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				// The form from the first edit is disposed, so the condition picks the new
				// instance.
				maint = await Geopend<FrmBelvoBexProductGroepMaint>(f => !f.IsDisposed);
				// A new product group shows -1 as its number until it is saved.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbProductGroepNummer").Text == "-1");
				// A save without a code is refused with this message.
				Task<string> melding = Ui.Beantwoord("Geef een code voor de productgroep", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				Veld<TextBox>(maint, "tbProductGroepCode").Text = "PG911";
				Veld<TextBox>(maint, "tbProductGroepOmschrijving").Text = "Groep 911";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01ProductGroep where ProductGroepCode = 'PG911'").Rows[0];
				// On save, the -1 is replaced by a real positive number.
				Assert.True(Convert.ToInt32(r["ProductGroepNummer"]) > 0);
				Assert.Equal("admin", r["ProductGroepGebruiker"]);
				await Ui.Wacht(() => Lijst(select).Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["ProductGroepCode"].Value) == "PG911"));
			});
		}

		[Fact]
		public void Projecttype_nieuw_wordt_de_enige_standaard_en_een_onbekende_kleur_wordt_geweigerd()
		{
			Run(async () =>
			{
				await Sessie.Start();
				var select = await OpLijst(new BelvoBex.FrmBelvoBexProjectTypeSelect(), "Projecttypes");
				// Fails through First when the standard type ALG is missing from the list.
				Rij(Lijst(select), "ProjectTypeCode", "ALG");
				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				var maint = await Geopend<FrmBelvoBexProjectTypeMaint>();
				Veld<TextBox>(maint, "tbProjectTypeCode").Text = "NAC";
				Veld<TextBox>(maint, "tbProjectTypeOmschrijving").Text = "Nacalculatie";
				// A colour name that is not known is refused on save.
				Veld<TextBox>(maint, "tbProjectTypeKleurNummer").Text = "Geenkleur";
				Veld<CheckBox>(maint, "cbProjectTypeDefault").Checked = true;
				Task<string> melding = Ui.Beantwoord("is onbekend", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				// After the refused save, ALG is still the one default, so nothing was written.
				Assert.Equal(1L, Waarde("select count(*) from MAccProjectTypes where ProjectTypeDefault = 1 and ProjectTypeCode = 'ALG'"));
				// A known colour name is accepted.
				Veld<TextBox>(maint, "tbProjectTypeKleurNummer").Text = "LightGreen";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				// Only NAC is now the default: saving a new default cleared ALG.
				Assert.Equal("NAC", Waarde("select group_concat(ProjectTypeCode) from MAccProjectTypes where ProjectTypeDefault = 1"));
				await Ui.Wacht(() => Lijst(select).Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["ProjectTypeCode"].Value) == "NAC"));
			});
		}

		[Fact]
		public void Vestiging_bewaart_instellingen_en_ververst_de_programmagegevens()
		{
			Run(async () =>
			{
				await Sessie.Start();
				FrmBelvoBexVestigingMaint frm = new FrmBelvoBexVestigingMaint();
				// The form shows the branch the program currently runs for.
				frm.pubVestigingNummer = Program.Vestiging;
				clMisaUtil.FormulierOpTabblad(frm, "Vestiging");
				await Ui.Wacht(() => Veld<TextBox>(frm, "tbVestigingNaam").Text == "Vestiging 1");
				// The database holds forward slashes, as the reset at the end of the test shows;
				// the form shows them as backslashes.
				Assert.Equal("\\tmp\\belvobex\\nacalculatie", Veld<TextBox>(frm, "tbLocatieNacalculatieRapporten").Text);
				// The branch number can be seen but not edited.
				Assert.True(Veld<TextBox>(frm, "tbVestigingNummer").ReadOnly);
				Veld<TextBox>(frm, "tbVestigingNaam").Text = "Hoofdkantoor";
				Veld<TextBox>(frm, "tbLocatieNacalculatieRapporten").Text = "\\tmp\\rapporten";
				Veld<Button>(frm, "knBewaar").PerformClick();
				await Ui.Wacht(() => frm.IsDisposed);
				DataRow r = Sessie.Query("select * from MAccVestigingen where VestigingNummer = 1").Rows[0];
				Assert.Equal("Hoofdkantoor", r["VestigingNaam"]);
				// Backslashes typed into the form are stored as forward slashes.
				Assert.Equal("/tmp/rapporten", r["LocatieNacalculatieRapporten"]);
				// After the save the program's in-memory branch table holds the new name too, not
				// only the database.
				Assert.Equal("Hoofdkantoor", Program.dtVestiging.Rows[0]["VestigingNaam"]);
				// Puts back the seeded name and folder, so later tests find the branch as they
				// expect.
				Sessie.Uitvoeren("update MAccVestigingen set VestigingNaam = 'Vestiging 1', LocatieNacalculatieRapporten = '/tmp/belvobex/nacalculatie' where VestigingNummer = 1");
			});
		}

		[Fact]
		public void Vestigingen_kiest_een_vestiging_en_opent_haar_onderhoud()
		{
			Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MAccVestigingen (VestigingNummer, VestigingNaam) values (2, 'Vestiging 2')");
				// The selection dialog is shown modally below. Its row is picked from this task,
				// which was started before the ShowDialog call.
				Task kiezen = InDialoog<FrmVestigingSelect>(f =>
				{
					DataGridView dgv = Veld<DataGridView>(f, "dgvVestigingen");
					// Setting CurrentCell selects the row for branch 2, as a click on it would.
					dgv.CurrentCell = dgv.Rows[Rij(dgv, "VestigingNummer", 2)].Cells["VestigingNaam"];
					Veld<Button>(f, "knKies").PerformClick();
					return Task.CompletedTask;
				});
				// as the handler tsmVestigingen_Click does
				ScriptaUtil.FrmVestigingSelect frmVestigingSelect = new FrmVestigingSelect(Program.ConnectStringMySQL, "MAccVestigingen", "", "FrmBelvoBexVestigingMaint");
				// ShowDialog blocks until the dialog closes. The queued task runs inside its
				// message loop.
				frmVestigingSelect.ShowDialog();
				await kiezen;
				Assert.Equal(2, frmVestigingSelect.pubVestiging);
				// Opens maintenance for the chosen number, as the handler does after the dialog.
				clMisaUtil.FormulierOpTabblad(new FrmBelvoBexVestigingMaint() { pubVestigingNummer = frmVestigingSelect.pubVestiging }, "Vestiging");
				var maint = await Geopend<FrmBelvoBexVestigingMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbVestigingNaam").Text == "Vestiging 2");
				// The number field holds the chosen branch, 2.
				Assert.Equal("2", Veld<TextBox>(maint, "tbVestigingNummer").Text);
			});
		}

		[Fact]
		public void Vestiging_wisselen_zet_de_programmagegevens_op_de_nieuwe_vestiging()
		{
			Run(async () =>
			{
				// The container form is kept because its title should show the new branch.
				FrmBelvoBexContainer container = await Sessie.Start();
				Sessie.Uitvoeren("replace into MAccVestigingen (VestigingNummer, VestigingNaam) values (2, 'Vestiging 2')");
				// Tables for branch 2 use the prefix MA02 and are created with the same layout as
				// the MA01 tables.
				Sessie.Uitvoeren("create table if not exists MA02Vervoer like MA01Vervoer");
				Sessie.Uitvoeren("create table if not exists MA02Administraties like MA01Administraties");
				Sessie.Uitvoeren("create table if not exists MA02SysteemTabel like MA01SysteemTabel");
				// INSERT IGNORE seeds branch 2's system table from the standard values and skips
				// names that already exist.
				Sessie.Uitvoeren("insert ignore into MA02SysteemTabel (SysteemTabelNaam, SysteemTabelWaarde) select SysteemTabelNaam, SysteemTabelStartWaarde from MAccSysteemTabelStandaard");
				try
				{
					// as the handler tsmVestiging_Click does
					Task antwoord = InDialoog<Form>(f => { Veld<TextBox>(f, "tbInvoer").Text = "2"; Veld<Button>(f, "OK").PerformClick(); return Task.CompletedTask; });
					// Convert.ToInt32 throws on text that is not a number, so the typed answer has
					// to be numeric.
					Program.Vestiging = Convert.ToInt32((ScriptaUtil.InputBox.Show("geef de nieuwe vestiging", "")).Text);
					await antwoord;
					await clMisaUtil.SetProgramVariables(Program.Vestiging);
					// The branch string is the number with two digits, so 2 becomes "02", the same
					// form as the MA02 table prefix.
					Assert.Equal("02", Program.VestigingString);
					Assert.Equal("Vestiging 2", Program.dtVestiging.Rows[0]["VestigingNaam"]);
					Assert.EndsWith(", 2", container.Text);
					// The switch is expected to fill the new branch's transport table with the row
					// numbered 0.
					Assert.Equal("NVT", Waarde("select VervoerCode from MA02Vervoer where VervoerNummer = 0"));
				}
				finally
				{
					// Switches back to branch 1 even when an assertion fails, so other tests run
					// against the first branch.
					await clMisaUtil.SetProgramVariables(1);
				}
			});
		}

		[Fact]
		public void Stamgegevens_instellingen_bewerk_en_nieuw()
		{
			Run(async () =>
			{
				await Sessie.Start();
				var select = await OpLijst(new FrmBelvoBexInstellingenStamSelect(), "Stam");
				// Row 2 is an existing setting with code RAPPORTEN.
				Klik(Lijst(select), "knBewerk", Rij(Lijst(select), "InstellingStamNummer", 2));
				var maint = await Geopend<FrmBelvoBexInstellingenStamMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbInstellingStamCode").Text == "RAPPORTEN");
				Veld<TextBox>(maint, "tbInstellingStamOmschrijving").Text = "Map rapporten";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Map rapporten", Waarde("select InstellingStamOmschrijving from MA01InstellingenStam where InstellingStamNummer = 2"));

				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				maint = await Geopend<FrmBelvoBexInstellingenStamMaint>(f => !f.IsDisposed);
				// A new setting gets its number from this field, here 912.
				Veld<TextBox>(maint, "tbInstellingStamNummer").Text = "912";
				Veld<TextBox>(maint, "tbInstellingStamCode").Text = "NIEUW912";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("NIEUW912", Waarde("select InstellingStamCode from MA01InstellingenStam where InstellingStamNummer = 912"));
				// Saving with an explicit number creates no row numbered 0.
				Assert.Equal(0L, Waarde("select count(*) from MA01InstellingenStam where InstellingStamNummer = 0"));
			});
		}

		[Fact]
		public void Administratie_bewaart_de_kopiemap_versleuteld_en_weigert_een_jaar_buiten_bereik()
		{
			Run(async () =>
			{
				await Sessie.Start();
				var select = await OpLijst(new FrmBelvoBexAdministratieSelect(), "Administraties");
				Klik(Lijst(select), "knBewerk", Rij(Lijst(select), "AdminCode", "MISA_2016"));
				var maint = await Geopend<FrmBelvoBexAdministratieMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbJaar").Text == "2016");
				// An existing administration keeps its code: the field is disabled.
				Assert.False(Veld<TextBox>(maint, "tbAdminCode").Enabled);
				// 1999 is outside the accepted range of years, and the save raises this message.
				Veld<TextBox>(maint, "tbJaar").Text = "1999";
				Task<string> melding = Ui.Beantwoord("buiten het bereik", DialogResult.OK);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await melding;
				Veld<TextBox>(maint, "tbJaar").Text = "2016";
				Veld<TextBox>(maint, "tbLocatieKopieDocumentenPlain").Text = "\\data\\kopie\\2016";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				// The column holds the encrypted form of the path.
				string opgeslagen = (string)Waarde("select LocatieKopieDocumenten from MA01Administraties where AdminCode = 'MISA_2016'");
				Assert.NotEqual("\\data\\kopie\\2016", opgeslagen);
				// Decrypting with the same arguments returns the typed path exactly.
				Assert.Equal("\\data\\kopie\\2016", Encryptie.Decrypt(opgeslagen, true, Program.EncryptionString));
			});
		}

		[Fact]
		public void Administratie_nieuw_jaar_kiest_uit_accountview_en_schuift_het_jaar_door()
		{
			Run(async () =>
			{
				await Sessie.Start();
				// Sets up the accounting-package layer with one user and two administrations that
				// the new-administration form can choose from.
				ScriptaAV.AVStandIn.Map = "";
				ScriptaAV.AVStandIn.VoegGebruikerToe("av915", "geheim");
				ScriptaAV.AVStandIn.VoegAdministratieToe("AA_2017", "Andere 2017");
				ScriptaAV.AVStandIn.VoegAdministratieToe("BX_2017", "BelvoBex 2017");
				// Clears Program.AV and sets the user fields that go with it.
				Program.AV = null; Program.AVGebruiker = "av915"; Program.AVWachtwoord = "geheim";
				// The source administration stores a path and filter that end in 6, for the year
				// 2016.
				Sessie.Uitvoeren("update MA01Administraties set LocatieKopieDocumenten = @p0, ProjectFilter = '6' where AdminCode = 'MISA_2016'", Encryptie.Encrypt("\\kopie\\2016", true, Program.EncryptionString));
				var select = await OpLijst(new FrmBelvoBexAdministratieSelect(), "Administraties");
				// Clicking the options column makes MISA_2016 the row the next handler works on.
				Klik(Lijst(select), "knOpties", Rij(Lijst(select), "AdminCode", "MISA_2016"));
				select.GetType().GetMethod("MaakNieuweAdministratie", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				var maint = await Geopend<FrmBelvoBexAdministratieMaint>();
				// The form opens with the year moved on by one and the administration combo box in
				// place.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbJaar").Text == "2017" && maint.Controls.ContainsKey("mcbAdministraties"));
				// The copy folder moves on with the year: the decrypted path for 2016 becomes the
				// 2017 path.
				Assert.Equal("\\kopie\\2017", Veld<TextBox>(maint, "tbLocatieKopieDocumentenPlain").Text);
				// The project filter 6 moves on to 7 along with the year.
				Assert.Equal("7", Veld<TextBox>(maint, "tbProjectFilter").Text);
				((ComboBox)maint.Controls["mcbAdministraties"]).SelectedValue = "BX_2017";
				// Choosing BX_2017 fills the name from the administration list.
				Assert.Equal("BelvoBex 2017", Veld<TextBox>(maint, "tbAdministratieNaam").Text);
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01Administraties where AdminCode = 'BX_2017'").Rows[0];
				Assert.Equal(2017, Convert.ToInt32(r["Jaar"]));
				// The saved row holds the 2017 path in its encrypted form.
				Assert.Equal("\\kopie\\2017", Encryptie.Decrypt((string)r["LocatieKopieDocumenten"], true, Program.EncryptionString));
			});
		}

		[Fact]
		public void High_five_wordt_bewaard()
		{
			Run(async () =>
			{
				await Sessie.Start();
				FrmBelvoBexAddHighFive frm = new FrmBelvoBexAddHighFive();
				clMisaUtil.FormulierOpTabblad(frm, "HighFive");
				// The text contains double quotes.
				Veld<TextBox>(frm, "tbHighFive").Text = "Klant \"blij\" met rapport 913";
				Veld<Button>(frm, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => frm.IsDisposed);
				DataRow r = Sessie.Query("select * from MA01HighFive where HighFiveInhoud like '%913'").Rows[0];
				// The stored text has the double quotes turned into single quotes.
				Assert.Equal("Klant 'blij' met rapport 913", r["HighFiveInhoud"]);
				Assert.Equal("admin", r["HighFiveGebruiker"]);
				// The date column gets the current date.
				Assert.Equal(DateTime.Today, r["HighFiveDatum"]);
			});
		}

		/// <summary>Writes an OLE2 document holding the summary information Word keeps in a .doc.</summary>
		static void MaakDoc(string pad, string titel, string onderwerp, string auteur)
		{
			// An empty OLE2 file system. Only the two property-set streams are added; no
			// WordDocument stream is written.
			var poifs = new NPOI.POIFS.FileSystem.POIFSFileSystem();
			var si = NPOI.HPSF.PropertySetFactory.CreateSummaryInformation();
			si.Title = titel; si.Subject = onderwerp; si.Author = auteur; si.Keywords = "rapport"; si.RevNumber = "3"; si.LastAuthor = auteur;
			si.CreateDateTime = new DateTime(2024, 3, 1); si.LastSaveDateTime = new DateTime(2024, 3, 2);
			// The summary stream goes in the root under its standard name, which is where title,
			// subject and author are read from.
			si.Write(poifs.Root, NPOI.HPSF.SummaryInformation.DEFAULT_STREAM_NAME);
			var dsi = NPOI.HPSF.PropertySetFactory.CreateDocumentSummaryInformation();
			dsi.Company = "Firma";
			dsi.Write(poifs.Root, NPOI.HPSF.DocumentSummaryInformation.DEFAULT_STREAM_NAME);
			// A .docx name with this content still gets OLE2 bytes, so that file can only be
			// skipped because of its extension.
			using (FileStream fs = File.Create(pad)) { poifs.WriteFileSystem(fs); }
		}

		[Fact]
		public void Word_lijst_toont_titel_onderwerp_en_auteur_van_elk_doc_bestand()
		{
			Run(async () =>
			{
				await Sessie.Start();
				// A fresh folder under the temp path. The N format gives 32 digits without
				// hyphens, so runs do not collide.
				string map = Path.Combine(Path.GetTempPath(), "belvobex_word_" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(Path.Combine(map, "sub"));
				MaakDoc(Path.Combine(map, "offerte.doc"), "Offerte 914", "Advies", "Jansen");
				MaakDoc(Path.Combine(map, "sub", "brief.doc"), "Brief 914", "Contract", "Pietersen");
				// Has valid properties but a .docx extension, and must not be listed.
				MaakDoc(Path.Combine(map, "nieuw.docx"), "Geen doc", "", "");
				// A .doc file that is not OLE2 must be left out without stopping the search.
				File.WriteAllText(Path.Combine(map, "kapot.doc"), "geen Word document");

				FrmBelvoBexWordList frm = new FrmBelvoBexWordList();
				clMisaUtil.FormulierOpTabblad(frm, "Word Lijst");
				await Ui.Wacht(() => Veld<Button>(frm, "knScriptaVervers").Text == "Zoek");
				// A search with an empty folder field is refused with this message.
				Task<string> leeg = Ui.Beantwoord("Geef nog een directory", DialogResult.OK);
				Veld<Button>(frm, "knScriptaVervers").PerformClick();
				await leeg;

				Veld<TextBox>(frm, "tbFormulierNaam").Text = map;
				Veld<Button>(frm, "knScriptaVervers").PerformClick();
				await Ui.Wacht(() => Lijst(frm).DataSource is DataTable);
				DataTable dt = (DataTable)Lijst(frm).DataSource;
				// Sorted before comparing, so the order of the search does not matter. Only the
				// two readable .doc files appear.
				Assert.Equal(new[] { "Brief 914|Contract|Pietersen|brief.doc", "Offerte 914|Advies|Jansen|offerte.doc" },
					dt.Rows.Cast<DataRow>().Select(r => r["Title"] + "|" + r["Subject"] + "|" + r["Author"] + "|" + r["BestandsNaam"]).OrderBy(x => x).ToArray());
				// A file found in a subfolder reports that subfolder as its location.
				Assert.Contains(dt.Rows.Cast<DataRow>(), r => (string)r["Locatie"] == Path.Combine(map, "sub"));

				Veld<CheckBox>(frm, "cbSubDirectories").Checked = false;
				// A non-numeric maximum is refused with a message.
				Veld<TextBox>(frm, "tbMaxAantal").Text = "veel";
				Task<string> fout = Ui.Beantwoord("geheel getal", DialogResult.OK);
				Veld<Button>(frm, "knScriptaVervers").PerformClick();
				await fout;
				Veld<TextBox>(frm, "tbMaxAantal").Text = "-1";
				Veld<Button>(frm, "knScriptaVervers").PerformClick();
				// Without subfolders only offerte.doc remains, so a maximum of -1 does not cut the
				// result to zero rows.
				await Ui.Wacht(() => ((DataTable)Lijst(frm).DataSource).Rows.Count == 1);
				Directory.Delete(map, true);
			});
		}

		/// <summary>Acts inside the modal dialog of type T once it is open (the test goes on while it is modal).</summary>
		static async Task InDialoog<T>(Func<T, Task> actie) where T : Form
		{
			// The Visible and Modal test skips the owning form and any non-modal window of the
			// same type.
			T f = await Geopend<T>(x => x.Visible && x.Modal);
			await Task.Delay(200);
			// The action runs inside the modal loop of the call that showed the dialog.
			await actie(f);
			// Waits on Visible rather than IsDisposed: a form shown with ShowDialog is hidden when
			// it closes, not disposed.
			await Ui.Wacht(() => !f.Visible);
		}
	}
}
