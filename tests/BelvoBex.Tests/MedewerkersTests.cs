/*
 * Drives the employee, user, leave, compensation and settings forms through their own controls,
 * the way a user would, and checks what they write to the database and to the program's static
 * state. Each test seeds rows with fixed codes such as T9A or jan9, using replace into or delete
 * so a rerun starts from the same rows, and then opens a form with clMisaUtil.FormulierOpTabblad,
 * a grid button or a menu item. It waits until the form shows its data, fills text boxes, clicks
 * buttons and reads the result back with Sessie.Query. A click whose handler calls ShowDialog only
 * returns once that dialog is closed, so the task that answers the dialog (Beantwoord,
 * VulGebruiker, VulVerlofregel, Compensatie) is always started before the click. Jaar and the
 * admin login are shared by all tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 9: employees, users and passwords, user codes, leave, compensation hours, personal and computer settings.</summary>
	public class MedewerkersTests
	{
		/// <summary>
		/// Read once, when the class is first used; leave years are derived from it as Jaar - 1 and
		/// Jaar - 2, so all tests in a run agree on the same years.
		/// </summary>
		static readonly int Jaar = DateTime.Today.Year;

		/// <summary>
		/// Controls.Find with true searches all nested containers. If no control has that name, [0]
		/// throws IndexOutOfRangeException; if the type differs, the cast throws. A renamed control
		/// therefore fails the test instead of being skipped.
		/// </summary>
		static T Veld<T>(Control f, string naam) where T : Control => (T)f.Controls.Find(naam, true)[0];

		/// <summary>
		/// PerformClick raises the button's Click. When the handler opens a modal dialog, this call
		/// does not return until that dialog has been answered.
		/// </summary>
		static void Klik(Control f, string knop) => Veld<Button>(f, knop).PerformClick();

		/// <summary>Clicks a cell of a grid the way a user does (raises CellClick).</summary>
		static void KlikCel(DataGridView dgv, string kolom, int rij) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });

		/// <summary>
		/// Compares through Convert.ToString, so a cell holding the number 9001 matches the
		/// argument "9001", and a null cell matches only "". Returns the index of the first
		/// matching row, or -1 from DefaultIfEmpty when none matches. Callers wait for &gt;= 0
		/// before they use the result, because Rows[-1] or a cell index of -1 would throw.
		/// </summary>
		static int Rij(DataGridView dgv, string kolom, object waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[kolom].Value) == Convert.ToString(waarde)).Select(r => r.Index).DefaultIfEmpty(-1).First();

		/// <summary>
		/// Returns a form of type T once one is in Application.OpenForms. LastOrDefault takes the
		/// most recently added one when several forms of that type are open.
		/// </summary>
		static async Task<T> Open<T>() where T : Form
		{
			// Stays null unless the condition below finds a form.
			T f = null;
			// f is assigned inside the condition itself, so the form found by its last evaluation
			// is the one returned.
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().LastOrDefault()) != null);
			return f;
		}

		/// <summary>
		/// As Ui.Beantwoord, also for the plain MessageBox.Show the program uses in places: under Mono its text is a field
		/// of the dialog, not a control.
		/// </summary>
		static Task<string> Beantwoord(string tekst, DialogResult antwoord)
		{
			// Completed with the full text of the answered dialog, so callers can assert on
			// details such as the employee code it names.
			var klaar = new TaskCompletionSource<string>();
			// A Windows Forms Timer ticks through the UI thread's message queue. It therefore
			// keeps firing inside the nested message loop that ShowDialog runs, which is what lets
			// it answer a dialog while the click that opened it is still blocked. It checks every
			// 50 ms.
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Only modal forms are searched, so the main forms, whose texts may contain the
				// same words, are never answered by mistake. Of the matching dialogs, the first in
				// OpenForms is taken.
				Form dialoog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && Tekst(f).Contains(tekst));
				// Keeps ticking until such a dialog appears. There is no time limit here, so a
				// dialog that never appears leaves the task incomplete.
				if (dialoog == null) { return; }
				// Stopped before answering, so one call never closes a second dialog with the same
				// text. Tests that expect two dialogs start two calls.
				timer.Stop();
				// Read before DialogResult is set, while the dialog and its controls are still
				// open.
				string getoond = Tekst(dialoog);
				// Setting DialogResult on a form shown with ShowDialog closes it and makes
				// ShowDialog return this value to the code under test.
				dialoog.DialogResult = antwoord;
				klaar.TrySetResult(getoond);
			};
			timer.Start();
			return klaar.Task;
		}

		/// <summary>
		/// Collects text recursively: the control's Text, the values of the non-public string
		/// instance fields found on its runtime type, and the same for every child control. A null
		/// field joins as an empty string. This is how the text of a message box is found when it
		/// is held in a field instead of a label.
		/// </summary>
		static string Tekst(Control c) => c.Text + " " + string.Join(" ", c.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
			.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(c))) + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Tekst));

		/// <summary>
		/// Returns the first column of the first row, or null when the query returns no rows.
		/// Convert.ToString(null) gives "" and Convert.ToInt32(null) gives 0, which callers compare
		/// against.
		/// </summary>
		static object Waarde(string sql, params object[] p) => Sessie.Query(sql, p).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

		[Fact]
		public void Medewerkers_lijst_kies_en_reset()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// replace into overwrites the row from an earlier run, so T9A is always active and
				// named the same.
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('T9A', 'Medewerker Kies', 1)");
				Sessie.Uitvoeren("replace into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (9001, @p0, 1, @p1)", Jaar, new DateTime(Jaar, 1, 1));
				FrmBelvoBexEmployeeSelect select = new FrmBelvoBexEmployeeSelect();
				clMisaUtil.FormulierOpTabblad(select, "Medewerkers");
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				// The button column and the row appear only once the grid has loaded, so both are
				// waited for before the row index is taken.
				await Ui.Wacht(() => dgv.Columns.Contains("knKies") && Rij(dgv, "Emp_Nr", "T9A") >= 0);

				// Started before the click, because choosing an employee shows this message
				// modally and KlikCel only returns after it is closed.
				Task<string> melding = Beantwoord("U krijgt nu de uren", DialogResult.OK);
				KlikCel(dgv, "knKies", Rij(dgv, "Emp_Nr", "T9A"));
				Assert.Contains("T9A", await melding);
				// Choosing an employee switches the program-wide Emp_Nr to it, turns the default
				// back colour yellow and adds the code to the container's title after the user
				// name admin.
				Assert.Equal("T9A", Program.Emp_Nr);
				Assert.Equal(System.Drawing.Color.Yellow, Program.DefaultBackColor);
				Assert.EndsWith(", admin, T9A, 1", Application.OpenForms["FrmBelvoBexContainer"].Text);

				// Resetting shows a message about the user's own hours, and must be confirmed the
				// same way.
				melding = Beantwoord("eigen uren", DialogResult.OK);
				Klik(select, "knResetGebruiker");
				await melding;
				// After the reset Emp_Nr equals the logged-in user again and the colour returns to
				// LightGray, so later tests do not run as T9A.
				Assert.Equal(Program.Gebruiker, Program.Emp_Nr);
				Assert.Equal(System.Drawing.Color.LightGray, Program.DefaultBackColor);
			});
		}

		[Fact]
		public void Nieuwe_medewerker_met_gebruiker_die_kan_inloggen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Both rows are removed so the code is new to the employee table and the user
				// question is asked.
				Sessie.Uitvoeren("delete from MA01Employee where Emp_Nr = 'T9B'");
				Sessie.Uitvoeren("delete from MAccGebruikers where Gebruikersnaam = 'T9B'");
				FrmBelvoBexEmployeeSelect select = new FrmBelvoBexEmployeeSelect();
				clMisaUtil.FormulierOpTabblad(select, "Medewerkers");
				Klik(select, "knScriptaNieuw");
				FrmBelvoBexEmployeeMaint maint = await Open<FrmBelvoBexEmployeeMaint>();
				// Gender M is the form's default; once it shows, the form has finished loading and
				// typed values are not overwritten.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbGeslacht").Text == "M");
				Veld<TextBox>(maint, "tbEmp_Nr").Text = "T9B";
				Veld<TextBox>(maint, "tbAd_Name").Text = "Nieuwe Medewerker";
				Veld<TextBox>(maint, "tbEmpEmail").Text = "t9b@example.org";
				// Lower case is accepted: "v" is stored as Emp_Sex 2, as asserted below.
				Veld<TextBox>(maint, "tbGeslacht").Text = "v";

				// Saving first asks whether a user T9B should also be made (answered Yes) and then
				// opens the user dialog, which VulGebruiker fills. Both are started before the
				// click.
				Task<string> vraag = Beantwoord("Moet ook een gebruiker T9B", DialogResult.Yes);
				Task gebruiker = VulGebruiker("geheim99");
				Klik(maint, "knScriptaBewaar");
				await vraag;
				await gebruiker;
				// The employee row is read only once the save has written it.
				await Ui.Wacht(() => Sessie.Query("select * from MA01Employee where Emp_Nr = 'T9B'").Rows.Count == 1);
				DataRow emp = Sessie.Query("select * from MA01Employee where Emp_Nr = 'T9B'").Rows[0];
				Assert.Equal("Nieuwe Medewerker", emp["Ad_Name"]);
				Assert.Equal(2, Convert.ToInt32(emp["Emp_Sex"]));
				DataRow gebr = Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'T9B'").Rows[0];
				// The user row takes its full name from Ad_Name and its initials from the employee
				// code, and gets Vestiging 1.
				Assert.Equal("Nieuwe Medewerker", gebr["VolledigeNaam"]);
				Assert.Equal("T9B", gebr["Initialen"]);
				Assert.Equal(1, Convert.ToInt32(gebr["Vestiging"]));
				// The new user can log in with the password typed in the user dialog.
				Assert.NotNull(await FrmBelvoBexInloggen.ControleerInlog("T9B", "geheim99"));
				// The user dialog has closed itself after saving.
				Assert.False(Application.OpenForms.OfType<FrmBelvoBexGebruikersMaint>().Any());
			});
		}

		[Fact]
		public void Medewerker_bewerken_vanuit_de_lijst()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Two leave years, one contract-time row and gender 2 are seeded, so the form has
				// something to show in both grids and in tbGeslacht.
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief, Date_In, Emp_Sex) values ('T9E', 'Oude Naam', 'e@example.org', 1, '2020-02-01', 2)");
				Sessie.Uitvoeren("replace into MA01EmployeeLeave (EmployeeLeaveID, EmployeeLeaveEmployee, EmployeeLeaveYear, EmployeeLeaveHoursStart, EmployeeLeaveHoursAccrued) values (9004, 'T9E', @p0, 0, 80), (9005, 'T9E', @p1, 0, 80)", Jaar - 1, Jaar - 2);
				Sessie.Uitvoeren("replace into MA01EmployeeTime (EmployeeTimeNumber, Emp_Nr, Date_Start, Con_Time) values (9006, 'T9E', '2020-02-01', 38)");
				Sessie.Uitvoeren("replace into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (9001, @p0, 1, @p1)", Jaar, new DateTime(Jaar, 1, 1));
				// The row went into MariaDB behind the program's back: its employee cache is read again, as at a start.
				await BelvoBex.DataLayer.Employee.Employee.pubdtEmployee(true);
				FrmBelvoBexEmployeeSelect select = new FrmBelvoBexEmployeeSelect();
				clMisaUtil.FormulierOpTabblad(select, "Medewerkers");
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && Rij(dgv, "Emp_Nr", "T9E") >= 0);
				KlikCel(dgv, "knBewerk", Rij(dgv, "Emp_Nr", "T9E"));
				FrmBelvoBexEmployeeMaint maint = await Open<FrmBelvoBexEmployeeMaint>();
				DataGridView verlof = Veld<DataGridView>(maint, "dgvEmployeeLeave");
				DataGridView tijd = Veld<DataGridView>(maint, "dgvEmployeeTime");
				// Emp_Sex 2 is shown as "V". The test waits until both grids are filled before it
				// clicks in them.
				await Ui.Wacht(() => verlof.Rows.Count == 2 && tijd.Rows.Count == 1 && Veld<TextBox>(maint, "tbGeslacht").Text == "V");
				Assert.Equal("Oude Naam", Veld<TextBox>(maint, "tbAd_Name").Text);
				// Both leave rows have 80 accrued hours, so this holds whatever the grid's row
				// order is.
				Assert.Equal(80.0, Convert.ToDouble(verlof.Rows[0].Cells["EmployeeLeaveHoursAccrued"].Value));
				// Each grid keeps its own marked row: a click in the time grid in between leaves one leave row marked.
				KlikCel(verlof, "EmployeeLeaveHoursAccrued", 1);
				KlikCel(tijd, "Date_Start", 0);
				KlikCel(verlof, "EmployeeLeaveHoursAccrued", 0);
				// Row 1 (clicked first) is no longer marked and row 0 (clicked last) is. The click
				// in the time grid in between did not clear the leave grid's mark.
				Assert.Equal(new[] { false, true }, new[] { 1, 0 }.Select(i => verlof.Rows[i].DefaultCellStyle.BackColor != System.Drawing.Color.Empty));
				Veld<TextBox>(maint, "tbAd_Name").Text = "Nieuwe Naam";
				Klik(maint, "knScriptaBewaar");
				// Only the name was changed; the checks below show that saving keeps gender 2 and
				// the entry date 1 February 2020 as they were.
				await Ui.Wacht(() => Convert.ToString(Waarde("select Ad_Name from MA01Employee where Emp_Nr = 'T9E'")) == "Nieuwe Naam");
				Assert.Equal(2, Convert.ToInt32(Waarde("select Emp_Sex from MA01Employee where Emp_Nr = 'T9E'")));
				Assert.Equal(new DateTime(2020, 2, 1), Convert.ToDateTime(Waarde("select Date_In from MA01Employee where Emp_Nr = 'T9E'")));
			});
		}

		/// <summary>Fills the leave line dialog the employee opens (10 hours) and saves it.</summary>
		static async Task VulVerlofregel(string medewerker)
		{
			// The dialog is searched only among forms that are modal and prefilled with this
			// employee and the previous year, so the earlier form of another type is not taken.
			FrmBelvoBexEmployeeLeaveMaint d = await Open<FrmBelvoBexEmployeeLeaveMaint>();
			await Ui.Wacht(() => d.Modal && Veld<TextBox>(d, "tbMedewerker").Text == medewerker && Veld<TextBox>(d, "tbVerlofJaar").Text == (Jaar - 1).ToString());
			// Ten accrued hours; Nieuwe_verlofregel_vanuit_de_medewerker reads this 10 back from
			// the database.
			Veld<TextBox>(d, "tbOpbouw").Text = "10";
			Klik(d, "knScriptaBewaar");
		}

		/// <summary>Fills the user dialog the employee opens and saves it.</summary>
		static async Task VulGebruiker(string wachtwoord)
		{
			FrmBelvoBexGebruikersMaint g = await Open<FrmBelvoBexGebruikersMaint>();
			// Waits for the initials the dialog fills in, so the password is typed after the
			// dialog has loaded.
			await Ui.Wacht(() => Veld<TextBox>(g, "tbInitialen").Text != "");
			Veld<TextBox>(g, "tbWachtwoord").Text = wachtwoord;
			Klik(g, "knScriptaBewaar");
		}

		[Fact]
		public void Contracturen_toevoegen_met_een_decimale_komma()
		{
			StamgegevensTests.Run(async () =>
			{
				await Sessie.Start();
				// Removing earlier contract rows makes the added row the only one, which the count
				// of 1 and Rows[0] below rely on.
				Sessie.Uitvoeren("delete from MA01EmployeeTime where Emp_Nr = 'T9T'");
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief, Emp_Sex) values ('T9T', 'Contract', 't@example.org', 1, 1)");
				await BelvoBex.DataLayer.Employee.Employee.pubdtEmployee(true);
				// pubEmp_Nr is set before the form is placed, so it opens the existing employee
				// instead of a new one.
				FrmBelvoBexEmployeeMaint emp = new FrmBelvoBexEmployeeMaint { pubEmp_Nr = "T9T" };
				clMisaUtil.FormulierOpTabblad(emp, "Medewerkers");
				await Ui.Wacht(() => Veld<TextBox>(emp, "tbAd_Name").Text == "Contract");
				// Typed in, and no day box has lost focus yet.
				Veld<TextBox>(emp, "tbCon_T_02").Text = "7,5";
				// The total is not typed; it comes from the day boxes.
				Veld<TextBox>(emp, "tbCon_T_03").Text = "8";
				// Adding shows a message containing this text, which must be confirmed before the
				// click returns.
				Task<string> melding = Beantwoord("Nog niet alle controles", DialogResult.OK);
				Klik(emp, "knAddEmployeeTime");
				await melding;
				await Ui.Wacht(() => Veld<DataGridView>(emp, "dgvEmployeeTime").Rows.Count == 1);
				// "7,5" is read with a decimal comma as 7.5, and Con_Time is stored as the day
				// sum: 7.5 + 8 = 15.5.
				Assert.Equal(new object[] { 15.5, 7.5, 8.0 }, Sessie.Query("select Con_Time, Con_T_02, Con_T_03 from MA01EmployeeTime where Emp_Nr = 'T9T'").Rows[0].ItemArray);
			});
		}

		[Fact]
		public void Medewerker_bewaren_weigert_bestaande_code_en_onbekend_geslacht()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('T9C', 'Bestaand', 1)");
				FrmBelvoBexEmployeeMaint maint = new FrmBelvoBexEmployeeMaint();
				clMisaUtil.FormulierOpTabblad(maint, "Medewerkers");
				// Gender M shows once the new form has loaded its defaults.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbGeslacht").Text == "M");
				Veld<TextBox>(maint, "tbEmpEmail").Text = "x@example.org";
				Veld<TextBox>(maint, "tbEmp_Nr").Text = "T9C";
				// A code already in use is refused before anything else, and the message names the
				// existing employee, Bestaand.
				Task<string> melding = Beantwoord("wordt al gebruikt", DialogResult.OK);
				Klik(maint, "knScriptaBewaar");
				Assert.Contains("Bestaand", await melding);

				Veld<TextBox>(maint, "tbEmp_Nr").Text = "T9D";
				Veld<TextBox>(maint, "tbGeslacht").Text = "X";
				// With a free code the user question still comes before the gender check. It is
				// answered No, then the message about the unknown gender X is confirmed; both
				// tasks run at once.
				Task<string> vraag = Beantwoord("Moet ook een gebruiker T9D", DialogResult.No);
				melding = Beantwoord("Onbekend geslacht", DialogResult.OK);
				Klik(maint, "knScriptaBewaar");
				await vraag;
				await melding;
				// Neither an employee nor a user T9D was written.
				Assert.Equal(0, Sessie.Query("select * from MA01Employee where Emp_Nr = 'T9D'").Rows.Count);
				Assert.Equal(0, Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'T9D'").Rows.Count);

				// After that refusal the code is checked again: an existing one is still refused.
				Veld<TextBox>(maint, "tbEmp_Nr").Text = "T9C";
				Veld<TextBox>(maint, "tbGeslacht").Text = "V";
				melding = Beantwoord("wordt al gebruikt", DialogResult.OK);
				Klik(maint, "knScriptaBewaar");
				await melding;
				// The existing employee keeps its name.
				Assert.Equal("Bestaand", Waarde("select Ad_Name from MA01Employee where Emp_Nr = 'T9C'"));
			});
		}

		[Fact]
		public void Gebruikers_lijst_en_bewerken()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// The password is stored in the same encrypted form the program uses, so the
				// assertion at the end can compare it.
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, VolledigeNaam, Initialen, Wachtwoord, Actief, Vestiging) values ('g9', 'Oude Naam', 'G9', @p0, 1, 1)", clMisaUtil.EncryptWachtwoord("oudwachtwoord"));
				FrmBelvoBexGebruikersSelect select = new FrmBelvoBexGebruikersSelect();
				clMisaUtil.FormulierOpTabblad(select, "Gebruikers");
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && Rij(dgv, "Gebruikersnaam", "g9") >= 0);
				KlikCel(dgv, "knBewerk", Rij(dgv, "Gebruikersnaam", "g9"));
				FrmBelvoBexGebruikersMaint maint = await Open<FrmBelvoBexGebruikersMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbVolledigeNaam").Text == "Oude Naam");
				// The user name, the key, cannot be edited on an existing user.
				Assert.True(Veld<TextBox>(maint, "tbGebruikersnaam").ReadOnly);
				Veld<TextBox>(maint, "tbVolledigeNaam").Text = "Nieuwe Naam";
				Veld<CheckBox>(maint, "cbActief").Checked = false;
				Klik(maint, "knScriptaBewaar");
				// A successful save closes the form; the row is read only after that.
				await Ui.Wacht(() => maint.IsDisposed);
				DataRow r = Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'g9'").Rows[0];
				Assert.Equal("Nieuwe Naam", r["VolledigeNaam"]);
				Assert.False(Convert.ToBoolean(r["Actief"]));
				// LogGebruiker records the logged-in user who saved.
				Assert.Equal("admin", r["LogGebruiker"]);
				// An empty password keeps the old one.
				Assert.Equal(clMisaUtil.EncryptWachtwoord("oudwachtwoord"), r["Wachtwoord"]);
			});
		}

		[Fact]
		public void Gebruiker_bevoegdheden_aanvinken_bewaren_en_weer_tonen()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				// jan9 starts with exactly one permission, BEHMED.
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, VolledigeNaam, Initialen, Wachtwoord, Actief, Vestiging) values ('jan9', 'Jan', 'JAN9', '', 1, 1)");
				Sessie.Uitvoeren("insert into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode) values ('jan9', 'BEHMED')");
				// The menu text may contain the & of a keyboard shortcut, so it is removed before
				// comparing.
				ToolStripMenuItem beheer = container.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == "Beheer");
				beheer.DropDownItems.OfType<ToolStripItem>().First(i => i.Text == "Gebruikers").PerformClick();
				FrmBelvoBexGebruikersSelect select = await Open<FrmBelvoBexGebruikersSelect>();
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				// Opens jan9 from the list and waits until the permission grid has one row per row
				// in MAccBevoegdheden and the Toegekend column exists. It is called twice: to
				// edit, and to check what is shown after saving.
				async Task<DataGridView> Bewerk()
				{
					await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && Rij(dgv, "Gebruikersnaam", "jan9") >= 0);
					KlikCel(dgv, "knBewerk", Rij(dgv, "Gebruikersnaam", "jan9"));
					FrmBelvoBexGebruikersMaint m = await Open<FrmBelvoBexGebruikersMaint>();
					DataGridView b = Veld<DataGridView>(m, "dgvBevoegdheden");
					// Comparing to the table count makes the wait end only when every permission
					// is listed, granted or not.
					await Ui.Wacht(() => b.Columns.Contains("Toegekend") && b.Rows.Count == Convert.ToInt32(Waarde("select count(*) from MAccBevoegdheden")));
					return b;
				}
				// Reads the tick of one permission code; Rij must find the code, or Rows[-1]
				// throws.
				bool Vinkje(DataGridView b, string code) => Convert.ToBoolean(b.Rows[Rij(b, "BevoegdheidCode", code)].Cells["Toegekend"].Value);

				DataGridView rechten = await Bewerk();
				Assert.True(Vinkje(rechten, "BEHMED"));
				Assert.False(Vinkje(rechten, "WORDLIST"));
				// Each permission also shows its category; WORDLIST belongs to WORD.
				Assert.Equal("WORD", rechten.Rows[Rij(rechten, "BevoegdheidCode", "WORDLIST")].Cells["BevoegdheidCategorie"].Value);
				rechten.Rows[Rij(rechten, "BevoegdheidCode", "WORDLIST")].Cells["Toegekend"].Value = true;
				rechten.Rows[Rij(rechten, "BevoegdheidCode", "RAPUREN")].Cells["Toegekend"].Value = true;
				// BEHMED is unticked, so saving must delete its row and not just add the two new
				// ones.
				rechten.Rows[Rij(rechten, "BevoegdheidCode", "BEHMED")].Cells["Toegekend"].Value = false;
				// The grid's own form is the maintenance form Bewerk opened.
				Form maint = rechten.FindForm();
				Klik(maint, "knScriptaBewaar");
				await Ui.Wacht(() => maint.IsDisposed);
				DataTable rijen = Sessie.Query("select BevoegdheidCode, LogGebruiker from MAccGebruikersBevoegdheden where Gebruikersnaam = 'jan9' order by BevoegdheidCode");
				// Only the ticked codes remain stored, sorted by the query: BEHMED was removed and
				// RAPUREN and WORDLIST added.
				Assert.Equal(new[] { "RAPUREN", "WORDLIST" }, rijen.Rows.Cast<DataRow>().Select(r => r["BevoegdheidCode"].ToString()).ToArray());
				// Every stored grant records admin as the user who saved it.
				Assert.All(rijen.Rows.Cast<DataRow>(), r => Assert.Equal("admin", r["LogGebruiker"]));

				rechten = await Bewerk();
				// Opening again shows exactly the two saved codes ticked, read back from the
				// database.
				Assert.Equal(new[] { "RAPUREN", "WORDLIST" }, rechten.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Toegekend"].Value))
					.Select(r => r.Cells["BevoegdheidCode"].Value.ToString()).OrderBy(c => c).ToArray());
			});
		}

		[Fact]
		public void Nieuwe_gebruiker_regels_en_medewerker_aanbieden()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("delete from MAccGebruikers where Gebruikersnaam = 'g9n'");
				Sessie.Uitvoeren("delete from MA01Employee where Emp_Nr = 'G9N'");
				FrmBelvoBexGebruikersMaint maint = new FrmBelvoBexGebruikersMaint();
				clMisaUtil.FormulierOpTabblad(maint, "Gebruikers");
				// cbActief is ticked by default; once it is, the new form has loaded.
				await Ui.Wacht(() => Veld<CheckBox>(maint, "cbActief").Checked);
				// Three refusals in turn, each with its own message: the user name admin already
				// exists, an empty password, and "kort", 4 characters where at least 7 are needed.
				foreach (var (naam, wachtwoord, tekst) in new[] { ("admin", "geheim99", "bestaat al"), ("g9n", "", "Geef een wachtwoord"), ("g9n", "kort", "minimaal 7") })
				{
					Veld<TextBox>(maint, "tbGebruikersnaam").Text = naam;
					Veld<TextBox>(maint, "tbInitialen").Text = "G9N";
					Veld<TextBox>(maint, "tbWachtwoord").Text = wachtwoord;
					Task<string> melding = Beantwoord(tekst, DialogResult.OK);
					Klik(maint, "knScriptaBewaar");
					await melding;
				}
				// None of the refused attempts stored g9n.
				Assert.Equal(0, Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'g9n'").Rows.Count);

				Veld<TextBox>(maint, "tbWachtwoord").Text = "geheim99";
				// With a valid password the save offers an employee; Yes opens the employee form
				// prefilled with the initials G9N as its code.
				Task<string> vraag = Beantwoord("Moet ook een medewerker G9N", DialogResult.Yes);
				Klik(maint, "knScriptaBewaar");
				await vraag;
				FrmBelvoBexEmployeeMaint emp = await Open<FrmBelvoBexEmployeeMaint>();
				await Ui.Wacht(() => Veld<TextBox>(emp, "tbEmp_Nr").Text == "G9N");
				Assert.NotNull(await FrmBelvoBexInloggen.ControleerInlog("g9n", "geheim99"));
				// A new user gets Vestiging 1.
				Assert.Equal(1, Convert.ToInt32(Waarde("select Vestiging from MAccGebruikers where Gebruikersnaam = 'g9n'")));
			});
		}

		[Fact]
		public void Wachtwoord_gebruiker_zoals_het_inloggen_het_controleert()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, Initialen, Wachtwoord, Actief, Vestiging) values ('w9', 'W9', '', 1, 1)");
				FrmScriptaGebruikerWachtwoord frm = new FrmScriptaGebruikerWachtwoord();
				clMisaUtil.FormulierOpTabblad(frm, "Wachtwoord");
				ComboBox cb = Veld<ComboBox>(frm, "cbGebruiker");
				// The combo box is filled asynchronously; the loop below needs its items.
				await Ui.Wacht(() => cb.Items.Count > 0);
				// Three refusals: no user chosen, a password under 7 characters, and two entries
				// that differ.
				foreach (var (gebruiker, een, twee, tekst) in new[] { ("", "geheim99", "geheim99", "Kies eerst"), ("w9", "kort", "kort", "minimaal 7"), ("w9", "geheim99", "geheim98", "niet gelijk") })
				{
					// SelectedIndex -1 leaves no user selected for the first case; the others
					// select w9 by value.
					if (gebruiker == "") { cb.SelectedIndex = -1; } else { cb.SelectedValue = gebruiker; }
					Veld<TextBox>(frm, "tbWachtwoord").Text = een;
					Veld<TextBox>(frm, "tbHerhaal").Text = twee;
					Task<string> melding = Beantwoord(tekst, DialogResult.OK);
					Klik(frm, "knBewaar");
					await melding;
				}
				// None of the refusals changed the stored empty password.
				Assert.Equal("", Waarde("select Wachtwoord from MAccGebruikers where Gebruikersnaam = 'w9'"));

				// After the loop w9 is still selected, tbWachtwoord holds geheim99 and tbHerhaal
				// geheim98; making tbHerhaal equal is the only change needed.
				Veld<TextBox>(frm, "tbHerhaal").Text = "geheim99";
				Task<string> klaar = Beantwoord("gewijzigd", DialogResult.OK);
				Klik(frm, "knBewaar");
				// The confirmation names the user whose password changed, and the form then
				// closes.
				Assert.Contains("w9", await klaar);
				await Ui.Wacht(() => frm.IsDisposed);
				// The new password passes the same check the login uses.
				Assert.NotNull(await FrmBelvoBexInloggen.ControleerInlog("w9", "geheim99"));
			});
		}

		[Fact]
		public void Wijzig_gebruikercode_in_alle_tabellen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// oud9 appears once in each of three tables; the counts below depend on that.
				Sessie.Uitvoeren("replace into MAccGebruikers (Gebruikersnaam, Initialen, Actief, Vestiging) values ('oud9', 'OUD9', 1, 1)");
				Sessie.Uitvoeren("insert into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode) values ('oud9', 'BEHMED')");
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('oud9', 'Oud', 1)");
				FrmBelvoBexEditUserCode frm = new FrmBelvoBexEditUserCode();
				clMisaUtil.FormulierOpTabblad(frm, "GebruikerCode");
				DataGridView dgv = Veld<DataGridView>(frm, "dgvSelect");
				// The Aantal column appears once the form has built its grid.
				await Ui.Wacht(() => dgv.Columns.Contains("Aantal"));

				// Running the change before a test run (knScriptaVervers) is refused with this
				// message.
				Task<string> melding = Beantwoord("Draai eerst test", DialogResult.OK);
				Klik(frm, "knScriptaNieuw");
				await melding;

				Veld<TextBox>(frm, "tbBestaand").Text = "oud9";
				// The test run counts the rows per table that hold the existing code.
				Klik(frm, "knScriptaVervers");
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["TabelNaam"].Value) == "MAccGebruikersBevoegdheden" && Convert.ToInt32(r.Cells["Aantal"].Value) == 1));
				// 3 = one user row + one permission row + one employee row.
				Assert.Equal(3, dgv.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToInt32(r.Cells["Aantal"].Value)));

				// A new code that is already a user is refused by the database: no table changes.
				Veld<TextBox>(frm, "tbNieuw").Text = "admin";
				// The SQL question is answered Yes; then a database error is shown and confirmed.
				Task<string> weiger = Beantwoord("SQL uitvoeren", DialogResult.Yes);
				Task<string> fout = Beantwoord("Fout bij database opdracht", DialogResult.OK);
				Klik(frm, "knScriptaNieuw");
				await weiger;
				await fout;
				// The sum is still 3, so none of the three tables changed after the failed run.
				Assert.Equal(3L, Convert.ToInt64(Waarde("select (select count(*) from MAccGebruikers where Gebruikersnaam = 'oud9') + (select count(*) from MAccGebruikersBevoegdheden where Gebruikersnaam = 'oud9') + (select count(*) from MA01Employee where Emp_Nr = 'oud9')")));

				Veld<TextBox>(frm, "tbNieuw").Text = "nieuw9";
				Task<string> vraag = Beantwoord("SQL uitvoeren", DialogResult.Yes);
				Klik(frm, "knScriptaNieuw");
				await vraag;
				// Waits for the permission row, then checks that the user and employee rows moved
				// too and no user oud9 remains.
				await Ui.Wacht(() => Sessie.Query("select * from MAccGebruikersBevoegdheden where Gebruikersnaam = 'nieuw9'").Rows.Count == 1);
				Assert.Equal(1, Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'nieuw9'").Rows.Count);
				Assert.Equal(1, Sessie.Query("select * from MA01Employee where Emp_Nr = 'nieuw9'").Rows.Count);
				Assert.Equal(0, Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'oud9'").Rows.Count);
			});
		}

		[Fact]
		public void Verlof_lijst_en_nieuw_verlofjaar()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// The finally block undoes the new leave year even when an assertion fails,
				// because the branch's last created year is shared with other tests.
				try
				{
					Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('V9', 'Verlof', 1)");
					Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('V9G', 'Geen verlof', 1)");
					// Last year's leave: V9 starts with 10 and accrues 100; V9G accrues 50.
					Sessie.Uitvoeren("replace into MA01EmployeeLeave (EmployeeLeaveID, EmployeeLeaveEmployee, EmployeeLeaveYear, EmployeeLeaveHoursStart, EmployeeLeaveHoursAccrued) values (9001, 'V9', @p0, 10, 100), (9003, 'V9G', @p0, 0, 50)", Jaar - 1);
					// An hour type marked as leave, and 8 hours of it booked by V9 on 1 March last
					// year, which the list counts as used leave.
					Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortVerlofuur) values (9001, 'VERL9', 1)");
					Sessie.Uitvoeren("replace into MA01Uren (UurNummer, UurMedewerker, UurDatum, UurSoort, UurAantal) values (9001, 'V9', @p0, 9001, 8)", new DateTime(Jaar - 1, 3, 1));
					FrmBelvoBexEmployeeLeaveSelect select = new FrmBelvoBexEmployeeLeaveSelect();
					clMisaUtil.FormulierOpTabblad(select, "Verlof_M");
					DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
					await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && Rij(dgv, "EmployeeLeaveEmployee", "V9") >= 0);
					int rij = Rij(dgv, "EmployeeLeaveEmployee", "V9");
					Assert.Equal(8.0, Convert.ToDouble(dgv.Rows[rij].Cells["EmployeeLeaveHoursUsed"].Value));
					// Balance = start + accrued - used = 10 + 100 - 8 = 102.
					Assert.Equal(102.0, Convert.ToDouble(dgv.Rows[rij].Cells["EmployeeLeaveHoursBalance"].Value));

					// With an older year shown, the new year is still built from the last created year.
					Sessie.Uitvoeren("replace into MA01EmployeeLeave (EmployeeLeaveID, EmployeeLeaveEmployee, EmployeeLeaveYear, EmployeeLeaveHoursStart, EmployeeLeaveHoursAccrued) values (9004, 'V9', @p0, 50, 60)", Jaar - 2);
					// Changing the year box alone does not reload.
					Veld<TextBox>(select, "tbJaar").Text = (Jaar - 2).ToString();
					// OnLeave is raised through reflection because no focus change happens in the
					// test; it makes the list reload for the typed year.
					typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Veld<TextBox>(select, "tbJaar"), new object[] { EventArgs.Empty });
					// Jaar - 2 has a row for V9 only, so V9G leaving the list shows the reload is
					// done.
					await Ui.Wacht(() => Rij(dgv, "EmployeeLeaveEmployee", "V9G") < 0 && Rij(dgv, "EmployeeLeaveEmployee", "V9") >= 0);
					// The first click only switches the grid to new-year mode, which adds the
					// cbGeen column.
					Klik(select, "knScriptaNieuw");
					await Ui.Wacht(() => dgv.Columns.Contains("cbGeen"));
					// Marks V9G as not getting the new year.
					KlikCel(dgv, "knGeenVerlofJaar", Rij(dgv, "EmployeeLeaveEmployee", "V9G"));
					// The second click creates the year and reports "Verlofjaar" followed by the
					// year.
					Task<string> klaar = Beantwoord("aangemaakt", DialogResult.OK);
					Klik(select, "knScriptaNieuw");
					Assert.Contains("Verlofjaar " + Jaar, await klaar);
					DataRow r = Sessie.Query("select * from MA01EmployeeLeave where EmployeeLeaveEmployee = 'V9' and EmployeeLeaveYear = @p0", Jaar).Rows[0];
					// The new start is the balance of the last created year, Jaar - 1 (10 + 100 -
					// 8 = 102), not of the shown year Jaar - 2 (50 + 60 = 110).
					Assert.Equal(102.0, Convert.ToDouble(r["EmployeeLeaveHoursStart"]));
					// The accrual is copied from the previous year: 100.
					Assert.Equal(100.0, Convert.ToDouble(r["EmployeeLeaveHoursAccrued"]));
					// The marked employee got no row for the new year.
					Assert.Equal(0, Sessie.Query("select * from MA01EmployeeLeave where EmployeeLeaveEmployee = 'V9G' and EmployeeLeaveYear = @p0", Jaar).Rows.Count);
					// The branch now records Jaar as its last created leave year.
					Assert.Equal(Jaar, Convert.ToInt32(Waarde("select LaatstAangemaaktVerlofJaar from MAccVestigingen where VestigingNummer = 1")));
				}
				finally
				{
					// Puts the branch back to last year and removes the created rows, so the test
					// can run again.
					Sessie.Uitvoeren("update MAccVestigingen set LaatstAangemaaktVerlofJaar = @p0 where VestigingNummer = 1", Jaar - 1);
					Sessie.Uitvoeren("delete from MA01EmployeeLeave where EmployeeLeaveYear = @p0", Jaar);
					// The program keeps the branch row in memory; it is read again so later tests
					// see the restored year.
					Program.dtVestiging = Sessie.Query("select * from MAccVestigingen where VestigingNummer = 1");
				}
			});
		}

		[Fact]
		public void Verlofregel_bewerken_en_regels_van_het_verlofjaar()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01EmployeeLeave (EmployeeLeaveID, EmployeeLeaveEmployee, EmployeeLeaveYear, EmployeeLeaveHoursStart, EmployeeLeaveHoursAccrued) values (9002, 'ADM', @p0, 5, 50)", Jaar - 1);
				FrmBelvoBexEmployeeLeaveMaint maint = new FrmBelvoBexEmployeeLeaveMaint { pubKeyValueInt = 9002 };
				clMisaUtil.FormulierOpTabblad(maint, "Verlof_M");
				// The accrual box is filled once the line has loaded.
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbMedewerker").Text == "ADM" && Veld<TextBox>(maint, "tbOpbouw").Text != "");
				// A leave year equal to the current year is refused with a message containing this
				// text.
				Veld<TextBox>(maint, "tbVerlofJaar").Text = Jaar.ToString();
				Task<string> melding = Beantwoord("mag niet groter", DialogResult.OK);
				Klik(maint, "knScriptaBewaar");
				await melding;

				Veld<TextBox>(maint, "tbVerlofJaar").Text = (Jaar - 1).ToString();
				Veld<TextBox>(maint, "tbOpbouw").Text = "60";
				Klik(maint, "knScriptaBewaar");
				await Ui.Wacht(() => maint.IsDisposed);
				// With last year and 60 hours the save succeeds, closes the form and overwrites
				// the accrued 50.
				Assert.Equal(60.0, Convert.ToDouble(Waarde("select EmployeeLeaveHoursAccrued from MA01EmployeeLeave where EmployeeLeaveID = 9002")));

			});
		}

		[Fact]
		public void Nieuwe_verlofregel_vanuit_de_medewerker()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// A new leave line from the employee, then the same employee and year once more.
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief, Emp_Sex) values ('T9F', 'Nieuw Verlof', 'f@example.org', 1, 1)");
				// The employee was written directly to the database, so the program's employee
				// cache is read again.
				await BelvoBex.DataLayer.Employee.Employee.pubdtEmployee(true);
				FrmBelvoBexEmployeeMaint emp = new FrmBelvoBexEmployeeMaint { pubEmp_Nr = "T9F" };
				clMisaUtil.FormulierOpTabblad(emp, "Medewerkers");
				await Ui.Wacht(() => Veld<TextBox>(emp, "tbAd_Name").Text == "Nieuw Verlof");
				// Started before the click, because the employee form opens the leave dialog
				// modally.
				Task regel = VulVerlofregel("T9F");
				Klik(emp, "knNieuwVerlofregel");
				await regel;
				await Ui.Wacht(() => Veld<DataGridView>(emp, "dgvEmployeeLeave").Rows.Count == 1);
				// The dialog's own year, Jaar - 1, and the 10 hours it typed were stored.
				Assert.Equal(10.0, Convert.ToDouble(Waarde("select EmployeeLeaveHoursAccrued from MA01EmployeeLeave where EmployeeLeaveEmployee = 'T9F' and EmployeeLeaveYear = @p0", Jaar - 1)));
				// pubEmployee opens a new line for T9F, which gets the same proposed year as the
				// first one.
				FrmBelvoBexEmployeeLeaveMaint nieuw = new FrmBelvoBexEmployeeLeaveMaint { pubEmployee = "T9F" };
				clMisaUtil.FormulierOpTabblad(nieuw, "Verlof_M");
				await Ui.Wacht(() => Veld<TextBox>(nieuw, "tbMedewerker").Text == "T9F");
				Veld<TextBox>(nieuw, "tbOpbouw").Text = "10";
				Task<string> melding = Beantwoord("bestaat al", DialogResult.OK);
				Klik(nieuw, "knScriptaBewaar");
				await melding;
				// The duplicate employee and year combination was refused, leaving one line.
				Assert.Equal(1L, Convert.ToInt64(Waarde("select count(*) from MA01EmployeeLeave where EmployeeLeaveEmployee = 'T9F'")));
			});
		}

		[Fact]
		public void Compensatieuren_bewerken_binnen_de_meeruren()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// All compensation rows are removed, so the list has exactly one row and the
				// unfiltered queries below read that row.
				Sessie.Uitvoeren("delete from MA01EmployeeCompensation");
				Sessie.Uitvoeren("insert into MA01EmployeeCompensation (CompensationEmployee, CompensationYear, CompensationWeek, CompensationAantal, CompensationOmschrijving) values ('ADM', @p0, 5, 2, 'Meeruren week 5')", Jaar);
				// 42 hours entered in week 5 against a contract of 38 leaves 4 overtime hours.
				Sessie.Uitvoeren("replace into MA01Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, UurweekWeek, UurweekUrenIngevoerd) values (9005, 'ADM', @p0, 5, 42)", Jaar);
				Sessie.Uitvoeren("replace into MA01EmployeeTime (EmployeeTimeNumber, Emp_Nr, Date_Start, Con_Time) values (9005, 'ADM', '2016-01-01', 38)");
				FrmBelvoBexEmployeeCompensationSelect select = new FrmBelvoBexEmployeeCompensationSelect();
				clMisaUtil.FormulierOpTabblad(select, "Compensatie");
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Count == 1);
				// Started before the click, because the edit dialog is modal.
				Task bewerk = Compensatie("5", "Alleen de meeruren");
				KlikCel(dgv, "knBewerk", 0);
				await bewerk;
				// The 2 hours became 3.
				await Ui.Wacht(() => Convert.ToDouble(Waarde("select CompensationAantal from MA01EmployeeCompensation")) == 3.0);
				// The row was edited in place; no second row was added.
				Assert.Equal(1L, Convert.ToInt64(Waarde("select count(*) from MA01EmployeeCompensation")));
				// The list shows the new value once it has reloaded.
				await Ui.Wacht(() => Convert.ToDouble(dgv.Rows[0].Cells["CompensationAantal"].Value) == 3.0);
			});
		}

		/// <summary>Answers the overtime dialog: first a value above the overtime (refused), then 3 hours.</summary>
		static async Task Compensatie(string teVeel, string melding)
		{
			FrmBelvoBexEmployeeCompensationMaint d = await Open<FrmBelvoBexEmployeeCompensationMaint>();
			TextBox verschil = Veld<TextBox>(d, "tbUrenVerschil");
			await Ui.Wacht(() => verschil.Text != "");
			// The dialog shows the overtime of week 5: 42 - 38 = 4.
			Assert.Equal(4.0, double.Parse(verschil.Text));
			// Above the 4 hours of overtime, so this save is refused with the given message.
			Veld<TextBox>(d, "tbUrenCompensatie").Text = teVeel;
			Task<string> geweigerd = Beantwoord(melding, DialogResult.OK);
			Klik(d, "knScriptaBewaar");
			await geweigerd;
			// 3 hours is within the overtime and is saved.
			Veld<TextBox>(d, "tbUrenCompensatie").Text = "3";
			Klik(d, "knScriptaBewaar");
		}

		[Fact]
		public void Persoonlijke_instellingen_bewaren_en_toepassen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				try
				{
					FrmBelvoBexInstellingenGebruiker frm = new FrmBelvoBexInstellingenGebruiker();
					clMisaUtil.FormulierOpTabblad(frm, "Instellingen");
					await Ui.Wacht(() => Veld<TextBox>(frm, "tbGebruiker").Text == "admin");
					// Both settings start off (the finally block resets them).
					Veld<CheckBox>(frm, "cbPuntAlsDecimaal").Checked = true;
					Veld<CheckBox>(frm, "cbToonUurtarief").Checked = true;
					Klik(frm, "knScriptaBewaar");
					// The static flag changes once the save has been applied to the running
					// program.
					await Ui.Wacht(() => ScriptaUtil.Program.PuntAlsDecimaalTeken);
					DataRow r = Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'admin'").Rows[0];
					Assert.True(Convert.ToBoolean(r["PuntAlsDecimaal"]));
					Assert.True(Convert.ToBoolean(r["ToonUurtarief"]));
					// The in-memory user row is updated too, not only the database.
					Assert.True(Convert.ToBoolean(Program.dtGebruiker.Rows[0]["ToonUurtarief"]));
				}
				finally
				{
					// Restores the database and the static flag, so later tests read numbers with
					// a decimal comma again.
					Sessie.Uitvoeren("update MAccGebruikers set PuntAlsDecimaal = 0, ToonUurtarief = 0 where Gebruikersnaam = 'admin'");
					ScriptaUtil.Program.PuntAlsDecimaalTeken = false;
				}
			});
		}

		[Fact]
		public void Computerinstellingen_versleuteld_bewaard_en_teruggelezen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmBelvoBexInstellingenComputer frm = new FrmBelvoBexInstellingenComputer();
				clMisaUtil.FormulierOpTabblad(frm, "Instellingen");
				// The form is visible once it has loaded its current values.
				await Ui.Wacht(() => frm.Visible);
				Veld<TextBox>(frm, "tbKopieFacturen").Text = "/tmp/belvobex/kopie9";
				Klik(frm, "knScriptaBewaar");
				await Ui.Wacht(() => frm.IsDisposed);
				// Setting 1 is stored per computer name.
				string opgeslagen = Convert.ToString(Waarde("select InstellingDataString from MA01InstellingenData where InstellingStamNummer = 1 and InstellingDataComputer = @p0", Environment.MachineName));
				Assert.False(string.IsNullOrEmpty(opgeslagen));
				// The stored string is not the path as typed: it is kept encrypted.
				Assert.NotEqual("/tmp/belvobex/kopie9", opgeslagen);
				Assert.True(await clMisaData.ZoekInstelling(1, true));
				// ZoekInstelling returns true when it finds the setting and places the decrypted
				// value in pubGevondenInstellingWaarde.
				Assert.Equal("/tmp/belvobex/kopie9", clMisaData.pubGevondenInstellingWaarde);

				FrmBelvoBexInstellingenComputer opnieuw = new FrmBelvoBexInstellingenComputer();
				clMisaUtil.FormulierOpTabblad(opnieuw, "Instellingen");
				// A new form shows the decrypted value, so reading back works from the form too.
				await Ui.Wacht(() => Veld<TextBox>(opnieuw, "tbKopieFacturen").Text == "/tmp/belvobex/kopie9");
				Veld<TextBox>(opnieuw, "tbKopieFacturen").Text = "/tmp/belvobex/kopie10";
				Klik(opnieuw, "knScriptaBewaar");
				await Ui.Wacht(() => opnieuw.IsDisposed);
				// Saving again updates the existing row for setting 1 instead of adding a second.
				Assert.Equal(1L, Convert.ToInt64(Waarde("select count(*) from MA01InstellingenData where InstellingStamNummer = 1")));
				Assert.True(await clMisaData.ZoekInstelling(1, true));
				Assert.Equal("/tmp/belvobex/kopie10", clMisaData.pubGevondenInstellingWaarde);
			});
		}
	}
}
