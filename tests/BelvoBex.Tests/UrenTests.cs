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

        static void Week(int week, string medewerker, bool compleet = false, double uren = 0)
        {
            Sessie.Uitvoeren("insert ignore into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (@p0, @p1, @p2, @p3)",
                80000 + week, Program.Jaar, week, WeekStart(week));
            Sessie.Uitvoeren("insert into MA01Uurweken (UurweekNummer, UurweekEmployee, UurweekJaar, UurweekWeek, UurweekCompleet, UurweekUrenIngevoerd) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                80000 + week * 10 + Convert.ToInt32(Sessie.Query("select count(*) from MA01Uurweken where UurweekWeek = @p0", week).Rows[0][0]), medewerker, Program.Jaar, week, compleet, uren);
        }

        static void Uurregel(string medewerker, DateTime datum, double aantal, string omschrijving = "")
        {
            Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurSoortCode, UurAantal, UurOmschrijving) values (@p0, @p1, @p2, 'P8001', @p3, 8001, 'ADV', @p4, @p5)",
                datum, datum.Year, datum.Month, medewerker, aantal, omschrijving);
        }

        static void Stamgegevens()
        {
            Sessie.Uitvoeren("insert ignore into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortActief, UursoortWerkuur) values (8001, 'ADV', 'Advies', 1, 1)");
            Sessie.Uitvoeren("insert ignore into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortActief, UursoortVerlofuur) values (8002, 'VERL', 'Verlof', 1, 1)");
            if (Sessie.Query("select * from MA01Projects where Proj_Code = 'P8001'").Rows.Count == 0)
            {
                Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, ProductGroepNummer, ProjectNonActief) values ('P8001', 'MISA_2016', 'Uren project', 1, 0), ('P8002', 'MISA_2016', 'Ander project', 1, 0)");
            }
            clMisaMCB.VerversStamtabellenMCB();
        }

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
            await Ui.Wacht(() => select.Controls["mcbUurWeken"] is MultiColumnComboBox mcb && mcb.Items.Count > 0);
            ((MultiColumnComboBox)select.Controls["mcbUurWeken"]).SelectedValue = week;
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
            Button kn = (Button)f.Controls.Find(knop, true)[0];
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); kn.PerformClick(); };
            timer.Start();
        }

        static void KlikCel(DataGridView dgv, string kolom, int regel)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });
        }

        static async Task<FrmBelvoBexUrenInvoerMaint> OpenUurregel(FrmBelvoBexContainer container)
        {
            FrmBelvoBexUrenInvoerMaint maint = null;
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
                Sessie.Uitvoeren("insert into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, ProductGroepNummer, AdviesSoortNummer, UursoortProject, UursoortTarief, UursoortTariefStartDatum) values (80001, 'ADM', 0, 0, 0, '', 95, '2000-01-01')");
                clMisaUurtarief.pubdtUurTarieven = new DataTable();

                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 40);
                Klik(select, "knScriptaNieuw");
                FrmBelvoBexUrenInvoerMaint maint = await OpenUurregel(container);
                maint.Controls["tbUurDatum"].Text = WeekStart(40).AddDays(1).ToShortDateString();
                ((MultiColumnComboBox)maint.Controls["mcbProjects"]).SelectedValue = "P8001";
                ((MultiColumnComboBox)maint.Controls["mcbUursoorten"]).SelectedValue = 8001;
                maint.Controls["tbUurAantal"].Text = "7,5";
                maint.Controls["tbUurKilometer"].Text = "12";
                maint.Controls["tbUurOmschrijving"].Text = "Overleg";
                Klik(maint, "knScriptaBewaar");
                await Ui.Wacht(() => maint.IsDisposed && Grid(select).Rows.Count == 1);

                DataRow r = Sessie.Query("select * from MA01Uren where UurMedewerker = 'ADM' and UurOmschrijving = 'Overleg'").Rows[0];
                Assert.Equal(7.5, r["UurAantal"]);
                Assert.Equal(95m, r["UurTarief"]);
                Assert.Equal(12.0, r["UurKilometer"]);
                Assert.Equal("ADV", r["UurSoortCode"]);
                Assert.Equal(new object[] { Program.Jaar, 1, "P8001", "admin" }, new[] { r["UurJaar"], r["UurPeriode"], r["UurProject"], r["UurGebruiker"] });
                Assert.NotEqual(DBNull.Value, r["UurDatumInvoer"]);
                Assert.Equal(7.5, Sessie.Query("select UurweekUrenIngevoerd from MA01Uurweken where UurweekEmployee = 'ADM' and UurweekWeek = 40").Rows[0][0]);

                // Reopened, the week shows the line; Bewerk loads it and saves the change.
                select.Close();
                select = await OpenUren(container, 40);
                Assert.Equal("P8001", Grid(select).Rows[0].Cells["UurProject"].Value);
                KlikCel(Grid(select), "knBewerk", 0);
                maint = await OpenUurregel(container);
                await Ui.Wacht(() => maint.Controls["tbUurAantal"].Text != "");
                Assert.Equal("P8001", ((MultiColumnComboBox)maint.Controls["mcbProjects"]).SelectedValue);
                maint.Controls["tbUurAantal"].Text = "8";
                Klik(maint, "knScriptaBewaar");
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
                Sessie.Uitvoeren("insert into MA01EmployeeTime (EmployeeTimeNumber, Emp_Nr, Date_Start, Con_Time) values (80001, 'UOV', '2000-01-01', 8)");
                Program.Emp_Nr = "UOV";
                Week(41, "UOV");
                Uurregel("UOV", WeekStart(41), 6);
                Uurregel("UOV", WeekStart(41).AddDays(2), 4);

                FrmBelvoBexUrenInvoerSelect select = await OpenUren(container, 41);
                Task<FrmBelvoBexEmployeeCompensationMaint> dialoog = Dialoog<FrmBelvoBexEmployeeCompensationMaint>();
                Klik(select, "knWeekCompleet");
                FrmBelvoBexEmployeeCompensationMaint compensatie = await dialoog;
                Assert.Equal(2.ToString("n2"), compensatie.Controls["tbUrenVerschil"].Text);
                // More than the overtime is refused; the dialog stays open.
                compensatie.Controls["tbUrenCompensatie"].Text = 3.ToString();
                Task<string> melding = Ui.Beantwoord("Alleen de meeruren", DialogResult.OK);
                Klik(compensatie, "knScriptaBewaar");
                await melding;
                compensatie.Controls["tbUrenCompensatie"].Text = 1.5.ToString();
                Klik(compensatie, "knScriptaBewaar");
                await Ui.Wacht(() => Sessie.Query("select * from MA01Uurweken where UurweekEmployee = 'UOV' and UurweekWeek = 41 and UurweekCompleet = 1").Rows.Count == 1);

                DataRow r = Sessie.Query("select * from MA01EmployeeCompensation where CompensationEmployee = 'UOV'").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { Program.Jaar, 41, 1.5, "Meeruren week 41, " + Program.Jaar }, new[] { r["CompensationYear"], r["CompensationWeek"], r["CompensationAantal"], r["CompensationOmschrijving"] });
                Assert.Equal(10.0, Sessie.Query("select UurweekUrenIngevoerd from MA01Uurweken where UurweekEmployee = 'UOV' and UurweekWeek = 41").Rows[0][0]);
            });
        }

        /// <summary>Waits for a modal form of type T (started before the action that opens it).</summary>
        static async Task<T> Dialoog<T>() where T : Form
        {
            T f = null;
            await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible)) != null);
            return f;
        }
    }
}
