/*
 * These tests exercise hour entry, hour weeks, rates, leave and the dashboard by inserting rows
 * directly with Sessie.Uitvoeren. They open forms on container tabs with FormulierOpTabblad, set
 * controls by name and click buttons, then check both the database and the forms' controls. Week,
 * Uurregel and Stamgegevens add the fixed records the forms read. OpenUren, OpenUurregel and
 * OpenGenereren return only after the form's controls or data have appeared. Every expected dialog
 * is registered with Ui.Beantwoord or Dialoog before the click that opens it. Klik queues the
 * click on a timer, so the test can keep waiting while the dialog's own loop runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Edneeis.Controls;
using Xunit;

namespace BelvoBex.Tests
{
    /// <summary>Step 8: hour entry, hour weeks, leave overview and dashboard.</summary>
    public class UrenTests
    {
        // Week definitions and hour weeks of these tests use their own week numbers; the weeks start early in Program.Jaar.
        static DateTime WeekStart(int week) => new DateTime(Program.Jaar, 1, 1).AddDays(week - 40);

        /// <summary>
        /// insert ignore keeps an existing definition, so a week can be given to several employees.
        /// The hour week number is 80000 + week*10 + rows already in that week. For example, week
        /// 40 first gets 80400 and a second employee's row gets 80401. With WeekStart, week 40
        /// begins on 1 January of Program.Jaar and week 42 on 3 January.
        /// </summary>
        static void Week(int week, string medewerker, bool compleet = false, double uren = 0)
        {
            Sessie.Uitvoeren("insert ignore into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (@p0, @p1, @p2, @p3)",
                80000 + week, Program.Jaar, week, WeekStart(week));
            Sessie.Uitvoeren("insert into MA01Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, UurweekWeek, UurweekCompleet, UurweekUrenIngevoerd) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                80000 + week * 10 + Convert.ToInt32(Sessie.Query("select count(*) from MA01Uurweken where UurweekWeek = @p0", week).Rows[0][0]), medewerker, Program.Jaar, week, compleet, uren);
        }

        /// <summary>
        /// Writes only the MA01Uren row, with project P8001, hour type 8001/ADV and the month as
        /// period. UurweekUrenIngevoerd is not touched, so week totals checked later come from the
        /// forms.
        /// </summary>
        static void Uurregel(string medewerker, DateTime datum, double aantal, string omschrijving = "")
        {
            Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurSoortCode, UurAantal, UurOmschrijving) values (@p0, @p1, @p2, 'P8001', @p3, 8001, 'ADV', @p4, @p5)",
                datum, datum.Year, datum.Month, medewerker, aantal, omschrijving);
        }

        /// <summary>
        /// insert ignore and the project check let this run on any data. Type 8001 is marked as a
        /// working hour and 8002 as a leave hour, which the leave test relies on.
        /// </summary>
        static void Stamgegevens()
        {
            Sessie.Uitvoeren("insert ignore into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortActief, UursoortWerkuur) values (8001, 'ADV', 'Advies', 1, 1)");
            Sessie.Uitvoeren("insert ignore into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortActief, UursoortVerlofuur) values (8002, 'VERL', 'Verlof', 1, 1)");
            if (Sessie.Query("select * from MA01Projects where Proj_Code = 'P8001'").Rows.Count == 0)
            {
                Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, ProductGroepNummer, ProjectNonActief) values ('P8001', 'MISA_2016', 'Uren project', 1, 0), ('P8002', 'MISA_2016', 'Ander project', 1, 0)");
            }
            // Called after the inserts, so the lists it refreshes can include the new project and
            // hour types.
            clMisaMCB.VerversStamtabellenMCB();
        }

        /// <summary>
        /// Returns the form hosted as the first control of the selected tab, the layout the start
        /// test asserts. It returns null when no tab is selected, the tab is empty, or its form is
        /// of another type.
        /// </summary>
        static T OpTab<T>(FrmBelvoBexContainer container) where T : Form
        {
            TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
            return tc.SelectedTab?.Controls.Count > 0 ? tc.SelectedTab.Controls[0] as T : null;
        }

        /// <summary>Opens hour entry as Uren > Uren invoeren does and picks the week.</summary>
        static async Task<FrmBelvoBexUrenInvoerSelect> OpenUren(FrmBelvoBexContainer container, int week)
        {
            FrmBelvoBexUrenInvoerSelect select = new FrmBelvoBexUrenInvoerSelect();
            clMisaUtil.FormulierOpTabblad(select, "UrenInvoer");
            // The week can only be selected once the combo box has been filled.
            await Ui.Wacht(() => select.Controls["mcbUurWeken"] is MultiColumnComboBox mcb && mcb.Items.Count > 0);
            ((MultiColumnComboBox)select.Controls["mcbUurWeken"]).SelectedValue = week;
            // The UurNummer column appears only when the chosen week's hour lines have been bound
            // to the grid.
            await Ui.Wacht(() => Grid(select).Columns.Contains("UurNummer"));
            return select;
        }

        static DataGridView Grid(Form f, string naam = "dgvSelect") => (DataGridView)f.Controls[naam];

        /// <summary>
        /// Clicks the button from the message loop, as a user's click arrives: a modal dialog the click opens
        /// then runs its own loop outside the test's continuation (under Mono a dialog opened inside one stops
        /// the other continuations).
        /// </summary>
        static void Klik(Form f, string knop)
        {
            // Find searches nested containers too, because the button need not sit directly on the
            // form.
            Button kn = (Button)f.Controls.Find(knop, true)[0];
            Timer timer = new Timer { Interval = 10 };
            // The timer is stopped and disposed before the click, so it fires exactly once.
            timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); kn.PerformClick(); };
            timer.Start();
        }

        static void KlikCel(DataGridView dgv, string kolom, int regel)
        {
            // Raises the grid's CellClick through its protected OnCellClick, which reaches a
            // button column's handler without any mouse coordinates. Ui.Muisklik goes through the
            // mouse handling instead.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });
        }

        static async Task<FrmBelvoBexUrenInvoerMaint> OpenUurregel(FrmBelvoBexContainer container)
        {
            FrmBelvoBexUrenInvoerMaint maint = null;
            // The maint form counts as ready only once it is on the selected tab and its hour type
            // combo exists.
            await Ui.Wacht(() => (maint = OpTab<FrmBelvoBexUrenInvoerMaint>(container)) != null && maint.Controls["mcbUursoorten"] != null);
            return maint;
        }

        [Fact]
        public void Uren_invoeren_bewaren_en_in_de_heropende_week_terugvinden()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Stamgegevens();
                Week(40, "ADM");
                // A general rate for ADM: no hour type, product group, advice type or project,
                // valid from 2000. The save must pick it up as the 95 checked below.
                Sessie.Uitvoeren("insert into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, ProductGroepNummer, AdviesSoortNummer, UursoortProject, UursoortTarief, UursoortTariefStartDatum) values (80001, 'ADM', 0, 0, 0, '', 95, '2000-01-01')");
                // An empty table is set after the insert, as in the rate test, so lookups do not
                // rely on rate rows read before it.
                clMisaUurtarief.pubdtUurTarieven = new DataTable();

                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 40);
                Klik(select, "knScriptaNieuw");
                FrmBelvoBexUrenInvoerMaint maint = await OpenUurregel(container);
                // Day two of week 40 is 2 January, which gives period 1 in the assertion below.
                maint.Controls["tbUurDatum"].Text = WeekStart(40).AddDays(1).ToShortDateString();
                ((MultiColumnComboBox)maint.Controls["mcbProjects"]).SelectedValue = "P8001";
                ((MultiColumnComboBox)maint.Controls["mcbUursoorten"]).SelectedValue = 8001;
                // The comma is the decimal separator the assertion depends on: under a culture
                // that reads it so, this becomes 7.5.
                maint.Controls["tbUurAantal"].Text = "7,5";
                maint.Controls["tbUurKilometer"].Text = "12";
                maint.Controls["tbUurOmschrijving"].Text = "Overleg";
                Klik(maint, "knScriptaBewaar");
                // Saving closes the maint form and the week grid then shows the new line.
                await Ui.Wacht(() => maint.IsDisposed && Grid(select).Rows.Count == 1);

                DataRow r = Sessie.Query("select * from MA01Uren where UurMedewerker = 'ADM' and UurOmschrijving = 'Overleg'").Rows[0];
                Assert.Equal(7.5, r["UurAantal"]);
                Assert.Equal(95m, r["UurTarief"]);
                Assert.Equal(12.0, r["UurKilometer"]);
                Assert.Equal("ADV", r["UurSoortCode"]);
                // UurGebruiker holds the login name, while UurMedewerker holds the initials set as
                // Emp_Nr.
                Assert.Equal(new object[] { Program.Jaar, 1, "P8001", "admin" }, new[] { r["UurJaar"], r["UurPeriode"], r["UurProject"], r["UurGebruiker"] });
                Assert.NotEqual(DBNull.Value, r["UurDatumInvoer"]);
                // The week total must equal the saved line's 7.5 hours.
                Assert.Equal(7.5, Sessie.Query("select UurweekUrenIngevoerd from MA01Uurweken where UurweekEmployee = 'ADM' and UurweekWeek = 40").Rows[0][0]);

                // Reopened, the week shows the line; Bewerk loads it and saves the change.
                select.Close();
                select = await OpenUren(container, 40);
                Assert.Equal("P8001", Grid(select).Rows[0].Cells["UurProject"].Value);
                // Bewerk is a button column in the week grid; row 0 is the only line.
                KlikCel(Grid(select), "knBewerk", 0);
                maint = await OpenUurregel(container);
                // Fields fill after the form appears, so the test waits for the loaded hours
                // before changing them.
                await Ui.Wacht(() => maint.Controls["tbUurAantal"].Text != "");
                Assert.Equal("P8001", ((MultiColumnComboBox)maint.Controls["mcbProjects"]).SelectedValue);
                maint.Controls["tbUurAantal"].Text = "8";
                Klik(maint, "knScriptaBewaar");
                // tbUrenWeek shows the week total in n2 format, so 8 is compared as the culture's
                // "8.00" string.
                await Ui.Wacht(() => maint.IsDisposed && (string)select.Controls["tbUrenWeek"].Text == 8.ToString("n2"));
                Assert.Equal(8.0, Sessie.Query("select UurAantal from MA01Uren where UurMedewerker = 'ADM' and UurOmschrijving = 'Overleg'").Rows[0][0]);
            });
        }

        [Fact]
        public void Meer_uren_dan_het_contract_geeft_een_compensatieregel()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Stamgegevens();
                Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('UOV', 'Overwerker', 1)");
                // The contract gives UOV 8 hours for this week's check. The two lines of 6 and 4
                // hours exceed it by 2.
                Sessie.Uitvoeren("insert into MA01EmployeeTime (EmployeeTimeNumber, Emp_Nr, Date_Start, Con_Time) values (80001, 'UOV', '2000-01-01', 8)");
                // The hour forms work for Program.Emp_Nr, so switching it makes week 41 of UOV the
                // one that opens.
                Program.Emp_Nr = "UOV";
                Week(41, "UOV");
                Uurregel("UOV", WeekStart(41), 6);
                Uurregel("UOV", WeekStart(41).AddDays(2), 4);

                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 41);
                // Started before the click so the compensation dialog is caught as soon as it is
                // visible.
                Task<FrmBelvoBexEmployeeCompensationMaint> dialoog = Dialoog<FrmBelvoBexEmployeeCompensationMaint>();
                Klik(select, "knWeekCompleet");
                FrmBelvoBexEmployeeCompensationMaint compensatie = await dialoog;
                // The difference is 10 entered hours minus 8 contract hours.
                Assert.Equal(2.ToString("n2"), compensatie.Controls["tbUrenVerschil"].Text);
                // More than the overtime is refused; the dialog stays open.
                compensatie.Controls["tbUrenCompensatie"].Text = 3.ToString();
                Task<string> melding = Ui.Beantwoord("Alleen de meeruren", DialogResult.OK);
                Klik(compensatie, "knScriptaBewaar");
                await melding;
                // 1.5 is within the 2 extra hours, so this save goes through and the week is
                // marked complete.
                compensatie.Controls["tbUrenCompensatie"].Text = 1.5.ToString();
                Klik(compensatie, "knScriptaBewaar");
                await Ui.Wacht(() => Sessie.Query("select * from MA01Uurweken where UurweekEmployee = 'UOV' and UurweekWeek = 41 and UurweekCompleet = 1").Rows.Count == 1);

                DataRow r = Sessie.Query("select * from MA01EmployeeCompensation where CompensationEmployee = 'UOV'").Rows.Cast<DataRow>().Single();
                // The description combines the week and the year, e.g. "Meeruren week 41, "
                // followed by Program.Jaar.
                Assert.Equal(new object[] { Program.Jaar, 41, 1.5, "Meeruren week 41, " + Program.Jaar }, new[] { r["CompensationYear"], r["CompensationWeek"], r["CompensationAantal"], r["CompensationOmschrijving"] });
                // The week total counts both lines inserted directly: 6 + 4 = 10.
                Assert.Equal(10.0, Sessie.Query("select UurweekUrenIngevoerd from MA01Uurweken where UurweekEmployee = 'UOV' and UurweekWeek = 41").Rows[0][0]);
            });
        }

        [Fact]
        public void Uurregel_buiten_de_week_zonder_project_of_zonder_uren_wordt_niet_bewaard()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Stamgegevens();
                Week(42, "ADM");
                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 42);
                Klik(select, "knScriptaNieuw");
                FrmBelvoBexUrenInvoerMaint maint = await OpenUurregel(container);
                maint.Controls["tbUurOmschrijving"].Text = "Geweigerd";
                // Week 42 starts on WeekStart(42), so AddDays(7) is the first day after it.
                // AddDays(6), set next, is its last day.
                maint.Controls["tbUurDatum"].Text = WeekStart(42).AddDays(7).ToShortDateString();
                await Weigert(maint, "valt niet in de week");
                maint.Controls["tbUurDatum"].Text = WeekStart(42).AddDays(6).ToShortDateString();
                await Weigert(maint, "Kies een project");
                ((MultiColumnComboBox)maint.Controls["mcbProjects"]).SelectedValue = "P8002";
                ((MultiColumnComboBox)maint.Controls["mcbUursoorten"]).SelectedValue = 8001;
                // First a text that is not a number and then zero; both must be refused with the
                // same message.
                maint.Controls["tbUurAantal"].Text = "acht";
                await Weigert(maint, "geldig aantal uren");
                maint.Controls["tbUurAantal"].Text = "0";
                await Weigert(maint, "geldig aantal uren");
                // After every refusal the form stays open and nothing is written.
                Assert.False(maint.IsDisposed);
                Assert.Equal(0, Sessie.Query("select * from MA01Uren where UurOmschrijving = 'Geweigerd'").Rows.Count);
            });
        }

        /// <summary>
        /// The refusal only has to contain the given text. The dialog is answered with OK and the
        /// form stays as it was.
        /// </summary>
        static async Task Weigert(Form maint, string tekst)
        {
            Task<string> melding = Ui.Beantwoord(tekst, DialogResult.OK);
            Klik(maint, "knScriptaBewaar");
            await melding;
        }

        [Fact]
        public void Compleet_gemelde_week_is_dicht_tot_heropenen_en_verwijderen_vraagt_bevestiging()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Stamgegevens();
                Week(43, "ADM");
                Uurregel("ADM", WeekStart(43).AddDays(1), 8, "Verwijderen");
                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 43);

                // No contract hours: completing asks nothing.
                Klik(select, "knWeekCompleet");
                // The checkbox follows the week's completion state, shown once the click has been
                // handled.
                await Ui.Wacht(() => ((CheckBox)select.Controls["cbUurweekCompleet"]).Checked);
                Assert.Equal(true, Sessie.Query("select UurweekCompleet from MA01Uurweken where UurweekEmployee = 'ADM' and UurweekWeek = 43").Rows[0][0]);
                // In a completed week both delete and new lines are refused with a message naming
                // that state.
                Task<string> melding = Ui.Beantwoord("compleet gemeld", DialogResult.OK);
                KlikCel(Grid(select), "knVerwijder", 0);
                await melding;
                melding = Ui.Beantwoord("compleet gemeld", DialogResult.OK);
                Klik(select, "knScriptaNieuw");
                await melding;

                // The same button reopens a completed week, which unchecks the box.
                Klik(select, "knWeekCompleet");
                await Ui.Wacht(() => !((CheckBox)select.Controls["cbUurweekCompleet"]).Checked);
                // Answering No to the confirmation keeps the line, as the count below checks.
                melding = Ui.Beantwoord("verwijderen?", DialogResult.No);
                KlikCel(Grid(select), "knVerwijder", 0);
                await melding;
                Assert.Equal(1, Sessie.Query("select * from MA01Uren where UurOmschrijving = 'Verwijderen'").Rows.Count);
                melding = Ui.Beantwoord("verwijderen?", DialogResult.Yes);
                KlikCel(Grid(select), "knVerwijder", 0);
                await melding;
                await Ui.Wacht(() => Grid(select).Rows.Count == 0);
                Assert.Equal(0, Sessie.Query("select * from MA01Uren where UurOmschrijving = 'Verwijderen'").Rows.Count);
                // Deleting the only line brings the week total back to 0.
                Assert.Equal(0.0, Sessie.Query("select UurweekUrenIngevoerd from MA01Uurweken where UurweekEmployee = 'ADM' and UurweekWeek = 43").Rows[0][0]);
            });
        }

        [Fact]
        public void Uurtarief_gaat_van_project_via_uursoort_naar_medewerker()
        {
            Ui.Run(async () =>
            {
                await Sessie.Start();
                Stamgegevens();
                // Five rates for TAR: general 80; type 8001 at 90; project P8002 at 120; general
                // 200 ending 2000-12-31; type 8003 tied to project P8003 at 150.
                Sessie.Uitvoeren("insert into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, ProductGroepNummer, AdviesSoortNummer, UursoortProject, UursoortTarief, UursoortTariefStartDatum, UursoortTariefEindDatum) values " +
                    "(80011, 'TAR', 0, 0, 0, '', 80, '2000-01-01', null), (80012, 'TAR', 8001, 0, 0, '', 90, '2000-01-01', null), " +
                    "(80013, 'TAR', 0, 0, 0, 'P8002', 120, '2000-01-01', null), (80014, 'TAR', 0, 0, 0, '', 200, '2000-01-01', '2000-12-31'), (80015, 'TAR', 8003, 0, 0, 'P8003', 150, '2000-01-01', null)");
                clMisaUurtarief.pubdtUurTarieven = new DataTable();
                DateTime datum = new DateTime(2001, 3, 5);
                // Project P8002 has its own rate, and 120 wins over type 8001's 90.
                Assert.Equal(120, await clMisaUurtarief.VindTariefUur("TAR", datum, 8001, "P8002"));
                Assert.Equal(90, await clMisaUurtarief.VindTariefUur("TAR", datum, 8001, "P8001"));
                // Type 8003's rate is tied to P8003, so with P8001 the general 80 applies.
                Assert.Equal(80, await clMisaUurtarief.VindTariefUur("TAR", datum, 8003, "P8001"));
                Assert.Equal(80, await clMisaUurtarief.VindTariefUur("TAR", datum, 8002, "P8001"));
                // On 2000-06-01 the rate ending 2000-12-31 is still valid and 200 is expected over
                // the open-ended 80.
                Assert.Equal(200, await clMisaUurtarief.VindTariefUur("TAR", new DateTime(2000, 6, 1), 8002, "P8001"));
                // 1999 precedes every start date, so no rate is found and the result is 0.
                Assert.Equal(0, await clMisaUurtarief.VindTariefUur("TAR", new DateTime(1999, 6, 1), 8002, "P8001"));
            });
        }

        [Fact]
        public void Uurweken_genereren_schrijft_weken_en_definities_een_keer()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('GEN', 'Nieuw', 1), ('OUD', 'Uit dienst', 0)");
                FrmBelvoBexUurwekenGenereren frm = await OpenGenereren();
                DateTime maandag = new DateTime(2099, 1, 5);
                Assert.Equal(DayOfWeek.Monday, maandag.DayOfWeek);
                frm.Controls["tbJaar"].Text = "2099";
                frm.Controls["tbWeek"].Text = "1";
                frm.Controls["tbWeekTM"].Text = "2";
                frm.Controls["tbStartDatum"].Text = maandag.ToShortDateString();
                Task<string> gereed = Ui.Beantwoord("gereed", DialogResult.OK);
                Klik(frm, "knGenereerWeek");
                Assert.Contains("Genereren week 1 tot 2 van 2099 gereed", await gereed);

                // Counted after the inserts, so GEN is included and OUD, being inactive, is not.
                long actief = (long)Sessie.Query("select count(*) from MA01Employee where Actief = 1").Rows[0][0];
                // Weeks 1 and 2 give two hour weeks per active employee.
                Assert.Equal(2 * actief, (long)Sessie.Query("select count(*) from MA01Uurweken where UurweekJaar = 2099").Rows[0][0]);
                Assert.Equal(0, Sessie.Query("select * from MA01Uurweken where UurweekJaar = 2099 and UurweekEmployee = 'OUD'").Rows.Count);
                DataTable def = Sessie.Query("select UurweekDefinitieWeek, UurweekDefinitieStartDatum from MA01UurwekenDefinitie where UurweekDefinitieJaar = 2099 order by UurweekDefinitieWeek");
                // Each definition gets its own start: the Monday for week 1 and seven days later
                // for week 2.
                Assert.Equal(new object[] { maandag, maandag.AddDays(7) }, def.Rows.Cast<DataRow>().Select(r => r[1]).ToArray());

                // Again for week 1 with a new employee: only the new employee's week is added, no second definition.
                Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('GEN2', 'Later', 1)");
                // With the end week empty only tbWeek, week 1, is generated.
                frm.Controls["tbWeekTM"].Text = "";
                gereed = Ui.Beantwoord("gereed", DialogResult.OK);
                Klik(frm, "knGenereerWeek");
                await gereed;
                // Only GEN2 gets a new row for week 1; existing employees keep their single row.
                Assert.Equal(actief + 1, (long)Sessie.Query("select count(*) from MA01Uurweken where UurweekJaar = 2099 and UurweekWeek = 1").Rows[0][0]);
                // The definitions stay at two, so week 1's is not written again.
                Assert.Equal(2L, Sessie.Query("select count(*) from MA01UurwekenDefinitie where UurweekDefinitieJaar = 2099").Rows[0][0]);
            });
        }

        [Fact]
        public void Hergenereer_in_de_lijst_bouwt_de_lijst_opnieuw_op_die_blijft_tekenen()
        {
            Ui.Run(async () =>
            {
                await Sessie.Start();
                // One definition and one hour week for ADM in week 3 of 2099, the grid's single
                // row.
                Sessie.Uitvoeren("insert into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (9101, 2099, 3, '2099-01-19')");
                Sessie.Uitvoeren("insert into MA01Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, UurweekWeek) values (9101, 'ADM', 2099, 3)");
                FrmBelvoBexUurwekenGenereren frm = await OpenGenereren();
                DataGridView dgv = Grid(frm);
                await Ui.Wacht(() => dgv.Rows.Count == 1 && dgv.Columns.Contains("knHergenereer"));
                Exception fout = null;
                // Errors thrown in the message loop, such as during painting, reach
                // Application.ThreadException instead of the test, so the first one is kept for
                // the assertion.
                System.Threading.ThreadExceptionEventHandler opvang = (s, e) => fout = fout ?? e.Exception;
                Application.ThreadException += opvang;
                try
                {
                    // The old column object is kept so that a rebuilt grid can be told apart from
                    // the same one.
                    DataGridViewColumn oud = dgv.Columns["knHergenereer"];
                    Task<string> gereed = Ui.Beantwoord("gereed", DialogResult.OK);
                    // The click goes through the grid's mouse handling, the way a user triggers
                    // it.
                    Ui.Muisklik(dgv, "knHergenereer", 0);
                    Assert.Contains("Genereren week 3 tot 3 van 2099 gereed", await gereed);
                    // A rebuilt list has a new knHergenereer column and still one row.
                    await Ui.Wacht(() => dgv.Columns.Contains("knHergenereer") && dgv.Columns["knHergenereer"] != oud && dgv.Rows.Count == 1);
                    // Refresh and the short delay make the rebuilt grid paint while the handler is
                    // still attached.
                    dgv.Refresh();
                    await Task.Delay(200);
                }
                finally
                {
                    // The handler is removed in every case so it cannot catch errors from later
                    // tests on the shared UI thread.
                    Application.ThreadException -= opvang;
                }
                Assert.Null(fout);
                Assert.True(frm.Visible);
                // Regenerating week 3 must leave a single definition for 2099.
                Assert.Equal(1L, Sessie.Query("select count(*) from MA01UurwekenDefinitie where UurweekDefinitieJaar = 2099").Rows[0][0]);
            });
        }

        static async Task<FrmBelvoBexUurwekenGenereren> OpenGenereren()
        {
            FrmBelvoBexUurwekenGenereren frm = new FrmBelvoBexUurwekenGenereren();
            clMisaUtil.FormulierOpTabblad(frm, "Uurweken");
            // mcbEmployee is present only once the form has built its controls.
            await Ui.Wacht(() => frm.Controls["mcbEmployee"] != null);
            return frm;
        }

        [Fact]
        public void Uurweken_genereren_weigert_jaar_na_2100_zonder_licentie_en_een_verkeerde_invoer()
        {
            Ui.Run(async () =>
            {
                await Sessie.Start();
                FrmBelvoBexUurwekenGenereren frm = await OpenGenereren();
                frm.Controls["tbWeek"].Text = "1";
                frm.Controls["tbStartDatum"].Text = new DateTime(2101, 1, 3).ToShortDateString();
                frm.Controls["tbJaar"].Text = "2101";
                // 2101 is refused as beyond the licence.
                await Weigert(frm, "knGenereerWeek", "geen licentie voor het jaar 2101");
                frm.Controls["tbJaar"].Text = "1999";
                // 1999 is refused with the four-digit-year message.
                await Weigert(frm, "knGenereerWeek", "Geef het jaar in 4 cijfers");
                frm.Controls["tbJaar"].Text = "2100";
                // 5 January 2100 must be refused as not a Monday.
                frm.Controls["tbStartDatum"].Text = new DateTime(2100, 1, 5).ToShortDateString();
                await Weigert(frm, "knGenereerWeek", "Geef een maandag als startdag");
                frm.Controls["tbStartDatum"].Text = "";
                await Weigert(frm, "knGenereerWeek", "Vul de startdatum");
                // None of the refused attempts may write definitions or hour weeks.
                Assert.Equal(0, Sessie.Query("select * from MA01UurwekenDefinitie where UurweekDefinitieJaar >= 2100").Rows.Count);
                Assert.Equal(0, Sessie.Query("select * from MA01Uurweken where UurweekJaar >= 2100").Rows.Count);
            });
        }

        /// <summary>
        /// Like the two-argument Weigert, but for any button name.
        /// </summary>
        static async Task Weigert(Form frm, string knop, string tekst)
        {
            Task<string> melding = Ui.Beantwoord(tekst, DialogResult.OK);
            Klik(frm, knop);
            await melding;
        }

        [Fact]
        public void Verlofoverzicht_toont_saldo_en_bladert_alleen_naar_bestaande_jaren()
        {
            Ui.Run(async () =>
            {
                FrmBelvoBexContainer container = await Sessie.Start();
                Stamgegevens();
                // Leave data is created for the last leave year recorded in the first vestiging
                // row and the year before it.
                int jaar = Convert.ToInt32(Program.dtVestiging.Rows[0]["LaatstAangemaaktVerlofJaar"]);
                // For that year: 100 start plus 50 accrued. For the year before: 10 start plus 20
                // accrued.
                Sessie.Uitvoeren("insert into MA01EmployeeLeave (EmployeeLeaveID, EmployeeLeaveEmployee, EmployeeLeaveYear, EmployeeLeaveHoursStart, EmployeeLeaveHoursAccrued) values (80001, 'ADM', @p0, 100, 50), (80002, 'ADM', @p1, 10, 20)", jaar, jaar - 1);
                // Leave lines of type 8002 total 8 + 16 = 24 this year and 4 last year; the 5
                // hours of type 8001 are work. The balances become 100 + 50 − 24 = 126 and 10 + 20
                // − 4 = 26.
                Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurMedewerker, UurSoort, UurAantal, UurOmschrijving) values (@p0, 'ADM', 8002, 8, 'Vrij'), (@p1, 'ADM', 8002, 16, 'Vakantie'), (@p1, 'ADM', 8001, 5, 'Werk'), (@p2, 'ADM', 8002, 4, 'Vorig jaar')",
                    new DateTime(jaar, 3, 1), new DateTime(jaar, 7, 1), new DateTime(jaar - 1, 5, 1));

                FrmBelvoBexEmployeeLeaveLedger frm = new FrmBelvoBexEmployeeLeaveLedger();
                clMisaUtil.FormulierOpTabblad(frm, "Verlof");
                await Ui.Wacht(() => frm.Controls["tbHuidigSaldo"].Text != "");
                Assert.Equal(new[] { 100.ToString("n2"), 50.ToString("n2"), (-24).ToString("n2"), 126.ToString("n2") },
                    new[] { "tbBeginSaldo", "tbOpbouw", "tbOpgenomen", "tbHuidigSaldo" }.Select(n => frm.Controls[n].Text).ToArray());
                Assert.Equal(2, Grid(frm, "dgvOpgenomen").Rows.Count);

                // The refusal is a plain MessageBox; under Mono its text is drawn, not a control, so the only open dialog is answered.
                await Weigert(frm, "knForward", "");
                // Forward was refused, so the year stays the latest one.
                Assert.Equal(jaar.ToString(), frm.Controls["tbVerlofJaar"].Text);
                Klik(frm, "knBack");
                await Ui.Wacht(() => frm.Controls["tbVerlofJaar"].Text == (jaar - 1).ToString() && frm.Controls["tbHuidigSaldo"].Text == 26.ToString("n2"));
                Assert.Equal("Vorig jaar", Grid(frm, "dgvOpgenomen").Rows[0].Cells["UurOmschrijving"].Value);
            });
        }

        [Fact]
        public void Dashboard_toont_per_actieve_medewerker_de_laatste_complete_week()
        {
            Ui.Run(async () =>
            {
                await Sessie.Start();
                Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('DSH', 'Dashboard', 1), ('DSX', 'Weg', 0)");
                // DSH has complete weeks 10 and 11 and an open week 12 this year, plus complete
                // week 30 last year. DSX is inactive.
                Sessie.Uitvoeren("insert into MA01Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, UurweekWeek, UurweekCompleet, UurweekUrenIngevoerd) values " +
                    "(89001, 'DSH', @p0, 10, 1, 40), (89002, 'DSH', @p0, 11, 1, 38.5), (89003, 'DSH', @p0, 12, 0, 12), (89004, 'DSX', @p0, 11, 1, 40), (89005, 'DSH', @p1, 30, 1, 20)",
                    Program.Jaar, Program.Jaar - 1);
                FrmBelvoBexOpstartSamenvatting frm = new FrmBelvoBexOpstartSamenvatting();
                clMisaUtil.FormulierOpTabblad(frm, "Dashboard");
                DataGridView dgv = Grid(frm, "dgvUurweekCompleet");
                await Ui.Wacht(() => dgv.Columns.Contains("WeekNummer"));
                DataRow[] rijen = ((DataTable)dgv.DataSource).Select("Medewerker = 'DSH'");
                // The last complete week, 11 with 38.5 hours, is shown; the later open week 12 is
                // not.
                Assert.Equal(new object[] { 11, 38.5 }, new[] { rijen.Single()["WeekNummer"], rijen[0]["Uren"] });
                Assert.Empty(((DataTable)dgv.DataSource).Select("Medewerker = 'DSX'"));

                // Another year shows that year's last complete week.
                frm.Controls["tbJaar"].Text = (Program.Jaar - 1).ToString();
                // OnLeave is raised through reflection so the year box reacts as when focus leaves
                // it.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm.Controls["tbJaar"], new object[] { EventArgs.Empty });
                await Ui.Wacht(() => ((DataTable)dgv.DataSource).Select("Medewerker = 'DSH' and WeekNummer = 30").Length == 1);
            });
        }

        /// <summary>Waits for a modal form of type T (started before the action that opens it).</summary>
        static async Task<T> Dialoog<T>() where T : Form
        {
            // Only a visible form counts, so one that is created but not yet shown is not
            // returned.
            T f = null;
            // The form is captured inside the condition and returned once the wait ends.
            await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible)) != null);
            return f;
        }
    }
}
