/*
 * Covers the project screens: the project list and its edit dialog, projects without a product
 * group, code checks, closing projects, copying projects between administrations, project
 * activities and actions, status master data and the activity report. Data is set up with the
 * Project, Administratie and Activiteit insert helpers, and forms are opened on a tab with Open. A
 * modal dialog is handled by a Dialoog task that is created before the cell click or button click
 * that opens it and awaited after that click. Cell clicks call the grid's protected OnCellClick
 * through reflection. Results are read back with Sessie.Query and Waarde, or from the grid rows.
 */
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
		/// <summary>
		/// Searches the whole control tree; First throws InvalidOperationException when no control
		/// has the name.
		/// </summary>
		static Control Veld(Control f, string naam) => f.Controls.Find(naam, true).First();
		static DataGridView Lijst(Control f) => (DataGridView)Veld(f, "dgvSelect");
		static void Klik(Control f, string naam) => ((Button)Veld(f, naam)).PerformClick();

		/// <summary>Clicks a cell of the list as the user does (the form's CellClick handler runs).</summary>
		static void KlikCel(DataGridView dgv, string kolom, int regel) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });

		/// <summary>
		/// Returns the grid index of the first row whose cell text equals the value.
		/// Convert.ToString turns null and DBNull into an empty string, and First throws if no row
		/// matches.
		/// </summary>
		static int Regel(DataGridView dgv, string kolom, string waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == waarde).Index;

		/// <summary>Waits for the modal form T to show and lets the test work in it (started before the click that opens it).</summary>
		static async Task Dialoog<T>(Func<T, Task> actie) where T : Form
		{
			T f = null;
			// Polls Application.OpenForms for a visible modal form of type T. The assignment
			// inside the lambda keeps the form that was found, so the action can work in it once
			// the wait ends.
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal)) != null);
			// A failing step closes the dialog, so the test reports it instead of hanging in it.
			try { await actie(f); }
			catch { f.DialogResult = DialogResult.Cancel; throw; }
		}

		/// <summary>
		/// Returns the same form, so a test can open it and keep a typed reference in one
		/// statement.
		/// </summary>
		static T Open<T>(T frm, string tab) where T : ScriptaUtil.ScriptaForm
		{
			clMisaUtil.FormulierOpTabblad(frm, tab);
			return frm;
		}

		/// <summary>
		/// Every project gets project leader ADM and project type 1; a missing product group is
		/// stored as NULL through DBNull.Value.
		/// </summary>
		static int Project(string code, string adm, string omschrijving, bool nonActief = false, object productGroep = null) =>
			Sessie.Uitvoeren("insert into MA01Projects (Proj_Code, Adm_Code, Proj_Desc, Emp_Nr, ProductGroepNummer, ProjectTypeNummer, ProjectNonActief) values (@p0, @p1, @p2, 'ADM', @p3, 1, @p4)",
				code, adm, omschrijving, productGroep ?? DBNull.Value, nonActief);

		static void Administratie(string code, int jaar)
		{
			// The administration's name is its code, and it is neither the default nor hidden. The
			// pick lists are then refreshed, so that Kies and the copy form can select the new
			// code.
			Sessie.Uitvoeren("insert into MA01Administraties (AdminCode, AdministratieNaam, Jaar, DefaultAdministratie, AdminActief, ZichtbaarIedereen) values (@p0, @p0, @p1, 0, 1, 1)", code, jaar);
			clMisaMCB.VerversStamtabellenMCB();
		}

		/// <summary>
		/// Rows[0] throws if the project does not exist in that administration.
		/// </summary>
		static bool NonActief(string code, string adm) =>
			Convert.ToBoolean(Sessie.Query("select ProjectNonActief from MA01Projects where Proj_Code = @p0 and Adm_Code = @p1", code, adm).Rows[0][0]);

		/// <summary>Chooses an administration in the pick list and refreshes the list, as the user does.</summary>
		static async Task Kies(Form f, string mcb, string adm, int regels)
		{
			((ComboBox)Veld(f, mcb)).SelectedValue = adm;
			// The list reloads only on Ververs, and the wait requires the exact row count for the
			// chosen administration.
			Klik(f, "knScriptaVervers");
			await Ui.Wacht(() => Lijst(f).Rows.Count == regels);
		}

		/// <summary>
		/// Sorted, so that comparisons with expected arrays do not depend on the grid's order.
		/// </summary>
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
				// Project type 1 must show as ALG, and the year must come from the MISA_2016
				// administration. The non-active P11B must not be listed.
				Assert.Equal("ALG", dgv.Rows[r].Cells["ProjectTypeCode"].Value);
				Assert.Equal(2016, Convert.ToInt32(dgv.Rows[r].Cells["Jaar"].Value));
				Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), x => Convert.ToString(x.Cells["Proj_Code"].Value) == "P11B");

				// Created before KlikCel, because the edit dialog opens modally from the click and
				// the test must already be waiting for it.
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
				// The leader and project type were not touched in the dialog and must stay as
				// inserted, so saving must not overwrite fields that the dialog leaves alone.
				Assert.Equal("ADM", p["Emp_Nr"]);
				Assert.Equal(1, Convert.ToInt32(p["ProjectTypeNummer"]));
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["Proj_Desc"].Value) == "Advies provincie"));
			});
		}

		[Fact]
		public void Projecten_zonder_productgroep_krijgen_er_een_via_Bewerk_en_verdwijnen_dan_uit_de_lijst()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// G11B gets this group and is therefore not listed, while G11A has none and is
				// listed until the dialog gives it group 1111.
				Sessie.Uitvoeren("insert into MA01ProductGroep (ProductGroepNummer, ProductGroepCode, ProductGroepOmschrijving, ProductGroepActief) values (1111, 'PG11', 'Advies', 1)");
				Project("G11A", "MISA_2016", "Zonder groep");
				Project("G11B", "MISA_2016", "Met groep", false, 1111);
				var frm = Open(new FrmBelvoBexProjectsWithoutProductGroepSelect(), "Proj-Groep");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code") && Lijst(frm).Rows.Count > 0);
				Assert.Contains("G11A", Codes(Lijst(frm)));
				Assert.DoesNotContain("G11B", Codes(Lijst(frm)));

				Task bewerk = Dialoog<FrmBelvoBexProjectMaint>(async m =>
				{
					await Ui.Wacht(() => Veld(m, "tbProjCode").Text == "G11A" && m.Controls.ContainsKey("mcbProductGroep"));
					((ComboBox)Veld(m, "mcbProductGroep")).SelectedValue = 1111;
					Klik(m, "knScriptaBewaar");
				});
				KlikCel(Lijst(frm), "knBewerk", Regel(Lijst(frm), "Proj_Code", "G11A"));
				await bewerk;
				Assert.Equal(1111, Convert.ToInt32(Waarde("select ProductGroepNummer from MA01Projects where Proj_Code = 'G11A'")));
				await Ui.Wacht(() => !Codes(Lijst(frm)).Contains("G11A"));
			});
		}

		[Fact]
		public void Project_bewaren_weigert_een_lege_of_dubbele_projectcode_in_dezelfde_administratie()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("D11A", "MISA_2016", "Bestaat");
				var frm = Open(new FrmBelvoBexProjectSelect(), "Projecten");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code"));
				Task nieuw = Dialoog<FrmBelvoBexProjectMaint>(async m =>
				{
					// Nieuw fills in the administration of the list, here MISA_2016. The test
					// saves first with an empty code, which must be refused, and then with D11A,
					// which already exists there.
					await Ui.Wacht(() => Veld(m, "tbAdmCode").Text == "MISA_2016");
					Task<string> leeg = Ui.Beantwoord("Vul projectcode", DialogResult.OK);
					Klik(m, "knScriptaBewaar");
					await leeg;
					Veld(m, "tbProjCode").Text = "D11A";
					Veld(m, "tbProjDesc").Text = "Dubbel";
					Task<string> dubbel = Ui.Beantwoord("bestaat al", DialogResult.OK);
					Klik(m, "knScriptaBewaar");
					Assert.Contains("MISA_2016", await dubbel);
					// The same code in another administration is allowed, so this save must close
					// the dialog and write the row for T11_ANDER.
					Veld(m, "tbAdmCode").Text = "T11_ANDER";
					Klik(m, "knScriptaBewaar");
				});
				Klik(frm, "knScriptaNieuw");
				await nieuw;
				// Still exactly one D11A in MISA_2016, so the refused save wrote nothing there.
				Assert.Equal(1L, Waarde("select count(*) from MA01Projects where Proj_Code = 'D11A' and Adm_Code = 'MISA_2016'"));
				Assert.Equal("Dubbel", Waarde("select Proj_Desc from MA01Projects where Proj_Code = 'D11A' and Adm_Code = 'T11_ANDER'"));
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
				// A11X lies in another administration, so exactly the two T11_AFS projects must be
				// listed.
				await Kies(frm, "mcbAdministraties", "T11_AFS", 2);

				// Clicking the non-active cell closes that one project at once, without a save
				// button.
				KlikCel(Lijst(frm), "ProjectNonActief", Regel(Lijst(frm), "Proj_Code", "A11A"));
				await Ui.Wacht(() => NonActief("A11A", "T11_AFS"));
				Assert.False(NonActief("A11B", "T11_AFS"));

				// Answering No to the question, which must name the administration, must leave
				// A11B open; Yes then closes the remaining projects of T11_AFS only, and A11X
				// stays open.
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
				// K11A is active with group 1, K11B is closed, and K11C already exists in the
				// default administration. Only K11A is active and missing from the target, so only
				// it may be listed and copied.
				Project("K11A", "T11_2015", "Lopend", false, 1);
				Project("K11B", "T11_2015", "Afgesloten", true);
				Project("K11C", "T11_2015", "Al over");
				Project("K11C", "MISA_2016", "Al over");
				FrmBelvoBexProjectsCopy frm = Open(new FrmBelvoBexProjectsCopy(), "Projecten_C");
				// Naar is the default administration (2016), Van the one of the year before.
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("Proj_Code"));
				// The source administration defaults to the administration of the year before the
				// default administration (2016), here T11_2015.
				Assert.Equal("T11_2015", ((ComboBox)Veld(frm, "mcbAdministratieVan")).SelectedValue);
				Assert.Equal(new[] { "K11A" }, Codes(Lijst(frm)));

				Task<string> vraag = Ui.Beantwoord("kopiëren naar", DialogResult.Yes);
				Task<string> klaar = Ui.Beantwoord("gekopieerd", DialogResult.OK);
				Klik(frm, "knKopieer");
				Assert.Contains("1 projecten van T11_2015", await vraag);
				await klaar;
				DataTable k = Sessie.Query("select * from MA01Projects where Proj_Code = 'K11A' order by Adm_Code");
				// Ordered by Adm_Code, MISA_2016 comes before T11_2015; the copy must get its own
				// Proj_Nummer and keep the description and product group.
				Assert.Equal(new[] { "MISA_2016", "T11_2015" }, k.Rows.Cast<DataRow>().Select(r => (string)r["Adm_Code"]).ToArray());
				Assert.NotEqual(k.Rows[0]["Proj_Nummer"], k.Rows[1]["Proj_Nummer"]);
				Assert.Equal("Lopend", k.Rows[0]["Proj_Desc"]);
				Assert.Equal(1, Convert.ToInt32(k.Rows[0]["ProductGroepNummer"]));
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01Projects where Proj_Code = 'K11B' and Adm_Code = 'MISA_2016'").Rows[0][0]);
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01Projects where Proj_Code = 'K11C' and Adm_Code = 'MISA_2016'").Rows[0][0]);
				// After copying, K11A is no longer missing from the target, so the list becomes
				// empty.
				await Ui.Wacht(() => Lijst(frm).Rows.Count == 0);

				// The same administration on both sides copies nothing.
				((ComboBox)Veld(frm, "mcbAdministratieVan")).SelectedValue = "MISA_2016";
				// Choosing MISA_2016 as both source and target must be refused with a message.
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
				// Invoice 1101 is open with M11A in its header, and 1102 is open with project VERZ
				// in its header. 1103 is booked, so its header project M11C and its line project
				// M11D do not count; 1104 is cancelled, so its header project M11D does not count
				// either.
				Sessie.Uitvoeren("insert into MA01ConceptFactuur (ConceptFactuurVolgnummer, ConceptFactuurProj_Code, ConceptFactuurGeboekt, ConceptFactuurGeannuleerd) values (1101, 'M11A', 0, 0), (1102, 'VERZ', 0, 0), (1103, 'M11C', 1, 0), (1104, 'M11D', 0, 1)");
				Sessie.Uitvoeren("insert into MA01ConceptFactuurRegels (ConceptFactuurRegelNummer, ConceptFactuurVolgnummer, ConceptFactuurRegelProject) values (1101, 1102, 'M11B'), (1102, 1103, 'M11D')");
				FrmBelvoBexProjectsCopy frm = new FrmBelvoBexProjectsCopy();
				// Switches the copy form to taking the projects used on open concept invoices
				// instead of all missing projects.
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
				// M11A is copied even though it was non-active, and it stays non-active in
				// T11_NIEUW.
				Assert.True(NonActief("M11A", "T11_NIEUW"));
			});
		}

		/// <summary>
		/// The cast to object is needed so that ?? can fall back to DBNull.Value for a missing next
		/// action date.
		/// </summary>
		static int Activiteit(string project, string omschrijving, bool gereed = false, string volgende = null) =>
			Sessie.Uitvoeren("insert into MA01StatusProject (StatusProjectProject, StatusProjectOmschrijving, StatusProjectProjectLeider, StatusProjectGereed, StatusProjectActief, StatusProjectVolgendeActie) values (@p0, @p1, 'ADM', @p2, 1, @p3)",
				project, omschrijving, gereed, (object)volgende ?? DBNull.Value);

		/// <summary>
		/// Returns the first cell of the first row and throws if there are none. count(*) comes
		/// back as a long, which is why the counts are compared with 1L and 0L.
		/// </summary>
		static object Waarde(string sql, params object[] p) => Sessie.Query(sql, p).Rows[0][0];

		[Fact]
		public void ProjectActiviteit_Bewerk_maakt_de_eerste_activiteit_van_een_project_met_uren_en_statushistorie()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("S11A", "MISA_2016", "Activiteiten project");
				Sessie.Uitvoeren("insert into MA01StatusProjectStatus (StatusCode, StatusOmschrijving, StatusActief) values ('S11OPEN', 'Open', 1)");
				int status = Convert.ToInt32(Waarde("select StatusID from MA01StatusProjectStatus where StatusCode = 'S11OPEN'"));
				var frm = Open(new ProjectActies.FrmBelvoBexProjectStatusSelect(), "Project\r\nActiviteit");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("knBewerk") && Lijst(frm).Rows.Count > 0);
				int r = Regel(Lijst(frm), "Proj_Code", "S11A");
				// A project with no activities shows 0. Bewerk then opens the edit dialog directly
				// for a new activity, filled in with the project and leader ADM.
				Assert.Equal(0L, Convert.ToInt64(Lijst(frm).Rows[r].Cells["Activiteiten"].Value));

				Task nieuw = Dialoog<ProjectActies.FrmBelvoBexProjectStatusMaint>(async m =>
				{
					await Ui.Wacht(() => m.Controls.ContainsKey("mcbEmployee") && Convert.ToString(((ComboBox)Veld(m, "mcbEmployee")).SelectedValue) == "ADM");
					Assert.Equal("S11A", Veld(m, "tbStatusProjectProject").Text);
					Veld(m, "tbStatusProjectOmschrijving").Text = "Rapportage opstellen";
					((ComboBox)Veld(m, "mcbProjectStatus")).SelectedValue = status;
					// The deadline uses day-month-year and the hours use a decimal comma. These
					// are expected back as 31 December 2030 and 2.5 hours booked to ADM, together
					// with a status history row that holds the chosen status.
					Veld(m, "tbStatusProjectDeadline").Text = "31-12-2030";
					Veld(m, "tbUren").Text = "2,5";
					Klik(m, "knScriptaBewaar");
				});
				KlikCel(Lijst(frm), "knBewerk", r);
				await nieuw;
				DataRow a = Sessie.Query("select * from MA01StatusProject where StatusProjectProject = 'S11A'").Rows[0];
				Assert.Equal("Rapportage opstellen", a["StatusProjectOmschrijving"]);
				Assert.Equal(status, Convert.ToInt32(a["StatusProjectStatus"]));
				Assert.Equal(new DateTime(2030, 12, 31), a["StatusProjectDeadline"]);
				Assert.Equal("admin", a["StatusProjectLogGebruiker"]);
				Assert.Equal(2.5, Convert.ToDouble(Waarde("select sum(StatusTijdbestedingUren) from MA01StatusTijdbesteding where StatusTijdbestedingProjectID = @p0 and StatusTijdbestedingProjectLeider = 'ADM'", a["StatusProjectID"])));
				Assert.Equal(status, Convert.ToInt32(Waarde("select StatusProjectStatus from MA01StatusHistorie where StatusProjectID = @p0", a["StatusProjectID"])));
			});
		}

		[Fact]
		public void ProjectActiviteit_met_meerdere_activiteiten_vraagt_welke_en_annuleren_opent_niets()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("S11B", "MISA_2016", "Twee activiteiten");
				Activiteit("S11B", "Eerste");
				Activiteit("S11B", "Tweede");
				var frm = Open(new ProjectActies.FrmBelvoBexProjectStatusSelect(), "Project\r\nActiviteit");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("knBewerk") && Lijst(frm).Rows.Count > 0);
				int r = Regel(Lijst(frm), "Proj_Code", "S11B");
				Assert.Equal(2L, Convert.ToInt64(Lijst(frm).Rows[r].Cells["Activiteiten"].Value));

				// With two activities, Bewerk first opens a pick list. Closing it must open no
				// edit dialog; the 300 ms delay gives such a dialog time to appear before the
				// assertion.
				Task annuleer = Dialoog<ProjectActies.FrmBelvoBexProjectStatusSubSelect>(async k => { await Ui.Wacht(() => Lijst(k).Rows.Count == 2); k.Close(); });
				KlikCel(Lijst(frm), "knBewerk", r);
				await annuleer;
				await Task.Delay(300);
				Assert.Empty(Application.OpenForms.OfType<ProjectActies.FrmBelvoBexProjectStatusMaint>());

				// Both dialog tasks are created before the click, because the pick list and then
				// the edit dialog open one after the other from the same click.
				Task kies = Dialoog<ProjectActies.FrmBelvoBexProjectStatusSubSelect>(async k =>
				{
					await Ui.Wacht(() => Lijst(k).Rows.Count == 2);
					KlikCel(Lijst(k), "knKies", Regel(Lijst(k), "StatusProjectOmschrijving", "Tweede"));
				});
				Task bewerk = Dialoog<ProjectActies.FrmBelvoBexProjectStatusMaint>(async m =>
				{
					await Ui.Wacht(() => Veld(m, "tbStatusProjectOmschrijving").Text == "Tweede");
					// The project field must stay enabled but read-only when an existing activity
					// is edited.
					Assert.True(Veld(m, "tbStatusProjectProject").Enabled && ((TextBox)Veld(m, "tbStatusProjectProject")).ReadOnly);
					Klik(m, "knScriptaSluit");
				});
				KlikCel(Lijst(frm), "knBewerk", r);
				await kies;
				await bewerk;
			});
		}

		[Fact]
		public void ProjectActies_toont_open_acties_op_datum_en_Nieuw_weigert_een_onbekend_project()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Project("A11P", "MISA_2016", "Acties");
				// Later and Eerder are open with next action dates in February and January 2031,
				// and Klaar is finished. The list must leave out Klaar and show Eerder before
				// Later, sorted by next action date.
				Activiteit("A11P", "Later", false, "2031-02-01");
				Activiteit("A11P", "Eerder", false, "2031-01-01");
				Activiteit("A11P", "Klaar", true, "2030-01-01");
				var frm = Open(new ProjectActies.FrmBelvoBexProjectActiesSelect(), "ProjectActies");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("knBewerk") && Lijst(frm).Rows.Count > 0);
				string[] acties = Lijst(frm).Rows.Cast<DataGridViewRow>().Where(x => Convert.ToString(x.Cells["StatusProjectProject"].Value) == "A11P").Select(x => Convert.ToString(x.Cells["StatusProjectOmschrijving"].Value)).ToArray();
				Assert.Equal(new[] { "Eerder", "Later" }, acties);

				Task nieuw = Dialoog<ProjectActies.FrmBelvoBexProjectStatusMaint>(async m =>
				{
					await Ui.Wacht(() => m.Controls.ContainsKey("mcbEmployee") && ((ComboBox)Veld(m, "mcbEmployee")).Items.Count > 0);
					Veld(m, "tbStatusProjectProject").Text = "GEEN11";
					Veld(m, "tbStatusProjectOmschrijving").Text = "Offerte";
					// Project GEEN11 does not exist, so the save must be refused. The same dialog
					// is then saved for A11P with Gereed checked, and the finished date must be
					// set to today.
					Task<string> fout = Ui.Beantwoord("bestaat niet", DialogResult.OK);
					Klik(m, "knScriptaBewaar");
					await fout;
					Veld(m, "tbStatusProjectProject").Text = "A11P";
					((CheckBox)Veld(m, "cbStatusProjectGereed")).Checked = true;
					Klik(m, "knScriptaBewaar");
				});
				Klik(frm, "knScriptaNieuw");
				await nieuw;
				Assert.Equal(0L, Waarde("select count(*) from MA01StatusProject where StatusProjectProject = 'GEEN11'"));
				Assert.Equal(DateTime.Today, Waarde("select StatusProjectGereedDatum from MA01StatusProject where StatusProjectOmschrijving = 'Offerte'"));
			});
		}

		[Fact]
		public void Status_stamgegevens_nieuw_unieke_code_en_bewaren_na_wijziging_door_een_ander_geweigerd()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				var frm = Open(new ProjectActies.FrmBelvoBexProjectStatusStamSelect(), "Stam\r\nstatus");
				await Ui.Wacht(() => Lijst(frm).Columns.Contains("knBewerk"));
				// Creates the dialog task for a new status with the given code. If an error
				// message is expected, it is answered and the dialog is closed; otherwise Bewaar
				// is expected to close the dialog.
				Func<string, string, Task> nieuw = (code, melding) => Dialoog<ProjectActies.FrmBelvoBexProjectStatusStamMaint>(async m =>
				{
					Veld(m, "tbStatusCode").Text = code;
					Veld(m, "tbStatusOmschrijving").Text = "Wacht op klant";
					if (melding != null) { Task<string> fout = Ui.Beantwoord(melding, DialogResult.OK); Klik(m, "knScriptaBewaar"); await fout; Klik(m, "knScriptaSluit"); }
					else { Klik(m, "knScriptaBewaar"); }
				});
				Task t = nieuw("S11WACHT", null);
				Klik(frm, "knScriptaNieuw");
				await t;
				await Ui.Wacht(() => Lijst(frm).Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["StatusCode"].Value) == "S11WACHT"));
				// A status saved through the dialog must be active by default, and a second save
				// with the same code must be refused, leaving one row.
				Assert.True(Convert.ToBoolean(Waarde("select StatusActief from MA01StatusProjectStatus where StatusCode = 'S11WACHT'")));
				t = nieuw("S11WACHT", "bestaat al");
				Klik(frm, "knScriptaNieuw");
				await t;
				Assert.Equal(1L, Waarde("select count(*) from MA01StatusProjectStatus where StatusCode = 'S11WACHT'"));

				Task bewerk = Dialoog<ProjectActies.FrmBelvoBexProjectStatusStamMaint>(async m =>
				{
					await Ui.Wacht(() => Veld(m, "tbStatusCode").Text == "S11WACHT");
					// After the dialog has loaded the row, its change date is moved an hour ahead,
					// so the stored row is newer than the loaded one. The save must then be
					// refused, and the description must keep its old value.
					Sessie.Uitvoeren("update MA01StatusProjectStatus set StatusLastChangeDate = now() + interval 1 hour where StatusCode = 'S11WACHT'");
					Veld(m, "tbStatusOmschrijving").Text = "Overschreven";
					Task<string> fout = Ui.Beantwoord("kunnen niet bewaard worden", DialogResult.OK);
					Klik(m, "knScriptaBewaar");
					await fout;
					Klik(m, "knScriptaSluit");
				});
				KlikCel(Lijst(frm), "knBewerk", Regel(Lijst(frm), "StatusCode", "S11WACHT"));
				await bewerk;
				Assert.Equal("Wacht op klant", Waarde("select StatusOmschrijving from MA01StatusProjectStatus where StatusCode = 'S11WACHT'"));
			});
		}

		[Fact]
		public void Rapport_project_activiteiten_toont_de_open_activiteiten_met_geboekte_uren()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Activities for R11A with no project row. Three hours are booked to the open
				// activity only, so the report must list just that one with 3 hours.
				Activiteit("R11A", "Open rapportactiviteit");
				Activiteit("R11A", "Gereed rapportactiviteit", true);
				Sessie.Uitvoeren("insert into MA01StatusTijdbesteding (StatusTijdbestedingProjectID, StatusTijdbestedingUren, StatusTijdbestedingActief) select StatusProjectID, 3, 1 from MA01StatusProject where StatusProjectOmschrijving = 'Open rapportactiviteit'");
				var frm = Open(new Rapporten.FrmBelvoBexReportProjectStatus(), "Rapport ProjectStatus");
				await Ui.Wacht(() => frm.Controls.ContainsKey("mcbEmployee"));
				Klik(frm, "knPreview");
				Form voorbeeld = null;
				await Ui.Wacht(() => (voorbeeld = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Project Activiteiten")) != null);
				// The preview form is found by its title, and its first grid, at any depth, is
				// expected to be bound directly to a DataTable.
				DataTable dt = (DataTable)AlleControls(voorbeeld).OfType<DataGridView>().First().DataSource;
				DataRow[] r11 = dt.Select("Project = 'R11A'");
				Assert.Single(r11);
				Assert.Equal("Open rapportactiviteit", r11[0]["Activiteit"]);
				Assert.Equal(3.0, Convert.ToDouble(r11[0]["Uren"]));
				voorbeeld.Close();
			});
		}

		/// <summary>
		/// Returns each child control followed by all of its descendants, depth first.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> AlleControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AlleControls(x)));
	}
}
