/*
 * Drives the invoicing screens end to end against the database. Each test seeds projects, hours,
 * summaries, concept invoices or purchase transactions with SQL, then calls Sessie.Start. It opens
 * a form on a tab or as a dialog and clicks buttons and grid cells the way a user does. A modal
 * dialog blocks the call that opens it, so the task or Timer that answers it (In, Invoer, Steeds,
 * Ui.Beantwoord) is started before that call and awaited afterwards. Results are read from the
 * database and the grids inside Ui.Wacht conditions instead of once, so work that finishes after
 * the click still counts.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.Factureren;
using Xunit;

namespace BelvoBex.Tests
{
    /// <summary>Step 12: invoicing. Hours of administration MISA_2016 (year 2016), product group 91 with article ADV, rate 80 for ADM.</summary>
    public class FacturerenTests
    {
        /// <summary>
        /// Seeds the rows a project needs: product group 91, hour type 91 linked to it, the rate
        /// for ADM, and the project itself under MISA_2016 with leader ADM. Replace into lets every
        /// test call it again with the same fixed keys. subNr defaults to D100; the test passing an
        /// empty string expects the message "geen debiteurnummer" when invoicing.
        /// </summary>
        static void Project(string code, int nummer, string subNr = "D100")
        {
            // Project runs before Sessie.Start in the tests that use it, so the connection is
            // opened here first.
            Sessie.Verbinding();
            Sessie.Uitvoeren("replace into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ArtikelNummer, ProductGroepActief, ProductGroepDeclarabel, ProductGroepToonDefaultFacturen, ProductGroepKleur) values (91, 'ADV', 'Advies', 'ADV', 1, 1, 1, 0)");
            Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortProductGroepNummer, UursoortActief, UursoortDeclarabel) values (91, 'ADV', 'Adviesuren', 91, 1, 1)");
            // Rate 80 for employee ADM on hour type 91, valid from 2010, so every 2016 hour in
            // these tests is priced at 80.
            Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum, UursoortTariefActief) values (91, 'ADM', 91, 80, '2010-01-01', 1)");
            // @p0 to @p3 are nummer, code, "Project " + code and subNr; the other values are fixed
            // for all test projects.
            Sessie.Uitvoeren("replace into MA01Projects (Proj_Nummer, Proj_Code, Adm_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief, NietInVerzamel, KMsNietFactureren) values (@p0, @p1, 'MISA_2016', @p2, @p3, 'ADM', 91, 1, 0, 0, 0)", nummer, code, "Project " + code, subNr);
            // New empty tables replace whatever static rate and hour type tables an earlier test
            // left in clMisaUurtarief, so the rows seeded above are not hidden by them.
            clMisaUurtarief.pubdtUurTarieven = new DataTable();
            clMisaUurtarief.pubdtUurSoorten = new DataTable();
            // Reloads the product groups after the replace above, so group 91 with article ADV is
            // in Program.pubDtProductGroep.
            Program.pubDtProductGroep = Sessie.Query("select * from MA01ProductGroep");
        }

        /// <summary>
        /// Inserts one hour of type 91 for ADM with text 'werk' and returns the highest UurNummer,
        /// which the tests use as the new row's number. Year and period come from the date in SQL,
        /// so "2016-11-10" gives UurJaar 2016 and UurPeriode 11. A null invoer stores DBNull as the
        /// entry moment.
        /// </summary>
        static int Uur(string project, string datum, double aantal, object invoer = null)
        {
            Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurAantal, UurOmschrijving, UurDatumInvoer) values (@p0, year(@p0), month(@p0), @p1, 'ADM', 91, @p2, 'werk', @p3)", datum, project, aantal, invoer ?? DBNull.Value);
            return Convert.ToInt32(Sessie.Query("select max(UurNummer) from MA01Uren").Rows[0][0]);
        }

        /// <summary>A general summary of last month for MISA_2016 logged at the given moment, the newest in the log.</summary>
        static void Samengevat(DateTime moment)
        {
            // The log number is the current maximum plus 1000, or 1000 on an empty table. The
            // period is last month's number, and the empty project selection makes it a general
            // summary. Callers pass Now plus two minutes to make it the newest entry, or Now minus
            // one hour so hours entered now come after it.
            Sessie.Uitvoeren("insert into MA01UrenSamenvattingen (UrenSamenvattingenNummer, UrenSamenvattingAdministratie, UrenSamenvattingPeriode, UrenProjectSelectie, UrenSamenvattingDatum) select ifnull(max(UrenSamenvattingenNummer), 0) + 1000, 'MISA_2016', @p0, '', @p1 from MA01UrenSamenvattingen", DateTime.Today.AddMonths(-1).Month, moment);
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query has no rows. The boxed
        /// type is whatever the query yields, which is why tests compare against 480d, 505m or 2L.
        /// </summary>
        static object Waarde(string sql, params object[] waarden) => Sessie.Query(sql, waarden).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

        /// <summary>
        /// Searches nested containers too. An unknown name leaves the array empty and [0] throws,
        /// so a renamed control fails the test right here.
        /// </summary>
        static Control C(Control f, string naam) => f.Controls.Find(naam, true)[0];

        static void Klik(Control f, string naam) => ((Button)C(f, naam)).PerformClick();

        /// <summary>Clicks a grid cell the way the user does (CellClick, CellContentClick).</summary>
        static void KlikCel(Control f, string grid, string kolom, int rij)
        {
            // kolom is a column name; its index is looked up so the event args match what a real
            // click would carry.
            DataGridView dgv = (DataGridView)C(f, grid);
            var e = new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij);
            // A grid raises these events only from mouse input, so the protected handlers are
            // invoked by reflection in the same order a click produces.
            foreach (string m in new[] { "OnCellClick", "OnCellContentClick" })
            {
                typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { e });
            }
        }

        /// <summary>
        /// Cells are compared as strings, so a numeric key is matched by its text, such as "91301".
        /// Returns the first matching row index, or -1 when none matches; the tests use -1 to
        /// assert that a row is absent.
        /// </summary>
        static int Rij(Control f, string grid, string kolom, string waarde) =>
            ((DataGridView)C(f, grid)).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Select(r => r.Index).DefaultIfEmpty(-1).First();

        /// <summary>Waits for the (modal) form T, then acts in it as the user does.</summary>
        static async Task In<T>(Action<T> actie, Func<T, bool> geladen = null) where T : Form
        {
            // Set inside the condition below, so the form that satisfied it is the one actie gets.
            T f = null;
            // Only a visible T counts, and when geladen is given it must also hold, letting a
            // caller wait until the form has loaded its data.
            await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (geladen == null || geladen(x)))) != null);
            actie(f);
        }

        /// <summary>Answers every dialog showing tekst with antwoord until the timer is disposed.</summary>
        static Timer Steeds(string tekst, DialogResult antwoord)
        {
            // This Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog runs its own message loop.
            var t = new Timer { Interval = 50 };
            // Setting DialogResult on a modal form closes it. The matching forms are copied with
            // ToList before any is changed.
            t.Tick += (a, b) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Text.Contains(tekst)).ToList()) { f.DialogResult = antwoord; } };
            t.Start();
            return t;
        }

        /// <summary>Answers the next input box whose question contains vraag with tekst.</summary>
        internal static async Task Invoer(string vraag, string tekst)
        {
            // Controls[...] looks only at the input box's direct children, unlike C, which
            // searches nested controls.
            Form f = null;
            // Each call waits for its own question text, so several Invoer tasks started together
            // answer their boxes in whatever order they appear.
            await Ui.Wacht(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FrmScriptaInputBox" && x.Controls["lblVraag"].Text.Contains(vraag))) != null);
            f.Controls["tbInvoer"].Text = tekst;
            f.DialogResult = DialogResult.OK;
        }

        static async Task<T> OpTabblad<T>(T form, string naam) where T : ScriptaUtil.ScriptaForm
        {
            // Returns the same instance once it is visible, so the caller keeps the concrete form
            // type for later lookups.
            clMisaUtil.FormulierOpTabblad(form, naam);
            await Ui.Wacht(() => form.Visible);
            return form;
        }

        [Fact]
        public void Keten_uren_samenvatten_conceptfactuur_regel_toevoegen_klaarzetten()
        {
            Ui.Run(async () =>
            {
                Project("P12K", 91201);
                // Two hours of 4 and 2 in November 2016 at rate 80 give 6 × 80 = 480 to invoice.
                Uur("P12K", "2016-11-10", 4);
                Uur("P12K", "2016-11-20", 2);
                await Sessie.Start();
                var samenvatten = await OpTabblad(new FrmBelvoBexUrenSamenvatten(), "Samenvatten");
                // The administration combo is filled after the form opens; the test waits until it
                // has a selection before typing the period.
                await Ui.Wacht(() => samenvatten.Controls["mcbAdministraties"] is ComboBox cb && cb.SelectedIndex > -1);
                C(samenvatten, "tbPeriode").Text = "11";
                Klik(samenvatten, "knSamenvatten");
                // The summary job has run once the summed rows for P12K reach 4 × 80 + 2 × 80 =
                // 480.
                await Ui.Wacht(() => Equals(Waarde("select sum(UurAantal * UurTarief) from MA01UurSamenvatting where UurProject = 'P12K' and UurJaar = 2016 and UurPeriode = 11"), 480d));
                await Ui.Wacht(() => Rij(samenvatten, "dgvSelect", "UrenSamenvattingPeriode", "11") > -1);
                // Logged two minutes ahead so it is the newest summary; the final test shows that
                // hours entered after the newest summary make the Concepten screen ask a question
                // first.
                Samengevat(DateTime.Now.AddMinutes(2));

                var select = await OpTabblad(new FrmBelvoBexConceptFacturenSelect(), "Concepten");
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P12K") > -1);
                // Bewerk on the P12K row opens the concept invoice form, found below among the
                // open forms.
                KlikCel(select, "dgvSelect", "knBewerk", Rij(select, "dgvSelect", "UurProject", "P12K"));
                FrmBelvoBexConceptFacturenMaint concept = null;
                await Ui.Wacht(() => (concept = Application.OpenForms.OfType<FrmBelvoBexConceptFacturenMaint>().FirstOrDefault()) != null && ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1);
                // The two hours arrive as a single line of 480.
                Assert.Equal(480d, Convert.ToDouble(((DataGridView)C(concept, "dgvConceptFactuur")).Rows[0].Cells["Bedrag"].Value));

                // Started before knNieuw because the add-row dialog blocks the click until the
                // action saves it.
                Task regel = In<FrmBelvoBexConceptFactuurAddRow>(f => { C(f, "tbOmschrijving").Text = "Reiskosten"; C(f, "tbAantal").Text = "1"; C(f, "tbPrijs").Text = "25"; Klik(f, "knScriptaBewaar"); });
                Klik(concept, "knNieuw");
                await regel;
                // The added line is expected as row 0 of the grid.
                Assert.Equal("Reiskosten", ((DataGridView)C(concept, "dgvConceptFactuur")).Rows[0].Cells["Omschrijving"].Value);
                Klik(concept, "knZetKlaar");
                // Head amount 480 + 1 × 25 = 505, read back as a decimal.
                await Ui.Wacht(() => Equals(Waarde("select ConceptFactuurBedrag from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12K'"), 505m));
                await Ui.Wacht(() => Equals(Waarde("select count(*) from MA01ConceptFactuurRegels r join MA01ConceptFactuur c using (ConceptFactuurVolgnummer) where c.ConceptFactuurProj_Code = 'P12K'"), 2L));
                Assert.Equal("MISA_2016", Waarde("select ConceptFactuurAdministratie from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12K'"));
                await Ui.Wacht(() => Equals(Waarde("select count(*) from MA01Uren where UurProject = 'P12K' and UurGefactureerd = 0"), 0L));
                // UurAantal minus UurAantalGefactureerd summing to 0 means no summarised hour is
                // left open.
                await Ui.Wacht(() => Equals(Waarde("select sum(UurAantal - UurAantalGefactureerd) from MA01UurSamenvatting where UurProject = 'P12K'"), 0d));
                // A concept that has been prepared drops out of the Concepten list.
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P12K") == -1);
            }, 120);
        }

        [Fact]
        public void Uurregel_wijzigen_vat_het_project_opnieuw_samen()
        {
            Ui.Run(async () =>
            {
                Project("P12U", 91202);
                // The returned number identifies the row that the edit form changes below.
                int uur = Uur("P12U", "2016-11-05", 5);
                await Sessie.Start();
                // A summary of one project in a period without a general summary asks first; the user goes on.
                Timer ja = Steeds("Samenvatten periode", DialogResult.Yes);
                // Summarises only project P12U for November 2016 in MISA_2016.
                await clMisaUtil.SamenvattenUren("MISA_2016", 2016, 11, "P12U", true, false);
                Assert.Equal(5d, Waarde("select sum(UurAantal) from MA01UurSamenvatting where UurProject = 'P12U'"));
                // pubUurNummer selects the hour to edit. pubDatumLaatsteAlgemeneSamenvatting is
                // set to now.
                var frm = new FrmBelvoBexConceptFacturenUrenMaint { pubAdm_Code = "MISA_2016", pubJaar = 2016, pubUurNummer = uur, pubDatumLaatsteAlgemeneSamenvatting = DateTime.Now };
                Task wijzig = In<FrmBelvoBexConceptFacturenUrenMaint>(f => { C(f, "tbUurAantal").Text = "7"; C(f, "tbUurOmschrijving").Text = "overleg"; Klik(f, "knScriptaBewaar"); });
                // ShowDialog returns only after the action started just above has saved and closed
                // the form.
                frm.ShowDialog();
                await wijzig;
                // Rate 80 is ADM's rate for type 91, and FixeerTarief stays false.
                Assert.Equal(new object[] { 7d, 80m, "overleg", false }, Sessie.Query("select UurAantal, UurTarief, UurOmschrijving, FixeerTarief from MA01Uren where UurNummer = @p0", uur).Rows[0].ItemArray);
                // The project is summarised again after the edit: 7 × 80 = 560 instead of the
                // earlier 5 × 80 = 400.
                Assert.Equal(560d, Waarde("select sum(UurAantal * UurTarief) from MA01UurSamenvatting where UurProject = 'P12U' and UurPeriode = 11"));
                ja.Dispose();
            });
        }

        [Fact]
        public void Factuuraantekening_nieuw_vanuit_conceptfactuur_en_bewerken_vanuit_de_lijst()
        {
            Ui.Run(async () =>
            {
                await Sessie.Start();
                // pubKeyValueInt -1 opens the form for a new note for P12N in period 11.
                var nieuw = new frmBelvoBexFactuurAantekeningMaint { pubPeriode = 11, pubProjectCode = "P12N", pubProjectLeider = "ADM", pubKeyValueInt = -1 };
                Task invullen = In<frmBelvoBexFactuurAantekeningMaint>(f => { C(f, "tbFactuurAantekeningAantekening").Text = "Uren eerst met klant bespreken"; Klik(f, "knScriptaBewaar"); });
                nieuw.ShowDialog();
                await invullen;
                DataTable dt = Sessie.Query("select FactuurAantekeningID, FactuurAantekeningProjectLeider, FactuurAantekeningPeriode, FactuurAantekeningActief, FactuurAantekeningLogGebruiker from MA01FactuurAantekeningHistorie where FactuurAantekeningProjectNummer = 'P12N'");
                Assert.Single(dt.Rows);
                // Skips the generated ID; checks leader ADM, period 11, active, logged by user
                // admin.
                Assert.Equal(new object[] { "ADM", 11, true, "admin" }, dt.Rows[0].ItemArray.Skip(1).ToArray());

                var lijst = await OpTabblad(new FrmBelvoBexFactuurAantekeningen(), "Fact. Aant");
                string id = dt.Rows[0][0].ToString();
                await Ui.Wacht(() => Rij(lijst, "dgvSelect", "FactuurAantekeningID", id) > -1);
                ((CheckBox)C(lijst, "cbGezien")).Checked = true;
                // The condition waits until the form shows project P12N, so the action does not
                // fill an empty form.
                Task bewerk = In<frmBelvoBexFactuurAantekeningMaint>(f => { C(f, "tbFactuurAantekeningAantekening").Text = "Besproken"; ((CheckBox)C(f, "cbFactuurAantekeningGezien")).Checked = true; Klik(f, "knScriptaBewaar"); }, f => C(f, "tbFactuurAantekeningProjectNummer").Text == "P12N");
                KlikCel(lijst, "dgvSelect", "knBewerk", Rij(lijst, "dgvSelect", "FactuurAantekeningID", id));
                await bewerk;
                // The count of 1 shows that editing updates the existing history row instead of
                // adding one.
                Assert.Equal(new object[] { "Besproken", true, 1L }, Sessie.Query("select FactuurAantekeningAantekening, FactuurAantekeningGezien, (select count(*) from MA01FactuurAantekeningHistorie where FactuurAantekeningProjectNummer = 'P12N') from MA01FactuurAantekeningHistorie where FactuurAantekeningID = @p0", id).Rows[0].ItemArray);
                await Ui.Wacht(() => Convert.ToString(((DataGridView)C(lijst, "dgvSelect")).Rows[Rij(lijst, "dgvSelect", "FactuurAantekeningID", id)].Cells["FactuurAantekeningAantekening"].Value) == "Besproken");
                // A seen note is listed only with Gezien ticked.
                ((CheckBox)C(lijst, "cbGezien")).Checked = false;
                Klik(lijst, "knScriptaVervers");
                // Waiting for the knBewerk column as well makes sure the grid has been rebuilt
                // after the refresh before the row's absence is checked.
                await Ui.Wacht(() => ((DataGridView)C(lijst, "dgvSelect")).Columns.Contains("knBewerk") && Rij(lijst, "dgvSelect", "FactuurAantekeningID", id) == -1);
            });
        }

        [Fact]
        public void Projectaantekening_vanuit_conceptfactuur_komt_in_historie_en_bij_het_project()
        {
            Ui.Run(async () =>
            {
                Project("P12A", 91203);
                // Seeded in the stored form "date user | text", the same form the test expects
                // back after the save.
                Sessie.Uitvoeren("update MA01Projects set ProjectAantekening = '01-01-2016 admin | oud' where Proj_Nummer = 91203");
                await Sessie.Start();
                // The concept form is opened directly with its keys set as properties, instead of
                // through the Concepten list.
                var concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P12A", pubProjectNummer = 91203, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P12A");
                await Ui.Wacht(() => C(concept, "tbProjectAantekening").Text.EndsWith("oud"));
                FrmBelvoBexProjectAantekeningMaint aantekening = null;
                // The dialog shows only the text after the separator, "oud". The form is kept so
                // the flag can be checked after it closes.
                Task invullen = In<FrmBelvoBexProjectAantekeningMaint>(f => { aantekening = f; Assert.Equal("oud", C(f, "tbHistorieAantekening").Text); C(f, "tbHistorieAantekening").Text = "nieuw"; Klik(f, "knScriptaBewaar"); });
                // Text boxes have no PerformClick, so the protected OnClick is invoked by
                // reflection to open the note dialog.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C(concept, "tbProjectAantekening"), new object[] { EventArgs.Empty });
                await invullen;
                Assert.True(aantekening.pubBewaarKnopGebruikt);
                // ToShortDateString follows the current culture, as the stored text is expected
                // to.
                string verwacht = DateTime.Today.ToShortDateString() + " admin | nieuw";
                await Ui.Wacht(() => Equals(Waarde("select ProjectAantekening from MA01Projects where Proj_Nummer = 91203"), verwacht));
                Assert.Equal(new object[] { "nieuw", true, "admin" }, Sessie.Query("select HistorieAantekening, HistorieActief, HistorieLogGebruiker from MA01ProjectAantekeningHistorie where HistorieProjectNummer = 'P12A'").Rows[0].ItemArray);
                // The new history entry also shows in the concept form's own history grid.
                await Ui.Wacht(() => Rij(concept, "dgvProjectAantekeningHistorie", "HistorieAantekening", "nieuw") > -1);
            });
        }

        /// <summary>
        /// Inserts a summary row directly for 2016 period 11, type 91 and ADM with an explicit
        /// number, so a test does not need to run the summary job.
        /// </summary>
        static void Samenvatting(int nummer, string project, double uren, double tarief) =>
            Sessie.Uitvoeren("insert into MA01UurSamenvatting (UurSamenvattingNummer, UurJaar, UurPeriode, UurProject, UurSoort, UurMedewerker, UurAantal, UurTarief) values (@p0, 2016, 11, @p1, 91, 'ADM', @p2, @p3)", nummer, project, uren, tarief);

        [Fact]
        public void Concepten_Bewerk_opent_de_conceptfactuur_met_het_nummer_en_de_aantekening_van_het_project()
        {
            Ui.Run(async () =>
            {
                Project("P23N", 92301);
                Sessie.Uitvoeren("update MA01Projects set ProjectAantekening = '01-01-2016 admin | oud' where Proj_Nummer = 92301");
                Samenvatting(92301, "P23N", 4, 80);
                // Of 30 kilometres, 10 are invoiced, so 30 − 10 = 20 are open.
                Sessie.Uitvoeren("update MA01UurSamenvatting set KMAantal = 30, KMAantalGefactureerd = 10 where UurSamenvattingNummer = 92301");
                // A project whose only summary is non-active is listed only under Alles.
                Project("P23I", 92306);
                Samenvatting(92306, "P23I", 2, 80);
                Sessie.Uitvoeren("update MA01UurSamenvatting set UurSamenvattingActief = 0 where UurSamenvattingNummer = 92306");
                // A newest general summary, so the Concepten screen does not ask about later
                // hours.
                Samengevat(DateTime.Now.AddMinutes(2));
                await Sessie.Start();
                var select = await OpTabblad(new FrmBelvoBexConceptFacturenSelect(), "Concepten");
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P23N") > -1);
                // Without Alles, the project whose only summary is non-active is absent.
                Assert.Equal(-1, Rij(select, "dgvSelect", "UurProject", "P23I"));
                // The KM column shows the open kilometres, which Handmatig passes on.
                Assert.Equal(20d, Convert.ToDouble(((DataGridView)C(select, "dgvSelect")).Rows[Rij(select, "dgvSelect", "UurProject", "P23N")].Cells["KMAantal"].Value));
                ((RadioButton)C(select, "rbAlles")).Checked = true;
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P23I") > -1);
                KlikCel(select, "dgvSelect", "knBewerk", Rij(select, "dgvSelect", "UurProject", "P23N"));
                FrmBelvoBexConceptFacturenMaint concept = null;
                await Ui.Wacht(() => (concept = Application.OpenForms.OfType<FrmBelvoBexConceptFacturenMaint>().FirstOrDefault()) != null && concept.Visible);
                // The project number is filled after the form becomes visible, so the test waits
                // for it before comparing.
                await Ui.Wacht(() => C(concept, "tbProjectNummer").Text != "");
                Assert.Equal("92301", C(concept, "tbProjectNummer").Text);
                await Ui.Wacht(() => C(concept, "tbProjectAantekening").Text.EndsWith("oud"));
            });
        }

        [Fact]
        public void Conceptfactuur_met_twee_tarieven_van_een_medewerker_heeft_een_kop_gelijk_aan_de_regels()
        {
            Ui.Run(async () =>
            {
                Project("P23T", 92302);
                Samenvatting(92302, "P23T", 5, 80);
                // Two rates for ADM: 5 × 80 + 2 × 70 = 400 + 140 = 540, shown below as one line.
                Samenvatting(92303, "P23T", 2, 70);
                await Sessie.Start();
                var concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P23T", pubProjectNummer = 92302, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P23T");
                await Ui.Wacht(() => ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1 && Convert.ToDouble(((DataGridView)C(concept, "dgvConceptFactuur")).Rows[0].Cells["Bedrag"].Value) == 540d);
                Klik(concept, "knZetKlaar");
                await Ui.Wacht(() => Waarde("select ConceptFactuurBedrag from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P23T'") != null);
                await Ui.Wacht(() => Equals(Waarde("select count(*) from MA01ConceptFactuurRegels r join MA01ConceptFactuur c using (ConceptFactuurVolgnummer) where c.ConceptFactuurProj_Code = 'P23T'"), 1L));
                // The head amount must equal the sum of the line amounts, 540 each.
                Assert.Equal(new object[] { 540m, 540m }, Sessie.Query("select c.ConceptFactuurBedrag, sum(r.ConceptFactuurRegelArt_Amt) from MA01ConceptFactuur c join MA01ConceptFactuurRegels r using (ConceptFactuurVolgnummer) where c.ConceptFactuurProj_Code = 'P23T' group by c.ConceptFactuurVolgnummer").Rows[0].ItemArray);
            });
        }

        [Fact]
        public void Conceptfactuur_klaarzetten_met_een_apostrof_in_de_projectcode_en_een_geweigerde_regel()
        {
            Ui.Run(async () =>
            {
                // The apostrophe in the code is doubled in the SQL literals of the assertions
                // below.
                Project("P23'Q", 92304);
                Uur("P23'Q", "2016-11-05", 5);
                Samenvatting(92304, "P23'Q", 5, 80);
                Project("P23W", 92305);
                Uur("P23W", "2016-11-05", 3);
                Samenvatting(92305, "P23W", 3, 80);
                await Sessie.Start();
                var concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P23'Q", pubProjectNummer = 92304, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P23Q");
                await Ui.Wacht(() => ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1);
                Klik(concept, "knZetKlaar");
                // The form closes itself once the concept is prepared; the test waits for that
                // with a longer limit.
                await Ui.Wacht(() => concept.IsDisposed, 60);
                // The hours are marked invoiced before the form closes.
                Assert.Equal(0L, Waarde("select count(*) from MA01Uren where UurProject = 'P23''Q' and UurGefactureerd = 0"));
                // 5 × 80 = 400; the first comment combines code, sub number and period.
                Assert.Equal(new object[] { 400m, "P23'Q, D100, periode 11" }, Sessie.Query("select ConceptFactuurBedrag, ConceptFactuurComment1 from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P23''Q'").Rows[0].ItemArray);

                // A line text longer than the database holds is refused: no invoice, and the hours stay open.
                concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P23W", pubProjectNummer = 92305, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P23W");
                DataGridView regels = (DataGridView)C(concept, "dgvConceptFactuur");
                await Ui.Wacht(() => regels.Rows.Count == 1);
                // 300 characters make the insert of the line fail with a database error.
                regels.Rows[0].Cells["Omschrijving"].Value = new string('x', 300);
                // Started before the click, since the error dialog blocks it.
                Task<string> fout = Ui.Beantwoord("Fout bij database opdracht", DialogResult.OK);
                Klik(concept, "knZetKlaar");
                await fout;
                // A short pause before the counts are read, so a write made after the error dialog
                // would still show up.
                await Task.Delay(500);
                Assert.Equal(0L, Waarde("select count(*) from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P23W'"));
                Assert.Equal(0L, Waarde("select count(*) from MA01Uren where UurProject = 'P23W' and UurGefactureerd = 1"));

                // A product group that has no row gives no article code: the job stops with its message.
                concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P23W", pubProjectNummer = 92305, pubSubNr = "D100", pubProductGroepNummer = "99", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P23W");
                await Ui.Wacht(() => ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1);
                fout = Ui.Beantwoord("artikelcode", DialogResult.OK);
                Klik(concept, "knZetKlaar");
                await fout;
                // The cursor is back to default once the message has been shown.
                Assert.Equal(Cursors.Default, concept.Cursor);
                Assert.Equal(0L, Waarde("select count(*) from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P23W'"));
            }, 120);
        }

        [Fact]
        public void Samenvatten_vanuit_de_conceptfactuur_doet_niets_als_de_periode_geannuleerd_wordt()
        {
            Ui.Run(async () =>
            {
                Project("P23S", 92307);
                Samenvatting(92307, "P23S", 4, 80);
                await Sessie.Start();
                var concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P23S", pubProjectNummer = 92307, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P23S");
                await Ui.Wacht(() => ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1);
                // The log count is kept so the test can show that neither menu item adds a summary
                // entry.
                object log = Waarde("select count(*) from MA01UrenSamenvattingen");
                // The items Leeg samenvatting and Samenvatten of the Opties menu.
                foreach (string item in new[] { "knSamenvattenLegen_Click", "knSamenvatten_Click" })
                {
                    // Cancels the period question that each menu item asks.
                    Task<string> periode = Ui.Beantwoord("samengevat worden", DialogResult.Cancel);
                    // The private click handlers are called by reflection with a null sender, as
                    // the menu would call them.
                    typeof(FrmBelvoBexConceptFacturenMaint).GetMethod(item, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(concept, new object[] { null, EventArgs.Empty });
                    await periode;
                }
                await Task.Delay(1000);
                // The one seeded summary row is still there, so the empty action did not clear it.
                Assert.Equal(1L, Waarde("select count(*) from MA01UurSamenvatting where UurProject = 'P23S'"));
                Assert.Equal(log, Waarde("select count(*) from MA01UrenSamenvattingen"));
            });
        }

        [Fact]
        public void Concepten_AV_toont_wat_nog_niet_geboekt_of_geannuleerd_is()
        {
            Ui.Run(async () =>
            {
                Sessie.Verbinding();
                // Three invoices: open, booked and cancelled. Replace into allows reruns with the
                // same numbers.
                foreach (var (nr, geboekt, geannuleerd) in new[] { (91301, 0, 0), (91302, 1, 0), (91303, 0, 1) })
                {
                    Sessie.Uitvoeren("replace into MA01ConceptFactuur (ConceptFactuurVolgnummer, ConceptFactuurOrd_Nr, ConceptFactuurAdministratie, ConceptFactuurProj_Code, ConceptFactuurBedrag, ConceptFactuurGeboekt, ConceptFactuurGeannuleerd) values (@p0, @p0, 'MISA_2016', 'P12AV', 100, @p1, @p2)", nr, geboekt, geannuleerd);
                }
                await Sessie.Start();
                var av = await OpTabblad(new FrmBelvoBexConceptFacturenGemaaktSelect(), "Concept AV");
                await Ui.Wacht(() => Rij(av, "dgvSelect", "ConceptFactuurVolgnummer", "91301") > -1);
                // The default view shows only the invoice that is neither booked nor cancelled.
                Assert.Equal(-1, Rij(av, "dgvSelect", "ConceptFactuurVolgnummer", "91302"));
                Assert.Equal(-1, Rij(av, "dgvSelect", "ConceptFactuurVolgnummer", "91303"));
                ((RadioButton)C(av, "rbAlles")).Checked = true;
                await Ui.Wacht(() => Rij(av, "dgvSelect", "ConceptFactuurVolgnummer", "91302") > -1 && Rij(av, "dgvSelect", "ConceptFactuurVolgnummer", "91303") > -1);
            });
        }

        [Fact]
        public void Termijn_vastleggen_en_factureren_maakt_een_conceptfactuurregel()
        {
            Ui.Run(async () =>
            {
                Project("P12T", 91204);
                await Sessie.Start();
                var termijn = await OpTabblad(new FrmBelvoBexTermijnFacturatieSelect(), "Termijn");
                // The four questions of knScriptaNieuw are answered as each appears. "1250,50" is
                // typed with a decimal comma and read back as 1250.50.
                Task vragen = Task.WhenAll(Invoer("project", "P12T"), Invoer("periode", "3"), Invoer("bedrag", "1250,50"), Invoer("omschrijving", "Termijn advies"));
                Klik(termijn, "knScriptaNieuw");
                await vragen;
                await Ui.Wacht(() => Rij(termijn, "dgvSelect", "Proj_Code", "P12T") > -1);
                KlikCel(termijn, "dgvSelect", "knFactureer", Rij(termijn, "dgvSelect", "Proj_Code", "P12T"));
                // An invoiced term drops out of the Termijn list.
                await Ui.Wacht(() => Rij(termijn, "dgvSelect", "Proj_Code", "P12T") == -1);
                Assert.Equal(new object[] { 1250.50m, 3, "D100", "MISA_2016" }, Sessie.Query("select ConceptFactuurBedrag, ConceptFactuurPeriode, ConceptFactuurSub_Nr, ConceptFactuurAdministratie from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12T'").Rows[0].ItemArray);
                // Article ADV comes from product group 91, with quantity 1 and the term amount.
                Assert.Equal(new object[] { "ADV", "Termijn advies", 1d, 1250.50m }, Sessie.Query("select ConceptFactuurRegelArt_Code, ConceptFactuurRegelArt_Desc1, ConceptFactuurRegelArt_Qty, ConceptFactuurRegelArt_Amt from MA01ConceptFactuurRegels where ConceptFactuurRegelProject = 'P12T'").Rows[0].ItemArray);
                // The amount is kept, now inactive, under its own number (not saved a second time).
                Assert.Equal(new object[] { 1L, 0L }, Sessie.Query("select count(*), count(nullif(TermijnActief, 0)) from MA01TermijnBedrag where Proj_Nummer = 91204").Rows[0].ItemArray);
            });
        }

        [Fact]
        public void Termijn_van_project_zonder_debiteur_wordt_niet_gefactureerd()
        {
            Ui.Run(async () =>
            {
                // The empty sub number makes the project one without a debtor for this test.
                Project("P12TD", 91205, "");
                Sessie.Uitvoeren("replace into MA01TermijnProject (Proj_Nummer, TermijnProjectActief) values (91205, 1)");
                // One active term amount of 300 for period 4, ready to invoice.
                Sessie.Uitvoeren("insert into MA01TermijnBedrag (Proj_Nummer, Periode, Bedrag, TermijnActief) values (91205, 4, 300, 1)");
                await Sessie.Start();
                var termijn = await OpTabblad(new FrmBelvoBexTermijnFacturatieSelect(), "Termijn");
                await Ui.Wacht(() => Rij(termijn, "dgvSelect", "Proj_Code", "P12TD") > -1);
                Task<string> melding = Ui.Beantwoord("geen debiteurnummer", DialogResult.OK);
                KlikCel(termijn, "dgvSelect", "knFactureer", Rij(termijn, "dgvSelect", "Proj_Code", "P12TD"));
                await melding;
                Assert.Equal(0L, Waarde("select count(*) from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12TD'"));
                // After the refusal the amount is still active and no invoice was made.
                Assert.Equal(1L, Waarde("select count(*) from MA01TermijnBedrag where Proj_Nummer = 91205 and TermijnActief = 1"));
            });
        }

        [Fact]
        public void Inkoopfactuur_doorbelasten_op_conceptfactuur_of_niet()
        {
            Ui.Run(async () =>
            {
                Project("P12I", 91206);
                // Two purchase transactions, Drukwerk 150 and Zaalhuur 80, both in InAV and not
                // yet charged on.
                Sessie.Uitvoeren("insert into MA01Transact (Adm_Code, Proj_Code, Sub_Nr, Trn_Date, Trn_Desc, Amount, InAV, Doorbelast) values ('MISA_2016', 'P12I', 'C1', '2016-11-02', 'Drukwerk', 150, 1, 0), ('MISA_2016', 'P12I', 'C2', '2016-11-03', 'Zaalhuur', 80, 1, 0)");
                await Sessie.Start();
                var concept = await OpTabblad(new FrmBelvoBexConceptFacturenMaint { pubProjectCode = "P12I", pubProjectNummer = 91206, pubSubNr = "D100", pubProductGroepNummer = "91", pubPeriode = 11, pubJaar = 2016, pubAdm_Code = "MISA_2016" }, "C P12I");
                await Ui.Wacht(() => Rij(concept, "dgvInkoopFacturen", "Trn_Desc", "Zaalhuur") > -1);
                Task<string> melding = Ui.Beantwoord("als doorbelast gemarkeerd", DialogResult.OK);
                // knConceptFactuur charges Drukwerk on; the confirmation message is answered OK.
                KlikCel(concept, "dgvInkoopFacturen", "knConceptFactuur", Rij(concept, "dgvInkoopFacturen", "Trn_Desc", "Drukwerk"));
                await melding;
                Assert.True(Rij(concept, "dgvConceptFactuur", "Omschrijving", "Drukwerk") > -1);
                // Doorbelast 1 followed by the remark text.
                await Ui.Wacht(() => Equals(Waarde("select concat(Doorbelast, DoorbelastOpmerking) from MA01Transact where Trn_Desc = 'Drukwerk'"), "1Doorbelasting op conceptfactuur geplaatst"));
                // The list is read again so the Zaalhuur row index is current before its cell is
                // clicked.
                await Ui.Wacht(() => Rij(concept, "dgvInkoopFacturen", "Trn_Desc", "Zaalhuur") > -1);
                KlikCel(concept, "dgvInkoopFacturen", "knNietDoorbelasten", Rij(concept, "dgvInkoopFacturen", "Trn_Desc", "Zaalhuur"));
                // "1" means marked as charged on with an empty remark, while no invoice line is
                // added.
                await Ui.Wacht(() => Equals(Waarde("select concat(Doorbelast, DoorbelastOpmerking) from MA01Transact where Trn_Desc = 'Zaalhuur'"), "1"));
                Assert.Equal(-1, Rij(concept, "dgvConceptFactuur", "Omschrijving", "Zaalhuur"));
            });
        }

        [Fact]
        public void Doorbelasten_inkoop_zet_een_uur_klaar_voor_projecten_met_een_8_eenmalig()
        {
            Ui.Run(async () =>
            {
                Project("8P12", 91207);
                // Licentie is open. Al gedaan is already charged on (Doorbelast 1) and is expected
                // to add nothing.
                Sessie.Uitvoeren("insert into MA01Transact (Adm_Code, Proj_Code, Trn_Desc, Amount, InAV, Doorbelast) values ('MISA_2016', '8P12', 'Licentie', 40, 1, 0), ('MISA_2016', '8P12', 'Al gedaan', 10, 1, 1)");
                await Sessie.Start();
                await clMisaUtil.DoorTeBelastenFacturen(2, 2018);
                // A second run with the same period 2 and year 2018 must not add another hour.
                await clMisaUtil.DoorTeBelastenFacturen(2, 2018);
                // One summary row of 1 hour in 2018 period 2, from the one open transaction.
                Assert.Equal(new object[] { 1L, 1d, 2018, 2 }, Sessie.Query("select count(*), sum(UurAantal), max(UurJaar), max(UurPeriode) from MA01UurSamenvatting where UurProject = '8P12'").Rows[0].ItemArray);
            });
        }

        [Fact]
        public void Uren_ingeboekt_na_de_laatste_samenvatting_worden_gemeld_en_getoond()
        {
            Ui.Run(async () =>
            {
                Project("P12L", 91208);
                Samengevat(DateTime.Now.AddHours(-1));
                // Dated the 3rd of last month's month number in 2016 and entered now, one hour
                // after the newest summary.
                Uur("P12L", new DateTime(2016, DateTime.Today.AddMonths(-1).Month, 3).ToString("yyyy-MM-dd"), 2, DateTime.Now);
                await Sessie.Start();
                // Started before the tab opens, because the question appears while the Concepten
                // screen loads; its text is returned.
                Task<string> vraag = Ui.Beantwoord("ingeboekt na de laatste samenvatting", DialogResult.Yes);
                await OpTabblad(new FrmBelvoBexConceptFacturenSelect(), "Concepten");
                Assert.Contains("Deze uurregels weergeven?", await vraag);
                FrmBelvoBexUurregelsIngeboekt regels = null;
                // Answering Yes opens the list of late-entered hours, which must include P12L.
                await Ui.Wacht(() => (regels = Application.OpenForms.OfType<FrmBelvoBexUurregelsIngeboekt>().FirstOrDefault()) != null && Rij(regels, "dgvSelect", "UurProject", "P12L") > -1);
            });
        }
    }
}
