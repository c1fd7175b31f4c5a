/*
 * UI tests for the SharePoint and Teams forms, run against a tenant kept in memory
 * (SharePointTenant) and the database reached through Sessie. Start resets the tenant and logs in.
 * Small helpers open a form on a tab, find controls at any depth, click buttons and grid cells,
 * and locate grid rows by cell value. Teams are created directly with clTeams2022. Mappen reads a
 * team's folder paths by joining the tenant's Teams and Mappen tables on GroupId, and LaatsteLog
 * reads the newest PowerShell log row. Forms load asynchronously, so every check on a grid or a
 * result box waits with Ui.Wacht first.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.SharePoint;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 15: SharePoint and Teams (teams, folders, members, master data, PowerShell log, maintenance, conversion).</summary>
	public class SharePointTests
	{
		/// <summary>Logs in on an empty tenant kept in memory.</summary>
		static async Task Start()
		{
			SharePointTenant.Map = "";
			SharePointTenant.Leeg();
			await Sessie.Start();
		}

		static T Open<T>(T frm, string tab) where T : Form
		{
			// The cast goes through Form because C# allows no direct conversion from the type
			// parameter to a class derived from its constraint. A form that is not a ScriptaForm
			// throws InvalidCastException. The same instance is returned, so the form can be
			// opened and kept in one expression.
			clMisaUtil.FormulierOpTabblad((ScriptaUtil.ScriptaForm)(Form)frm, tab);
			return frm;
		}

		/// <summary>
		/// Find with searchAllChildren set to true also searches nested containers; [0] throws when
		/// no control has that name.
		/// </summary>
		static Control Veld(Form f, string naam) => f.Controls.Find(naam, true)[0];

		static void Klik(Form f, string knop) => ((Button)Veld(f, knop)).PerformClick();

		/// <summary>
		/// The list forms keep their grid under the name dgvSelect.
		/// </summary>
		static DataGridView Lijst(Form f) => (DataGridView)Veld(f, "dgvSelect");

		static void KlikCel(DataGridView dgv, string kolom, int regel)
		{
			// OnCellClick is protected, so reflection raises the CellClick event as a real click
			// would. The column index comes from the column name and the row index is passed
			// through.
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, regel) });
		}

		/// <summary>
		/// Index of the first row whose cell text equals the value. A null cell never matches, and
		/// when no row matches First throws InvalidOperationException.
		/// </summary>
		static int Regel(DataGridView dgv, string kolom, string waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[kolom].Value?.ToString() == waarde).Index;

		/// <summary>
		/// Returns what CreateTeam returns; the Oost test passes that value on to AddMedewerker.
		/// </summary>
		static async Task<string> Team(string naam, string nick) => await clTeams2022.CreateTeam(naam, nick, "Team " + naam);

		static string[] Mappen(string nick)
		{
			// Finds the GroupId by nickname, then the paths of every folder row with that GroupId.
			// First throws when the tenant has no team with that nickname.
			string groupId = SharePointTenant.Tabel("Teams").Select().First(r => r["MailNickName"].ToString() == nick)["GroupId"].ToString();
			return SharePointTenant.Tabel("Mappen").Select().Where(r => r["GroupId"].ToString() == groupId).Select(r => r["Pad"].ToString()).ToArray();
		}

		/// <summary>
		/// Ordering LogID descending and taking one row yields the most recently written log entry.
		/// </summary>
		static DataRow LaatsteLog() => Sessie.Query("select * from MA01SPLogPowerShell order by LogID desc limit 1").Rows[0];

		[Fact]
		public void Team_toont_de_teams_van_de_tennant_op_naam_en_Nieuw_opent_Nieuw_Team()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Zeeland", "zeeland");
				await Team("Arnhem", "arnhem");
				FrmTeamsSelect frm = Open(new FrmTeamsSelect(), "TEAMS");
				DataGridView dgv = Lijst(frm);
				// Zeeland was created first, yet Arnhem must come first, so the grid is sorted by
				// name and not by creation order.
				await Ui.Wacht(() => dgv.Rows.Count == 2);
				Assert.Equal(new[] { "Arnhem", "Zeeland" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NaamDisplay"].Value.ToString()));
				Assert.Equal("Team Arnhem", dgv.Rows[0].Cells["TeamDescription"].Value);

				// Clicks the folders button in the zeeland row; the six standard folders must then
				// exist for that team only.
				KlikCel(dgv, "knMappen", Regel(dgv, "MailNickName", "zeeland"));
				await Ui.Wacht(() => Mappen("zeeland").Length == 6);
				Assert.Contains("Shared Documents/General/40 MVO", Mappen("zeeland"));

				Klik(frm, "knScriptaNieuw");
				// Nieuw opens FrmNieuwTeam, which is found among the open forms and not on the
				// grid form.
				await Ui.Wacht(() => Application.OpenForms.OfType<FrmNieuwTeam>().Any());
			});
		}

		[Fact]
		public void Mappen_voegt_de_standaard_mappen_toe_aan_het_team_met_die_naam_en_logt_elke_opdracht()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Project Delta", "delta");
				// SharePoint > Mappen asks the team's nickname; one with a quote is simply not found.
				MenuStrip menu = await MenuTests.Menu(Application.OpenForms.OfType<FrmBelvoBexContainer>().First());
				ToolStripMenuItem mappen = MenuTests.Item(MenuTests.Item(menu, "SharePoint").DropDown, "Mappen");
				// Both answers are registered before the click. The nickname prompt gets a
				// nickname containing a quote, and the not-found box that follows is answered too.
				Task<string> fout = Ui.Beantwoord("niet gevonden", DialogResult.OK);
				Task nickname = FacturerenTests.Invoer("nickname", "d'elta");
				mappen.PerformClick();
				await nickname;
				await fout;
				nickname = FacturerenTests.Invoer("nickname", "delta");
				mappen.PerformClick();
				await nickname;
				// After a valid nickname the six folders appear, listed in the order asserted
				// next.
				await Ui.Wacht(() => Mappen("delta").Length == 6);
				Assert.Equal(new[] { "Shared Documents", "Shared Documents/General", "Shared Documents/General/10 Algemeen", "Shared Documents/General/20 KAM",
					"Shared Documents/General/30 Milieu", "Shared Documents/General/40 MVO" }, Mappen("delta"));
				// The newest log row holds the '10 Algemeen' command, marked as succeeded and
				// logged with the session user admin.
				DataRow log = LaatsteLog();
				Assert.Equal("Add-PnPFolder -Name '10 Algemeen' -Folder 'Shared Documents/General'", log["LogCommando"]);
				Assert.True(Convert.ToBoolean(log["LogGelukt"]));
				Assert.Equal("admin", log["LogGebruiker"]);

				// A second time the folders exist: PowerShell's error is shown and logged as failed.
				fout = Ui.Beantwoord("Foutmelding", DialogResult.OK);
				// Called directly rather than through the menu; the folders exist already, so
				// PowerShell's error reaches the Foutmelding box.
				await clTeams2022.AddStandaardMappen("delta");
				Assert.Contains("already exists", await fout);
				Assert.False(Convert.ToBoolean(LaatsteLog()["LogGelukt"]));
				// Still six folders: the failing run adds no duplicates.
				Assert.Equal(6, Mappen("delta").Length);

				// A text column: true when it is made, false when PowerShell refuses it.
				Assert.True(await clTeams2022.AddKolomTekst("delta", "Klant", "Klant"));
				fout = Ui.Beantwoord("Foutmelding", DialogResult.OK);
				Assert.False(await clTeams2022.AddKolomTekst("delta", "Klant", "Klant"));
				Assert.Contains("duplicate field", await fout);
			});
		}

		[Fact]
		public void Nieuw_Team_maakt_het_team_legt_het_vast_met_mappen_en_sluit_zijn_tabblad()
		{
			Ui.Run(async () =>
			{
				await Start();
				FrmNieuwTeam frm = new FrmNieuwTeam();
				// Set before opening, so that closing the form after a successful create also
				// removes its tab.
				frm.pubCloseTabPageOnClosing = true;
				Open(frm, "Nieuw Team");
				// The name contains a single quote and the description contains double quotes, to
				// check both reach the tenant and the database unchanged.
				Veld(frm, "tbDisplayName").Text = "D'Ouwe Haven";
				Veld(frm, "tbMailNickName").Text = "ouwehaven";
				Veld(frm, "tbDescription").Text = "Haven \"oud\"";
				Task<string> klaar = Ui.Beantwoord("is aangemaakt", DialogResult.OK);
				Klik(frm, "knMaakTeam");
				Assert.Contains("D'Ouwe Haven", await klaar);
				// Either outcome counts as closed: disposed, or merely hidden.
				await Ui.Wacht(() => frm.IsDisposed || !frm.Visible);

				// Single also asserts that exactly one team exists in the tenant.
				DataRow team = SharePointTenant.Tabel("Teams").Select().Single();
				Assert.Equal("D'Ouwe Haven", team["DisplayName"]);
				Assert.Equal("Haven \"oud\"", team["Description"]);
				Assert.Contains("Shared Documents/General/20 KAM", Mappen("ouwehaven"));
				Assert.Equal("D'Ouwe Haven", Sessie.Query("select TeamNaam from MA01SPTeams where TeamCode = 'ouwehaven'").Rows[0][0]);
				// Looking the team up by display name, quote included, must return the same
				// GroupId.
				Assert.Equal(team["GroupId"], await clTeams2022.GetGroupID("D'Ouwe Haven"));
			});
		}

		[Fact]
		public void Nieuw_Team_meldt_een_ontbrekende_naam_en_een_bestaande_nickname_en_blijft_open()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Bestaand", "bestaand");
				FrmNieuwTeam frm = Open(new FrmNieuwTeam(), "Nieuw Team");
				// First try with no name: only the message appears.
				Task<string> leeg = Ui.Beantwoord("Geef de naam", DialogResult.OK);
				Klik(frm, "knMaakTeam");
				await leeg;

				Veld(frm, "tbDisplayName").Text = "Nog een";
				Veld(frm, "tbMailNickName").Text = "bestaand";
				Task<string> fout = Ui.Beantwoord("Foutmelding", DialogResult.OK);
				Klik(frm, "knMaakTeam");
				Assert.Contains("mailNickname already exists", await fout);
				// Waits on the log, as the failed row may be written after the error box has been
				// answered.
				await Ui.Wacht(() => !Convert.ToBoolean(LaatsteLog()["LogGelukt"]));
				Assert.StartsWith("new-team -DisplayName 'Nog een' -MailNickName 'bestaand'", LaatsteLog()["LogCommando"].ToString());
				// After the failure the form stays open, the tenant still holds one team and no
				// database row is added; count(*) comes back as a long, hence 0L.
				Assert.False(frm.IsDisposed);
				Assert.Equal(1, SharePointTenant.Tabel("Teams").Rows.Count);
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01SPTeams where TeamNaam = 'Nog een'").Rows[0][0]);
			});
		}

		[Fact]
		public void Medewerker_alle_teams_maakt_de_medewerker_eigenaar_van_elk_team()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Noord", "noord");
				await Team("Zuid", "zuid");
				// The user is added both to the tenant and as an active employee with the same
				// e-mail, which is the value the combobox selects on.
				SharePointTenant.VoegGebruikerToe("an.alles@misa.nl", "An Alles");
				Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief) values ('AAL', 'An Alles', 'an.alles@misa.nl', 1)");
				FrmDrameviaSharepointMedewerkerAlleTeams frm = Open(new FrmDrameviaSharepointMedewerkerAlleTeams(), "Alle Teams");
				ComboBox medewerker = (ComboBox)Veld(frm, "cbMedewerker");
				// DataSource is null until the employee list has loaded, and setting SelectedValue
				// earlier would find nothing.
				await Ui.Wacht(() => medewerker.DataSource != null);
				medewerker.SelectedValue = "an.alles@misa.nl";
				((CheckBox)Veld(frm, "cbEigenaar")).Checked = true;
				Klik(frm, "knToevoegen");
				// Waits for the summary line, which mentions teams, before reading the whole
				// result text.
				await Ui.Wacht(() => Veld(frm, "tbResultaat").Text.Contains("teams"));
				string resultaat = Veld(frm, "tbResultaat").Text;
				Assert.Contains("Noord: owner", resultaat);
				Assert.Contains("Zuid: owner", resultaat);
				Assert.Contains("an.alles@misa.nl is lid van 2 van de 2 teams", resultaat);
				// The last logged command is a Get-TeamUser lookup by GroupID.
				Assert.StartsWith("Get-TeamUser -GroupID '", LaatsteLog()["LogCommando"].ToString());
			});
		}

		[Fact]
		public void Medewerkers_per_team_toont_per_team_de_rol_van_elke_medewerker()
		{
			Ui.Run(async () =>
			{
				await Start();
				string oost = await Team("Oost", "oost");
				await Team("West", "west");
				SharePointTenant.VoegGebruikerToe("bo.oost@misa.nl", "Bo Oost");
				// The employee's e-mail differs in case from the tenant user's, yet the role must
				// still show, so the match is expected to ignore case.
				Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief) values ('BOO', 'Bo Oost', 'BO.OOST@misa.nl', 1)");
				await clTeams2022.AddMedewerker(oost, "bo.oost@misa.nl");
				FrmMedewerkersPerTeam frm = Open(new FrmMedewerkersPerTeam(), "Medewerkers\r\nPer team");
				DataGridView dgv = Lijst(frm);
				// The grid has one column per employee named by Emp_Nr, so it waits for both team
				// rows and the BOO column.
				await Ui.Wacht(() => dgv.Rows.Count == 2 && dgv.Columns.Contains("BOO"));
				Assert.Equal("member", dgv.Rows[Regel(dgv, "NaamDisplay", "Oost")].Cells["BOO"].Value);
				// A team without that employee shows an empty string, not null.
				Assert.Equal("", dgv.Rows[Regel(dgv, "NaamDisplay", "West")].Cells["BOO"].Value);
			});
		}

		[Fact]
		public void Kolommen_toont_de_actieve_kolommen_Nieuw_en_Bewerk_bewaren_via_de_datalaag()
		{
			Ui.Run(async () =>
			{
				await Start();
				// One active and one inactive column; only active ones may be listed.
				Sessie.Uitvoeren("insert into MA01SPKolommen (KolomCode, KolomDisplayName, KolomType, KolomActief) values ('KLANT', 'Klant', 'Text', 1), ('OUD', 'Oud', 'Text', 0)");
				FrmKolommenSelect frm = Open(new FrmKolommenSelect(), "SP Kolom");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Rows.Count > 0);
				Assert.Contains("KLANT", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KolomCode"].Value.ToString()));
				Assert.DoesNotContain("OUD", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KolomCode"].Value.ToString()));

				KlikCel(dgv, "knBewerk", Regel(dgv, "KolomCode", "KLANT"));
				FrmKolommenMaint maint = null;
				// The assignment inside the lambda keeps the form once it exists and its name
				// field has loaded.
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmKolommenMaint>().FirstOrDefault()) != null && Veld(maint, "tbKolomDisplayName").Text == "Klant");
				Assert.Equal("Text", ((ComboBox)Veld(maint, "mcbSPColumnType")).SelectedValue);
				Veld(maint, "tbKolomDisplayName").Text = "Klantnaam";
				Klik(maint, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select KolomDisplayName from MA01SPKolommen where KolomCode = 'KLANT'").Rows[0][0].ToString() == "Klantnaam");

				Klik(frm, "knScriptaNieuw");
				// The new-record form is the one with pubKeyValueInt 0 that is not disposed, which
				// tells it apart from the edit form opened before. The wait also covers its type
				// combobox being created.
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmKolommenMaint>().FirstOrDefault(f => !f.IsDisposed && f.pubKeyValueInt == 0)) != null && maint.Controls.ContainsKey("mcbSPColumnType"));
				Veld(maint, "tbKolomCode").Text = "PROJ";
				Veld(maint, "tbKolomInternalName").Text = "Projectnummer";
				((ComboBox)Veld(maint, "mcbSPColumnType")).SelectedValue = "MultiChoice";
				Klik(maint, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MA01SPKolommen where KolomCode = 'PROJ'").Rows.Count == 1);
				DataRow nieuw = Sessie.Query("select * from MA01SPKolommen where KolomCode = 'PROJ'").Rows[0];
				Assert.Equal("MultiChoice", nieuw["KolomType"]);
				// KolomList and KolomLogGebruiker were never typed in; saving fills them.
				Assert.Equal("Documenten", nieuw["KolomList"]);
				Assert.Equal("admin", nieuw["KolomLogGebruiker"]);
			});
		}

		[Fact]
		public void Types_en_MW_Type_nieuw_type_bewaren_en_per_medewerker_aan_en_uit_zetten()
		{
			Ui.Run(async () =>
			{
				await Start();
				FrmTeamTypesSelect types = Open(new FrmTeamTypesSelect(), "Types");
				Klik(types, "knScriptaNieuw");
				FrmTeamTypesMaint maint = null;
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmTeamTypesMaint>().FirstOrDefault()) != null);
				Veld(maint, "tbTypeCode").Text = "KAM";
				Veld(maint, "tbTypeDescription").Text = "Kwaliteit, arbo, milieu";
				Veld(maint, "tbTypeVolgorde").Text = "2";
				Klik(maint, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MA01SPTypes where TypeCode = 'KAM'").Rows.Count == 1);
				// TypeID names the grid column for this type: an ID of 7 gives column Type7.
				int typeId = Convert.ToInt32(Sessie.Query("select TypeID from MA01SPTypes where TypeCode = 'KAM'").Rows[0][0]);
				// Awaited so the list is reloaded with the saved type before it is read.
				await types.VerversDGV();
				Assert.Equal("Kwaliteit, arbo, milieu", Lijst(types).Rows[Regel(Lijst(types), "TypeCode", "KAM")].Cells["TypeDescription"].Value);

				FrmMedewerkerTypes frm = Open(new FrmMedewerkerTypes(), "MW Type");
				DataGridView dgv = Lijst(frm);
				string kolom = "Type" + typeId;
				await Ui.Wacht(() => dgv.Columns.Contains(kolom) && dgv.Rows.Count > 0);
				Assert.Equal("KAM", dgv.Columns[kolom].HeaderText);
				DataGridViewCell cel = dgv.Rows[Regel(dgv, "Emp_Nr", "ADM")].Cells[kolom];
				// Setting the cell writes a row for this employee and type, marked active.
				cel.Value = true;
				await Ui.Wacht(() => Sessie.Query("select * from MA01SPMedewerkerTypes where MWTypeEmp_Nr = 'ADM' and MWTypeActief = 1").Rows.Count == 1);
				cel.Value = false;
				await Ui.Wacht(() => Sessie.Query("select * from MA01SPMedewerkerTypes where MWTypeEmp_Nr = 'ADM' and MWTypeActief = 0").Rows.Count == 1);
				// Switching off updates that same row, so one row per employee and type remains.
				Assert.Equal(1, Sessie.Query("select * from MA01SPMedewerkerTypes where MWTypeEmp_Nr = 'ADM'").Rows.Count);
			});
		}

		[Fact]
		public void Medewerkers_toont_account_en_actieve_team_types_en_opent_MW_Type_voor_die_medewerker()
		{
			Ui.Run(async () =>
			{
				await Start();
				Sessie.Uitvoeren("insert into MA01Employee (Emp_Nr, Ad_Name, EmpEmail, Actief) values ('CTY', 'Cor Type', 'cor@misa.nl', 1)");
				// ZZB and ZZA are active with order 1 and 2, ZZC is inactive. All three are linked
				// to CTY, yet only the active ones appear, in TypeVolgorde order: "ZZB, ZZA".
				Sessie.Uitvoeren("insert into MA01SPTypes (TypeCode, TypeVolgorde, TypeActief) values ('ZZB', 1, 1), ('ZZA', 2, 1), ('ZZC', 3, 0)");
				Sessie.Uitvoeren("insert into MA01SPMedewerkerTypes (MWTypeEmp_Nr, MWTypeTypeID, MWTypeActief) select 'CTY', TypeID, 1 from MA01SPTypes where TypeCode like 'ZZ%'");
				FrmSPMedewerkerSelect frm = Open(new FrmSPMedewerkerSelect(), "SPEmployee");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Rows.Count > 1);
				DataGridViewRow cor = dgv.Rows[Regel(dgv, "Emp_Nr", "CTY")];
				Assert.Equal("cor@misa.nl", cor.Cells["EmpEmail"].Value);
				Assert.Equal("ZZB, ZZA", cor.Cells["Types"].Value);

				KlikCel(dgv, "knBewerk", cor.Index);
				FrmMedewerkerTypes types = null;
				// Opened for one employee, the type form lists only that employee's row.
				await Ui.Wacht(() => (types = Application.OpenForms.OfType<FrmMedewerkerTypes>().FirstOrDefault()) != null && Lijst(types).Rows.Count == 1);
				Assert.Equal("CTY", Lijst(types).Rows[0].Cells["Emp_Nr"].Value);
			});
		}

		[Fact]
		public void Tennants_Bewerk_opent_de_tennant_op_zijn_ID_en_bewaart_de_wijziging_zonder_code_niet()
		{
			Ui.Run(async () =>
			{
				await Start();
				// Only the active tenant may be listed, so BRANCHE must not appear.
				Sessie.Uitvoeren("insert into MA01SPTennants (TennantCode, TennantNaam, TennantActief) values ('MISA', 'Misa advies', 1), ('BRANCHE', 'Brancheorganisatie', 0)");
				FrmTennantSelect frm = Open(new FrmTennantSelect(), "SP Tennant");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Count > 0);
				Assert.Equal(new[] { "MISA" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TennantCode"].Value.ToString()));

				KlikCel(dgv, "knBewerk", 0);
				FrmTennantMaint maint = null;
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmTennantMaint>().FirstOrDefault()) != null && Veld(maint, "tbTennantNaam").Text == "Misa advies");
				// A code of only a space counts as missing, and the save is refused with a
				// message.
				Veld(maint, "tbTennantCode").Text = " ";
				Task<string> melding = Ui.Beantwoord("Geef nog een code", DialogResult.OK);
				Klik(maint, "knScriptaBewaar");
				await melding;
				Veld(maint, "tbTennantCode").Text = "MISA";
				Veld(maint, "tbTennantNaam").Text = "Misa advies B.V.";
				Klik(maint, "knScriptaBewaar");
				// A valid save disposes the form. One MISA row afterwards shows it updated the row
				// found by its ID instead of inserting another.
				await Ui.Wacht(() => maint.IsDisposed);
				Assert.Equal("Misa advies B.V.", Sessie.Query("select TennantNaam from MA01SPTennants where TennantCode = 'MISA'").Rows[0][0]);
				Assert.Equal(1, Sessie.Query("select * from MA01SPTennants where TennantCode = 'MISA'").Rows.Count);
			});
		}

		[Fact]
		public void Log_PowerShell_toont_de_nieuwste_instructies_eerst_en_Mislukt_alleen_de_mislukte()
		{
			Ui.Run(async () =>
			{
				await Start();
				// The failed row has the later LogDatum, so newest-first puts it in row 0.
				Sessie.Uitvoeren("insert into MA01SPLogPowerShell (LogGebruiker, LogCommando, LogDatum, LogComputer, LogGelukt) values " +
					"('admin', 'get-team', '2099-01-01 10:00', 'pc', 1), ('admin', 'Add-PnPFolder fout', '2099-01-02 10:00', 'pc', 0)");
				FrmPowerShellLog frm = Open(new FrmPowerShellLog(), "PS Log");
				DataGridView dgv = Lijst(frm);
				await Ui.Wacht(() => dgv.Rows.Count >= 2);
				Assert.Equal("Add-PnPFolder fout", dgv.Rows[0].Cells["LogCommando"].Value);
				Assert.Equal("get-team", dgv.Rows[1].Cells["LogCommando"].Value);

				((RadioButton)Veld(frm, "rbActief")).Checked = true;
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().All(r => !Convert.ToBoolean(r.Cells["LogGelukt"].Value)));
				Assert.Equal("Add-PnPFolder fout", dgv.Rows[0].Cells["LogCommando"].Value);
			});
		}

		[Fact]
		public void Test_voert_de_instructies_uit_toont_de_objecten_en_meldt_een_onbekende_instructie()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Proef", "proef");
				FrmSharepointTest frm = Open(new FrmSharepointTest(), "SP Test");
				Veld(frm, "tbInstructies").Text = "Get-Team -MailNickName 'proef'";
				Klik(frm, "knUitvoeren");
				// The result lists each returned object's properties, preceded by a count line.
				await Ui.Wacht(() => Veld(frm, "tbResultaat").Text.Contains("DisplayName = Proef"));
				Assert.StartsWith("1 object(en)", Veld(frm, "tbResultaat").Text);

				Veld(frm, "tbSite").Text = "https://misaadvies.sharepoint.com/sites/proef";
				// An instruction the tenant does not know yields PowerShell's not-recognized
				// error, and it is logged as failed.
				Veld(frm, "tbInstructies").Text = "Remove-PnPFolder -Name 'x'";
				Task<string> fout = Ui.Beantwoord("Foutmelding", DialogResult.OK);
				Klik(frm, "knUitvoeren");
				Assert.Contains("'Remove-PnPFolder' is not recognized", await fout);
				await Ui.Wacht(() => LaatsteLog()["LogCommando"].ToString() == "Remove-PnPFolder -Name 'x'");
				Assert.False(Convert.ToBoolean(LaatsteLog()["LogGelukt"]));
			});
		}

		[Fact]
		public void Maintenance_2023_legt_de_teams_vast_en_voegt_ontbrekende_actieve_kolommen_een_keer_toe()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Maint Een", "mainteen");
				await Team("Maint Twee", "mainttwee");
				// Deactivates every existing column, so only DOSSIER counts as active; WEG is
				// inserted inactive.
				Sessie.Uitvoeren("update MA01SPKolommen set KolomActief = 0");
				Sessie.Uitvoeren("insert into MA01SPKolommen (KolomCode, KolomDisplayName, KolomInternalName, KolomGroup, KolomList, KolomType, KolomAddToDefaultView, KolomActief) values " +
					"('DOSSIER', 'Dossier', 'Dossiernummer', 'Misa - advies', 'Documenten', 'Text', 1, 1), ('WEG', 'Weg', 'Weg', '', 'Documenten', 'Text', 0, 0)");
				FrmSPMaintenance2023 frm = Open(new FrmSPMaintenance2023(), "SP MAINT");
				Klik(frm, "knBijwerken");
				await Ui.Wacht(() => Veld(frm, "tbResultaat").Text.Contains("kolommen toegevoegd\r\n"));
				// Two teams recorded, and the active column added once to each: two fields, all
				// with the DOSSIER values.
				Assert.Contains("2 teams, 2 vastgelegd, 2 kolommen toegevoegd", Veld(frm, "tbResultaat").Text);
				DataRow[] velden = SharePointTenant.Tabel("Velden").Select();
				Assert.Equal(2, velden.Length);
				Assert.All(velden, v => Assert.Equal("Dossier|Dossiernummer|Text|Misa - advies", $"{v["Title"]}|{v["InternalName"]}|{v["Type"]}|{v["Groep"]}"));
				Assert.Equal(2L, Sessie.Query("select count(*) from MA01SPTeams where TeamCode like 'maint%'").Rows[0][0]);

				// A second run records no teams and adds no columns, since both already exist.
				Klik(frm, "knBijwerken");
				await Ui.Wacht(() => Veld(frm, "tbResultaat").Text.Contains("2 teams, 0 vastgelegd, 0 kolommen toegevoegd"));
				Assert.Equal(2, SharePointTenant.Tabel("Velden").Rows.Count);
			});
		}

		[Fact]
		public void Conversie_2019_zet_mappen_en_bestanden_over_naar_General_van_het_team()
		{
			Ui.Run(async () =>
			{
				await Start();
				await Team("Conversie", "conversie");
				// A unique folder name from a Guid keeps runs from colliding in the temp
				// directory.
				string bron = Path.Combine(Path.GetTempPath(), "sp_conversie_" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(Path.Combine(bron, "Klanten", "Jansen"));
				File.WriteAllText(Path.Combine(bron, "Klanten", "Jansen", "offerte.txt"), "offerte");
				File.WriteAllText(Path.Combine(bron, "lees mij.txt"), "x");
				FrmDrameviaSharePointConversie2019 frm = Open(new FrmDrameviaSharePointConversie2019(), "Conversie");
				Veld(frm, "tbTeam").Text = "conversie";
				Veld(frm, "tbBronMap").Text = bron;
				Klik(frm, "knConverteer");
				await Ui.Wacht(() => Veld(frm, "tbResultaat").Text != "");
				// The two folders are Klanten and Klanten/Jansen, and the two files sit at
				// different depths.
				Assert.Equal("2 mappen en 2 bestanden overgezet naar conversie", Veld(frm, "tbResultaat").Text);
				Assert.Contains("Shared Documents/General/Klanten/Jansen", Mappen("conversie"));
				// Grootte is the file size in bytes: "offerte" is 7 and "x" is 1. Paths are sorted
				// so tenant row order does not matter.
				Assert.Equal(new[] { "Shared Documents/General/Klanten/Jansen/offerte.txt|7", "Shared Documents/General/lees mij.txt|1" },
					SharePointTenant.Tabel("Bestanden").Select().Select(r => r["Pad"] + "|" + r["Grootte"]).OrderBy(p => p));
				// The temp folder is removed only when every assertion above has passed.
				Directory.Delete(bron, true);
			});
		}
	}
}
