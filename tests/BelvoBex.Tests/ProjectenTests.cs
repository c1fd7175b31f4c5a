using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 11: projects, year-end project tools and project activities.</summary>
	public class ProjectenTests
	{
		static Control Veld(Control f, string naam) => f.Controls.Find(naam, true).First();
		static DataGridView Lijst(Control f) => (DataGridView)Veld(f, "dgvSelect");
		static void Klik(Control f, string naam) => ((Button)Veld(f, naam)).PerformClick();

		/// <summary>Clicks a cell of the list as the user does (the form's CellClick handler runs).</summary>
		static void KlikCel(DataGridView dgv, string kolom, int regel) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });

		static int Regel(DataGridView dgv, string kolom, string waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Index;

		/// <summary>Waits for the modal form T to show and lets the test work in it (started before the click that opens it).</summary>
		static async Task Dialoog<T>(Func<T, Task> actie) where T : Form
		{
			T f = null;
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal)) != null);
			await actie(f);
		}

		static T Open<T>(T frm, string tab) where T : ScriptaUtil.ScriptaForm
		{
			clMisaUtil.FormulierOpTabblad(frm, tab);
			return frm;
		}

		static int Project(string code, string adm, string omschrijving, bool nonActief = false, object productGroep = null) =>
			Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief) values (@p0, @p1, @p2, 'ADM', @p3, 1, @p4)",
				code, adm, omschrijving, productGroep ?? DBNull.Value, nonActief);

		static void Administratie(string code, int jaar)
		{
			Sessie.Uitvoeren("insert into MA01Administraties (AdminCode, AdministratieNaam, Jaar, DefaultAdministratie, AdminActief, ZichtbaarIedereen) values (@p0, @p0, @p1, 0, 1, 1)", code, jaar);
			clMisaMCB.VerversStamtabellenMCB();
		}

		static bool NonActief(string code, string adm) =>
			Convert.ToBoolean(Sessie.Query("select ProjectNonActief from MA01Projects where Proj_Code = @p0 and Adm_Code = @p1", code, adm).Rows[0][0]);

		/// <summary>Chooses an administration in the pick list and refreshes the list, as the user does.</summary>
		static async Task Kies(Form f, string mcb, string adm, int regels)
		{
			((ComboBox)Veld(f, mcb)).SelectedValue = adm;
			Klik(f, "knScriptaVervers");
			await Ui.Wacht(() => Lijst(f).Rows.Count == regels);
		}

		static string[] Codes(DataGridView dgv) => dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Proj_Code"].Value)).OrderBy(c => c).ToArray();

		[Fact]
		public void Projecten_lijst_toont_actieve_projecten_en_Bewerk_bewaart_het_project()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("P11A", "MISA_2016", "Advies gemeente");
				Project("P11B", "MISA_2016", "Oud project", true);
				FrmBelvoBexProjectSelect frm = Open(new FrmBelvoBexProjectSelect(), "Projecten");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Columns.Contains("Proj_Code") && dgv.Rows.Count > 0);
				int r = Regel(dgv, "Proj_Code", "P11A");
				Assert.Equal("ALG", dgv.Rows[r].Cells["ProjectTypeCode"].Value);
				Assert.Equal(2016, Convert.ToInt32(dgv.Rows[r].Cells["Jaar"].Value));
				Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), x => Convert.ToString(x.Cells["Proj_Code"].Value) == "P11B");

				Task bewerk = Dialoog<FrmBelvoBexProjectMaint>(async m =>
				{
					await Ui.Wacht(() => Veld(m, "tbProjCode").Text == "P11A");
					Assert.Equal("MISA_2016", Veld(m, "tbAdmCode").Text);
					Veld(m, "tbProjDesc").Text = "Advies provincie";
					((CheckBox)Veld(m, "cbNietInVerzamel")).Checked = true;
					Klik(m, "knScriptaBewaar");
				});
				KlikCel(dgv, "knBewerk", r);
				await bewerk;
				DataRow p = Sessie.Query("select * from MA01Projects where Proj_Code = 'P11A'").Rows[0];
				Assert.Equal("Advies provincie", p["Proj_Desc"]);
				Assert.True(Convert.ToBoolean(p["NietInVerzamel"]));
				Assert.Equal("ADM", p["Emp_Nr"]);
				Assert.Equal(1, Convert.ToInt32(p["ProjectTypeNummer"]));
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["Proj_Desc"].Value) == "Advies provincie"));
			});
		}

		[Fact]
		public void Afsluiten_projecten_sluit_een_project_of_na_ja_alle_projecten_van_de_administratie()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Administratie("T11_AFS", 2030);
				Project("A11A", "T11_AFS", "Een");
				Project("A11B", "T11_AFS", "Twee");
				Project("A11X", "MISA_2016", "Ander jaar");
				FrmBelvoBexProjectenAfgesloten frm = Open(new FrmBelvoBexProjectenAfgesloten(), "Projecten_A");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code"));
				await Kies(frm, "mcbAdministraties", "T11_AFS", 2);

				KlikCel(Lijst(frm), "ProjectNonActief", Regel(Lijst(frm), "Proj_Code", "A11A"));
				await Ui.Wacht(() => NonActief("A11A", "T11_AFS"));
				Assert.False(NonActief("A11B", "T11_AFS"));

				Task<string> nee = Ui.Beantwoord("afsluiten?", DialogResult.No);
				Klik(frm, "knAllesAfsluiten");
				Assert.Contains("T11_AFS", await nee);
				Assert.False(NonActief("A11B", "T11_AFS"));

				Task<string> ja = Ui.Beantwoord("afsluiten?", DialogResult.Yes);
				Klik(frm, "knAllesAfsluiten");
				await ja;
				await Ui.Wacht(() => NonActief("A11B", "T11_AFS"));
				Assert.True(NonActief("A11A", "T11_AFS"));
				Assert.False(NonActief("A11X", "MISA_2016"));
			});
		}

		[Fact]
		public void Kopieer_projecten_zet_actieve_ontbrekende_projecten_van_het_vorige_jaar_over_met_nieuw_nummer()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Administratie("T11_2015", 2015);
				Project("K11A", "T11_2015", "Lopend", false, 1);
				Project("K11B", "T11_2015", "Afgesloten", true);
				Project("K11C", "T11_2015", "Al over");
				Project("K11C", "MISA_2016", "Al over");
				FrmBelvoBexProjectsCopy frm = Open(new FrmBelvoBexProjectsCopy(), "Projecten_C");
				// Naar is the default administration (2016), Van the one of the year before.
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code"));
				Assert.Equal("T11_2015", ((ComboBox)Veld(frm, "mcbAdministratieVan")).SelectedValue);
				Assert.Equal(new[] { "K11A" }, Codes(Lijst(frm)));

				Task<string> vraag = Ui.Beantwoord("kopiëren naar", DialogResult.Yes);
				Task<string> klaar = Ui.Beantwoord("gekopieerd", DialogResult.OK);
				Klik(frm, "knKopieer");
				Assert.Contains("1 projecten van T11_2015", await vraag);
				await klaar;
				DataTable k = Sessie.Query("select * from MA01Projects where Proj_Code = 'K11A' order by Adm_Code");
				Assert.Equal(new[] { "MISA_2016", "T11_2015" }, k.Rows.Cast<DataRow>().Select(r => (string)r["Adm_Code"]).ToArray());
				Assert.NotEqual(k.Rows[0]["Proj_Nummer"], k.Rows[1]["Proj_Nummer"]);
				Assert.Equal("Lopend", k.Rows[0]["Proj_Desc"]);
				Assert.Equal(1, Convert.ToInt32(k.Rows[0]["ProductGroepNummer"]));
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01Projects where Proj_Code = 'K11B' and Adm_Code = 'MISA_2016'").Rows[0][0]);
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01Projects where Proj_Code = 'K11C' and Adm_Code = 'MISA_2016'").Rows[0][0]);
				await Ui.Wacht(() => Lijst(frm).Rows.Count == 0);

				// The same administration on both sides copies nothing.
				((ComboBox)Veld(frm, "mcbAdministratieVan")).SelectedValue = "MISA_2016";
				Task<string> fout = Ui.Beantwoord("twee verschillende", DialogResult.OK);
				Klik(frm, "knKopieer");
				await fout;
			});
		}

		[Fact]
		public void Overzetten_missende_projecten_neemt_de_projecten_van_open_conceptfacturen_over()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Administratie("T11_OUD", 2040);
				Administratie("T11_NIEUW", 2041);
				foreach (string c in new[] { "M11A", "M11B", "M11C", "M11D" }) { Project(c, "T11_OUD", "Project " + c, c == "M11A"); }
				Sessie.Uitvoeren("insert into MA01ConceptFactuur (ConceptFactuurVolgnummer, ConceptFactuurProj_Code, ConceptFactuurGeboekt, ConceptFactuurGeannuleerd) values (1101, 'M11A', 0, 0), (1102, 'VERZ', 0, 0), (1103, 'M11C', 1, 0), (1104, 'M11D', 0, 1)");
				Sessie.Uitvoeren("insert into MA01ConceptFactuurRegels (ConceptFactuurRegelNummer, ConceptFactuurVolgnummer, ConceptFactuurRegelProject) values (1101, 1102, 'M11B'), (1102, 1103, 'M11D')");
				FrmBelvoBexProjectsCopy frm = new FrmBelvoBexProjectsCopy();
				frm.pubKopieerProjectenConceptFacturen = true;
				Open(frm, "CopyProjects");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code"));
				((ComboBox)Veld(frm, "mcbAdministratieVan")).SelectedValue = "T11_OUD";
				await Kies(frm, "mcbAdministratieNaar", "T11_NIEUW", 2);
				Assert.Equal(new[] { "M11A", "M11B" }, Codes(Lijst(frm)));

				Task<string> vraag = Ui.Beantwoord("kopiëren naar", DialogResult.Yes);
				Task<string> klaar = Ui.Beantwoord("gekopieerd", DialogResult.OK);
				Klik(frm, "knKopieer");
				await vraag;
				Assert.Contains("2 projecten gekopieerd", await klaar);
				Assert.Equal(new object[] { "M11A", "M11B" }, Sessie.Query("select Proj_Code from MA01Projects where Adm_Code = 'T11_NIEUW' order by Proj_Code").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
				Assert.True(NonActief("M11A", "T11_NIEUW"));
			});
		}
	}
}
