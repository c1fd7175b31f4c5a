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
        static void Project(string code, int nummer, string subNr = "D100")
        {
            Sessie.Verbinding();
            Sessie.Uitvoeren("replace into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ArtikelNummer, ProductGroepActief, ProductGroepDeclarabel, ProductGroepToonDefaultFacturen, ProductGroepKleur) values (91, 'ADV', 'Advies', 'ADV', 1, 1, 1, 0)");
            Sessie.Uitvoeren("replace into MA01Uursoorten (UursoortNummer, UursoortCode, UursoortOmschrijving, UursoortProductGroepNummer, UursoortActief, UursoortDeclarabel) values (91, 'ADV', 'Adviesuren', 91, 1, 1)");
            Sessie.Uitvoeren("replace into MA01UursoortTarieven (UursoortTariefNummer, UursoortTariefEmployee, UursoortNummer, UursoortTarief, UursoortTariefStartDatum, UursoortTariefActief) values (91, 'ADM', 91, 80, '2010-01-01', 1)");
            Sessie.Uitvoeren("replace into MA01Projects (Proj_Nummer, Proj_Code, Adm_Code, Proj_Desc, Sub_Nr, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief, NietInVerzamel, KMsNietFactureren) values (@p0, @p1, 'MISA_2016', @p2, @p3, 'ADM', 91, 1, 0, 0, 0)", nummer, code, "Project " + code, subNr);
            clMisaUurtarief.pubdtUurTarieven = new DataTable();
            clMisaUurtarief.pubdtUurSoorten = new DataTable();
            Program.pubDtProductGroep = new DataTable();
        }

        static int Uur(string project, string datum, double aantal, object invoer = null)
        {
            Sessie.Uitvoeren("insert into MA01Uren (UurDatum, UurJaar, UurPeriode, UurProject, UurMedewerker, UurSoort, UurAantal, UurOmschrijving, UurDatumInvoer) values (@p0, year(@p0), month(@p0), @p1, 'ADM', 91, @p2, 'werk', @p3)", datum, project, aantal, invoer ?? DBNull.Value);
            return Convert.ToInt32(Sessie.Query("select max(UurNummer) from MA01Uren").Rows[0][0]);
        }

        /// <summary>A general summary of last month for MISA_2016 logged at the given moment, the newest in the log.</summary>
        static void Samengevat(DateTime moment)
        {
            Sessie.Uitvoeren("insert into MA01UrenSamenvattingen (UrenSamenvattingenNummer, UrenSamenvattingAdministratie, UrenSamenvattingPeriode, UrenProjectSelectie, UrenSamenvattingDatum) select ifnull(max(UrenSamenvattingenNummer), 0) + 1000, 'MISA_2016', @p0, '', @p1 from MA01UrenSamenvattingen", DateTime.Today.AddMonths(-1).Month, moment);
        }

        static object Waarde(string sql, params object[] waarden) => Sessie.Query(sql, waarden).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

        static Control C(Control f, string naam) => f.Controls.Find(naam, true)[0];

        static void Klik(Control f, string naam) => ((Button)C(f, naam)).PerformClick();

        /// <summary>Clicks a grid cell the way the user does (CellClick, CellContentClick).</summary>
        static void KlikCel(Control f, string grid, string kolom, int rij)
        {
            DataGridView dgv = (DataGridView)C(f, grid);
            var e = new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij);
            foreach (string m in new[] { "OnCellClick", "OnCellContentClick" })
            {
                typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { e });
            }
        }

        static int Rij(Control f, string grid, string kolom, string waarde) =>
            ((DataGridView)C(f, grid)).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Select(r => r.Index).DefaultIfEmpty(-1).First();

        /// <summary>Waits for the (modal) form T, then acts in it as the user does.</summary>
        static async Task In<T>(Action<T> actie) where T : Form
        {
            T f = null;
            await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible)) != null);
            actie(f);
        }

        /// <summary>Answers the next input box whose question contains vraag with tekst.</summary>
        static async Task Invoer(string vraag, string tekst)
        {
            Form f = null;
            await Ui.Wacht(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FrmScriptaInputBox" && x.Controls["lblVraag"].Text.Contains(vraag))) != null);
            f.Controls["tbInvoer"].Text = tekst;
            f.DialogResult = DialogResult.OK;
        }

        static async Task<T> OpTabblad<T>(T form, string naam) where T : ScriptaUtil.ScriptaForm
        {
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
                Uur("P12K", "2016-11-10", 4);
                Uur("P12K", "2016-11-20", 2);
                await Sessie.Start();
                var samenvatten = await OpTabblad(new FrmBelvoBexUrenSamenvatten(), "Samenvatten");
                await Ui.Wacht(() => samenvatten.Controls["mcbAdministraties"] is ComboBox cb && cb.SelectedIndex > -1);
                C(samenvatten, "tbPeriode").Text = "11";
                Klik(samenvatten, "knSamenvatten");
                await Ui.Wacht(() => Equals(Waarde("select sum(UurAantal * UurTarief) from MA01UurSamenvatting where UurProject = 'P12K' and UurJaar = 2016 and UurPeriode = 11"), 480d));
                await Ui.Wacht(() => Rij(samenvatten, "dgvSelect", "UrenSamenvattingPeriode", "11") > -1);
                Samengevat(DateTime.Now);

                var select = await OpTabblad(new FrmBelvoBexConceptFacturenSelect(), "Concepten");
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P12K") > -1);
                KlikCel(select, "dgvSelect", "knBewerk", Rij(select, "dgvSelect", "UurProject", "P12K"));
                FrmBelvoBexConceptFacturenMaint concept = null;
                await Ui.Wacht(() => (concept = Application.OpenForms.OfType<FrmBelvoBexConceptFacturenMaint>().FirstOrDefault()) != null && ((DataGridView)C(concept, "dgvConceptFactuur")).Rows.Count == 1);
                Assert.Equal(480d, Convert.ToDouble(((DataGridView)C(concept, "dgvConceptFactuur")).Rows[0].Cells["Bedrag"].Value));

                Task regel = In<FrmBelvoBexConceptFactuurAddRow>(f => { C(f, "tbOmschrijving").Text = "Reiskosten"; C(f, "tbAantal").Text = "1"; C(f, "tbPrijs").Text = "25"; Klik(f, "knScriptaBewaar"); });
                Klik(concept, "knNieuw");
                await regel;
                Assert.Equal("Reiskosten", ((DataGridView)C(concept, "dgvConceptFactuur")).Rows[0].Cells["Omschrijving"].Value);
                Klik(concept, "knZetKlaar");
                await Ui.Wacht(() => Equals(Waarde("select ConceptFactuurBedrag from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12K'"), 505m));
                await Ui.Wacht(() => Equals(Waarde("select count(*) from MA01ConceptFactuurRegels r join MA01ConceptFactuur c using (ConceptFactuurVolgnummer) where c.ConceptFactuurProj_Code = 'P12K'"), 2L));
                Assert.Equal("MISA_2016", Waarde("select ConceptFactuurAdministratie from MA01ConceptFactuur where ConceptFactuurProj_Code = 'P12K'"));
                await Ui.Wacht(() => Equals(Waarde("select count(*) from MA01Uren where UurProject = 'P12K' and UurGefactureerd = 0"), 0L));
                await Ui.Wacht(() => Equals(Waarde("select sum(UurAantal - UurAantalGefactureerd) from MA01UurSamenvatting where UurProject = 'P12K'"), 0d));
                await Ui.Wacht(() => Rij(select, "dgvSelect", "UurProject", "P12K") == -1);
            }, 120);
        }
    }
}
