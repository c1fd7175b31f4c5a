/*
 * Drives the Applicatie and Help menu tools the way a user would, and checks the results in the
 * database or in the form's grid. Each test awaits Sessie.Start inside Ui.Run, creates a form and
 * puts it on a tab with clMisaUtil.FormulierOpTabblad. It then sets control texts or bound row
 * values, clicks buttons and polls with Ui.Wacht, because the forms load and save asynchronously.
 * A dialog raised by the code under test is answered by a Ui.Beantwoord task created before the
 * click that raises it and awaited after it. Rows that a test inserts or changes stay in the
 * database, and later steps of the same test read them back.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 17: the framework tools of the Applicatie and Help menus, opened as the menu handlers open them.</summary>
	public class FrameworkToolsTests
	{
		/// <summary>
		/// Searches the whole control tree, since searchAllChildren is true, and casts the first
		/// match. A name that matches nothing makes the [0] index throw, and a control of another
		/// type makes the cast throw.
		/// </summary>
		static T Zoek<T>(Form f, string naam) where T : Control => (T)f.Controls.Find(naam, true)[0];
		static DataGridView Lijst(Form f) => Zoek<DataGridView>(f, "dgvSelect");
		/// <summary>
		/// The index is a grid row index, so it follows the grid's display order; the DataRowView
		/// gives access to the underlying DataRow.
		/// </summary>
		static DataRowView Regel(DataGridView dgv, int i) => (DataRowView)dgv.Rows[i].DataBoundItem;
		static void Klik(Form f, string knop) => Zoek<Button>(f, knop).PerformClick();

		/// <summary>
		/// The SQL Update form runs a statement and shows the affected count; the LogSQL form must
		/// then list that statement with the calling form and the user.
		/// </summary>
		[Fact]
		public void SQL_Update_voert_uit_en_LogSQL_toont_de_opdracht()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmScriptaRunSQL frm = new FrmScriptaRunSQL();
				clMisaUtil.FormulierOpTabblad(frm, "SQL Update");
				// The where clause selects the single RAP category, so the result label must
				// report exactly one affected row.
				Zoek<TextBox>(frm, "tbSQL").Text = "update MAccBevoegdheidCategorieen set BevoegdheidCategorieOmschrijving = 'Via SQL Update' where BevoegdheidCategorie = 'RAP'";
				Klik(frm, "knUitvoeren");
				// The statement runs asynchronously, so the test polls the result label instead of
				// reading it right after the click.
				await Ui.Wacht(() => Zoek<Label>(frm, "lblResultaat").Text == "1 regel(s) geraakt");
				Assert.Equal("Via SQL Update", Sessie.Query("select BevoegdheidCategorieOmschrijving from MAccBevoegdheidCategorieen where BevoegdheidCategorie = 'RAP'").Rows[0][0]);

				ScriptaLogSQL log = new ScriptaLogSQL();
				clMisaUtil.FormulierOpTabblad(log, "LogSQL");
				await Ui.Wacht(() => Lijst(log).Rows.Count > 0);
				// Row 0 is taken as the most recent log entry, so the log list is expected to show
				// the newest statement first.
				DataRowView laatste = Regel(Lijst(log), 0);
				Assert.Contains("Via SQL Update", laatste["LogSQLInstructie"].ToString());
				Assert.Equal("FrmScriptaRunSQL", laatste["LogSQLFunctie"]);
				Assert.Equal("admin", laatste["LogSQLGebruiker"]);

				// A failing statement is reported and counts nothing.
				((TabControl)frm.Parent.Parent).SelectedTab = (TabPage)frm.Parent;
				// Before this, the SQL Update tab is brought to the front again, because the
				// LogSQL form had taken the selected tab. The answer task is created before the
				// click so that the database error dialog is answered when it appears. After that,
				// the label must read "Niet uitgevoerd".
				Task<string> fout = Ui.Beantwoord("Fout bij database", DialogResult.OK);
				Zoek<TextBox>(frm, "tbSQL").Text = "update BestaatNiet set x = 1";
				Klik(frm, "knUitvoeren");
				await fout;
				await Ui.Wacht(() => Zoek<Label>(frm, "lblResultaat").Text == "Niet uitgevoerd");
			});
		}

		/// <summary>
		/// The SQL Select form runs only select statements and puts the row count into its tab
		/// title.
		/// </summary>
		[Fact]
		public void SQL_Select_toont_regels_op_zijn_tabblad_en_weigert_wijzigingen()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				FrmScriptaSQLResults frm = new FrmScriptaSQLResults();
				// These four properties name the container form, its tab control and the tab this
				// form sits on, and close the tab when the form closes; the tab title checked
				// below depends on the form finding its own tab.
				frm.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
				frm.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
				frm.pubNaamTabblad = "SQL Select";
				frm.pubCloseTabPageOnClosing = true;
				clMisaUtil.FormulierOpTabblad(frm, "SQL Select");
				// The expected count comes straight from the database; aantal > 0 in the wait
				// keeps the test from passing on an empty result where both counts are 0.
				int aantal = Convert.ToInt32(Sessie.Query("select count(*) from MAccBevoegdheden where BevoegdheidCategorie = 'RAP'").Rows[0][0]);
				Zoek<TextBox>(frm, "tbSQL").Text = "select BevoegdheidCode from MAccBevoegdheden where BevoegdheidCategorie = 'RAP'";
				Klik(frm, "knScriptaVervers");
				await Ui.Wacht(() => Lijst(frm).Rows.Count == aantal && aantal > 0);
				// With, for example, 5 RAP permissions, the tab title becomes "SQL Select (5)".
				Assert.Equal("SQL Select (" + aantal + ")", ((TabPage)frm.Parent).Text);

				// A delete statement must be refused with an "Alleen select" message. The
				// unchanged count afterwards shows that it did not run.
				Task<string> geweigerd = Ui.Beantwoord("Alleen select", DialogResult.OK);
				Zoek<TextBox>(frm, "tbSQL").Text = "delete from MAccBevoegdheden";
				Klik(frm, "knScriptaVervers");
				await geweigerd;
				Assert.Equal(aantal, Convert.ToInt32(Sessie.Query("select count(*) from MAccBevoegdheden where BevoegdheidCategorie = 'RAP'").Rows[0][0]));
			});
		}

		[Fact]
		public void User_messages_toont_de_bewaarde_meldingen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Task<string> melding = Ui.Beantwoord("Melding voor het log", DialogResult.OK);
				// The extra arguments (true, an empty string and the form name) are expected to
				// store the message as well. The wait below looks for exactly one MAccUserMessages
				// row with this text.
				ScriptaMessageBoxNew.Show("Melding voor het log", "Test", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "FrameworkToolsTests");
				await melding;
				await Ui.Wacht(() => Sessie.Query("select * from MAccUserMessages where UserMessageTekst = 'Melding voor het log'").Rows.Count == 1);

				FrmScriptaUserMessages frm = new FrmScriptaUserMessages();
				clMisaUtil.FormulierOpTabblad(frm, "Messages");
				await Ui.Wacht(() => Lijst(frm).Rows.Count > 0);
				// Row 0 must be the message just stored, so the messages list is expected to show
				// the newest first; the user and form columns come from the Show call above.
				DataRowView laatste = Regel(Lijst(frm), 0);
				Assert.Equal("Melding voor het log", laatste["UserMessageTekst"]);
				Assert.Equal("admin", laatste["UserName"]);
				Assert.Equal("FrameworkToolsTests", laatste["UserMessageFormulier"]);
				Assert.True(Lijst(frm).ReadOnly);
			});
		}

		/// <summary>
		/// Adds a permission category and a permission code through their list forms, checks that a
		/// user holding the code passes the category check, and then deletes the category through
		/// the list.
		/// </summary>
		[Fact]
		public void Bevoegdheden_en_categorieen_toevoegen_wijzigen_en_verwijderen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmScriptaBevoegdheidCategorieSelect cat = new FrmScriptaBevoegdheidCategorieSelect();
				clMisaUtil.FormulierOpTabblad(cat, "BevoegdCat");
				await Ui.Wacht(() => Lijst(cat).Rows.Count > 0);
				Klik(cat, "knScriptaNieuw");
				// Nieuw appends the new row at the end of the list, so the last grid row is the
				// one to fill in.
				DataRowView nieuw = Regel(Lijst(cat), Lijst(cat).Rows.Count - 1);
				// Values are set on the DataRow rather than on the grid cells, so they reach the
				// bound table without cell editing or validation.
				nieuw.Row["BevoegdheidCategorie"] = "TST";
				nieuw.Row["BevoegdheidCategorieOmschrijving"] = "Testcategorie";
				Klik(cat, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MAccBevoegdheidCategorieen where BevoegdheidCategorie = 'TST'").Rows.Count == 1);

				FrmScriptaBevoegdhedenSelect bev = new FrmScriptaBevoegdhedenSelect();
				clMisaUtil.FormulierOpTabblad(bev, "Bevoegdheid_D");
				await Ui.Wacht(() => Lijst(bev).Rows.Count > 0);
				Klik(bev, "knScriptaNieuw");
				DataRowView code = Regel(Lijst(bev), Lijst(bev).Rows.Count - 1);
				code.Row["BevoegdheidCode"] = "TSTCODE";
				code.Row["BevoegdheidCategorie"] = "TST";
				Klik(bev, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MAccBevoegdheden where BevoegdheidCode = 'TSTCODE'").Rows.Count == 1);
				// replace into grants TSTCODE to user beperkt whether or not the row already
				// exists. BevoegdheidCategorie("TST", "beperkt") must then return true, because
				// the user holds a code of that category.
				Sessie.Uitvoeren("replace into MAccGebruikersBevoegdheden (Gebruikersnaam, BevoegdheidCode) values ('beperkt', 'TSTCODE')");
				Assert.True(await clBevoegdheden.BevoegdheidCategorie("TST", "beperkt"));

				// The category is removed again from the list.
				((TabControl)cat.Parent.Parent).SelectedTab = (TabPage)cat.Parent;
				// The category list may have been reloaded after the earlier save, so the test
				// waits until a TST row is visible before looking it up.
				await Ui.Wacht(() => Lijst(cat).Rows.Cast<DataGridViewRow>().Any(r => Regel(Lijst(cat), r.Index)["BevoegdheidCategorie"].ToString() == "TST"));
				// Row.Delete only marks the row as deleted in the table; the following Bewaar is
				// what removes it from the database.
				Lijst(cat).Rows.Cast<DataGridViewRow>().Select(r => Regel(Lijst(cat), r.Index)).First(r => r["BevoegdheidCategorie"].ToString() == "TST").Row.Delete();
				Klik(cat, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MAccBevoegdheidCategorieen where BevoegdheidCategorie = 'TST'").Rows.Count == 0);
			});
		}

		/// <summary>
		/// RAP already exists, as the other tests that query it show, so saving a new RAP row must
		/// fail on the key. The error text shown under "Niet bewaard" must contain "Duplicate", and
		/// no row with the description Dubbel may be written.
		/// </summary>
		[Fact]
		public void Bewaren_met_een_bestaande_sleutel_wordt_gemeld_en_schrijft_niets()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmScriptaBevoegdheidCategorieSelect cat = new FrmScriptaBevoegdheidCategorieSelect();
				clMisaUtil.FormulierOpTabblad(cat, "BevoegdCat");
				await Ui.Wacht(() => Lijst(cat).Rows.Count > 0);
				Klik(cat, "knScriptaNieuw");
				DataRowView nieuw = Regel(Lijst(cat), Lijst(cat).Rows.Count - 1);
				nieuw.Row["BevoegdheidCategorie"] = "RAP";
				nieuw.Row["BevoegdheidCategorieOmschrijving"] = "Dubbel";
				Task<string> fout = Ui.Beantwoord("Niet bewaard", DialogResult.OK);
				Klik(cat, "knScriptaBewaar");
				Assert.Contains("Duplicate", await fout);
				Assert.Empty(Sessie.Query("select * from MAccBevoegdheidCategorieen where BevoegdheidCategorieOmschrijving = 'Dubbel'").Rows);
			});
		}

		[Fact]
		public void Formuliervelden_bewaren_en_de_formulieren_lezen_ze_opnieuw()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Adds a field row for a form that only this test uses, then loads the cached
				// field table, so the test can see that saving clears the cache.
				Sessie.Uitvoeren("insert into MAccFormulierVelden (FormVeldFormulier, FormVeldTabel, FormVeldTabelVeld, FormVeldControl, FormVeldType) values ('FrmVeldenTest', 'Vervoer', 'VervoerCode', 'tbEerst', 'varchar')");
				await Formulieren.dtFormulierVeldenAsync();
				ScriptaFormulierVelden frm = new ScriptaFormulierVelden(Program.ConnectStringMySQL, "MAccFormulierVelden");
				clMisaUtil.FormulierOpTabblad(frm, "Formulier");
				await Ui.Wacht(() => Lijst(frm).Rows.Count > 0);
				DataRowView veld = Lijst(frm).Rows.Cast<DataGridViewRow>().Select(r => Regel(Lijst(frm), r.Index)).First(r => r["FormVeldFormulier"].ToString() == "FrmVeldenTest");
				veld.Row["FormVeldControl"] = "tbDaarna";
				Klik(frm, "knScriptaBewaar");
				// Formulieren.dtFormulierVelden going back to null shows that saving dropped the
				// cached table. ZoekFormulierVelden then has to read the fields again, and that
				// fresh read is why it returns tbDaarna instead of tbEerst.
				await Ui.Wacht(() => Formulieren.dtFormulierVelden == null);
				DataTable velden = await Formulieren.ZoekFormulierVelden("FrmVeldenTest", "Vervoer");
				Assert.Equal("tbDaarna", velden.Rows[0]["FormVeldControl"]);
			});
		}

		[Fact]
		public void Analyse_formuliervelden_meldt_ontbrekende_tabel_en_veld()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Three form fields: tbX points to a field Vervoer does not have, tbY to a table
				// that does not exist, and tbZ to a valid field. Only the first two may produce a
				// finding.
				Sessie.Uitvoeren("insert into MAccFormulierVelden (FormVeldFormulier, FormVeldTabel, FormVeldTabelVeld, FormVeldControl, FormVeldType) values ('FrmAnalyse', 'Vervoer', 'BestaatNiet', 'tbX', 'varchar'), ('FrmAnalyse', 'GeenTabel', 'Veld', 'tbY', 'varchar'), ('FrmAnalyse', 'Vervoer', 'VervoerCode', 'tbZ', 'varchar')");
				Sessie.Uitvoeren("insert into MAccTabelVelden (TabelVeldTabel, TabelVeldVeld, TabelVeldOmschrijving) values ('MA01Vervoer', 'VervoerCode', 'Code')");
				ScriptaFormulierVeldenAnalyse frm = new ScriptaFormulierVeldenAnalyse();
				frm.pubNaamTabelVeldenTabel = "MAccTabelVelden";
				frm.pubNaamFormulierVeldenTabel = "MAccFormulierVelden";
				clMisaUtil.FormulierOpTabblad(frm, "Analyseer");
				await Ui.Wacht(() => Lijst(frm).Rows.Count > 0);
				// The dictionary is keyed on the control name; this works because the three
				// FrmAnalyse rows have different controls, and a duplicate key would make
				// ToDictionary throw.
				var bevindingen = Lijst(frm).Rows.Cast<DataGridViewRow>().Select(r => Regel(Lijst(frm), r.Index)).Where(r => r["Formulier"].ToString() == "FrmAnalyse")
					.ToDictionary(r => r["Control"].ToString(), r => r["Bevinding"].ToString());
				// The expected texts show that the analysis adds the MA01 prefix to the table name
				// of a form field: Vervoer is checked as MA01Vervoer, and GeenTabel is reported as
				// MA01GeenTabel.
				Assert.Equal("Veld bestaat niet in MA01Vervoer", bevindingen["tbX"]);
				Assert.Equal("Tabel MA01GeenTabel bestaat niet", bevindingen["tbY"]);
				Assert.False(bevindingen.ContainsKey("tbZ"));
			});
		}

		[Fact]
		public void Systeemtabel_standaard_wijzigt_de_startwaarde()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmSysteemTabelStandaard frm = new FrmSysteemTabelStandaard(Program.ConnectStringMySQL, "MAccSysteemTabelStandaard", "");
				clMisaUtil.FormulierOpTabblad(frm, "Systeemtabel");
				await Ui.Wacht(() => Lijst(frm).Rows.Count > 0);
				// The first row is changed whatever table it belongs to; its name and old start
				// value are kept so they can be put back at the end.
				DataRowView teller = Regel(Lijst(frm), 0);
				string naam = teller["SysteemTabelNaam"].ToString();
				object oud = teller["SysteemTabelStartWaarde"];
				teller.Row["SysteemTabelStartWaarde"] = 4321;
				Klik(frm, "knScriptaBewaar");
				await Ui.Wacht(() => Convert.ToInt32(Sessie.Query("select SysteemTabelStartWaarde from MAccSysteemTabelStandaard where SysteemTabelNaam = @p0", naam).Rows[0][0]) == 4321);
				// Restores the old start value through parameters, so that a later test reading
				// this row sees it unchanged.
				Sessie.Uitvoeren("update MAccSysteemTabelStandaard set SysteemTabelStartWaarde = @p0 where SysteemTabelNaam = @p1", oud, naam);
			});
		}

		[Fact]
		public void Documentatie_bewaart_omschrijving_eerst_nieuw_dan_gewijzigd()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmDocumentatieTabellen frm = new FrmDocumentatieTabellen("MAccTabelVelden", Program.ConnectStringMySQL, "BelvoBex", "");
				clMisaUtil.FormulierOpTabblad(frm, "Documentatie");
				// The row is looked up again on every call, because the list is reloaded after
				// each save and an old DataRowView may no longer belong to the grid.
				Func<DataRowView> veld = () => Lijst(frm).Rows.Cast<DataGridViewRow>().Select(r => Regel(Lijst(frm), r.Index))
					.FirstOrDefault(r => r["Tabel"].ToString() == "MA01Vervoer" && r["Veld"].ToString() == "VervoerOmschrijving");
				await Ui.Wacht(() => veld() != null);
				Assert.True(Lijst(frm).Columns["Veld"].ReadOnly);
				foreach (string tekst in new[] { "Eerste uitleg", "Tweede uitleg" })
				{
					veld().Row["Omschrijving"] = tekst;
					Klik(frm, "knScriptaBewaar");
					// Comparing against a one-element array requires exactly one MAccTabelVelden
					// row for this field with the text just saved. The second save must therefore
					// change the existing row, not add a second one.
					await Ui.Wacht(() => Sessie.Query("select TabelVeldOmschrijving from MAccTabelVelden where TabelVeldTabel = 'MA01Vervoer' and TabelVeldVeld = 'VervoerOmschrijving'")
						.Rows.Cast<DataRow>().Select(r => r[0].ToString()).SequenceEqual(new[] { tekst }));
					// Also waits for the reloaded grid to show the saved text before the next
					// round, so that the second edit works on the fresh row.
					await Ui.Wacht(() => veld() != null && veld()["Omschrijving"].ToString() == tekst);
				}
			});
		}

		[Fact]
		public void Tabelonderhoud_maakt_ontbrekende_tabel_en_het_logverslag_toont_het()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// Dropping the help table gives the maintenance run one table to create. The first
				// message must name it, and the table must then exist and be empty.
				Sessie.Uitvoeren("drop table MAccScriptaHelp");
				Task<string> klaar = Ui.Beantwoord("Tabelonderhoud", DialogResult.OK);
				await clScriptaTablesMaint.pubMaintenanceAllTables();
				Assert.Contains("Aangemaakt: MAccScriptaHelp", await klaar);
				Assert.Empty(Sessie.Query("select * from MAccScriptaHelp").Rows);

				Task<string> nogmaals = Ui.Beantwoord("Tabelonderhoud", DialogResult.OK);
				await clScriptaTablesMaint.pubMaintenanceAllTables();
				// A second run finds nothing missing and reports that all 15 tables are present.
				Assert.Contains("Alle 15 tabellen aanwezig", await nogmaals);

				FrmScrrptaLogTableMaintenance f = new FrmScrrptaLogTableMaintenance();
				f.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
				f.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
				// The tab text contains a line break, so the tab shows two lines.
				clMisaUtil.FormulierOpTabblad(f, "Log table\r\nMaintenance");
				await Ui.Wacht(() => Lijst(f).Rows.Count >= 2);
				// Row 0 holds the second run and row 1 the first run, so the maintenance log is
				// expected to list the newest result first.
				Assert.Equal("Alle 15 tabellen aanwezig", Regel(Lijst(f), 0)["TabelOnderhoudLogResultaat"]);
				Assert.StartsWith("Aangemaakt: MAccScriptaHelp", Regel(Lijst(f), 1)["TabelOnderhoudLogResultaat"].ToString());
			});
		}

		[Fact]
		public void Mail_query_toont_het_resultaat_en_meldt_dat_mailen_niet_kan()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				// The list is expected to hold exactly one query after this insert, so the mail
				// query table is expected to have no other rows when the test starts.
				Sessie.Uitvoeren("insert into MAccScriptaMailQueries (MailQueryNaam, MailQuerySQL) values ('Categorieen', 'select * from MAccBevoegdheidCategorieen')");
				FrmScriptaMailDataTableToScripta f = new FrmScriptaMailDataTableToScripta();
				f.pubNaamContainerFormulierMetTabbladen = "FrmBelvoBexContainer";
				f.pubNaamTabcontrolOpContainerForm = "tcBelvoBex";
				clMisaUtil.FormulierOpTabblad(f, "Query Results");
				await Ui.Wacht(() => Lijst(f).Rows.Count == 1);

				Klik(f, "knScriptaToon");
				TabControl tc = (TabControl)container.Controls.Find("tcBelvoBex", true)[0];
				// Toon opens a SQL results form on a new selected tab of the container. That form
				// is the first control of the selected tab, and it must show as many rows as the
				// query returns.
				FrmScriptaSQLResults resultaat = (FrmScriptaSQLResults)tc.SelectedTab.Controls[0];
				int aantal = Sessie.Query("select * from MAccBevoegdheidCategorieen").Rows.Count;
				await Ui.Wacht(() => Lijst(resultaat).Rows.Count == aantal);

				// Brings the mail form's tab to the front again, because the results tab had taken
				// the selection, and then expects Mail to report that no mail server is set.
				tc.SelectedTab = (TabPage)f.Parent;
				Task<string> niet = Ui.Beantwoord("Niet gemaild", DialogResult.OK);
				Klik(f, "knMail");
				Assert.Contains("geen mailserver", await niet);
			});
		}

		[Fact]
		public void Mail_query_nieuwe_query_bewaren_met_Bewaar_naast_Toon()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmScriptaMailDataTableToScripta f = new FrmScriptaMailDataTableToScripta();
				clMisaUtil.FormulierOpTabblad(f, "Query Results");
				await Ui.Wacht(() => Lijst(f).Columns.Contains("MailQuerySQL"));
				Klik(f, "knScriptaNieuw");
				await Ui.Wacht(() => Lijst(f).Rows.Count == 1);
				Regel(Lijst(f), 0).Row["MailQueryNaam"] = "Vervoer";
				Regel(Lijst(f), 0).Row["MailQuerySQL"] = "select * from MA01Vervoer";
				// The user clicks where each button shows: there that button, and no other, takes the click.
				Button Geraakt(string knop) { Button k = Zoek<Button>(f, knop); return (Button)f.GetChildAtPoint(new System.Drawing.Point(k.Left + k.Width / 2, k.Top + k.Height / 2), GetChildAtPointSkip.Invisible); }
				Assert.Equal("knScriptaToon", Geraakt("knScriptaToon").Name);
				Button bewaar = Geraakt("knScriptaBewaar");
				Assert.Equal("knScriptaBewaar", bewaar.Name);
				bewaar.PerformClick();
				// The Bewaar hit by that point must store the new query, so the test waits for a
				// matching row in MAccScriptaMailQueries.
				await Ui.Wacht(() => Sessie.Query("select * from MAccScriptaMailQueries where MailQueryNaam = 'Vervoer' and MailQuerySQL = 'select * from MA01Vervoer'").Rows.Count == 1, 10);
			});
		}

		[Fact]
		public void CSV_import_Torroro_met_koppeling_en_CSV_2020_op_veldnamen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				string csv = Path.Combine(Path.GetTempPath(), "registranten17.csv");
				// Two data rows with a column Onbekend that no mapping uses. Row 72 has an empty
				// Achternaam, which must be stored as NULL rather than as an empty string.
				File.WriteAllText(csv, "ID;Voornaam;Achternaam;Email;Onbekend\r\n71;Anna;Jansen;anna@voorbeeld.nl;x\r\n72;Bert;;bert@voorbeeld.nl;y\r\n");
				frmScriptaImportCSV2020 frm = new frmScriptaImportCSV2020();
				frm.pubDataLayerObjectMapping = new ScriptaUtil.DataLayer.ScriptaCSVImportMappings.ScriptaCSVImportMappings();
				frm.pubDataLayerObjectMappingDetail = new ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields.ScriptaCSVImportMappingFields();
				clMisaUtil.FormulierOpTabblad(frm, "Torroro CSV");
				// Mapping choices load asynchronously; the import is started only after the combo
				// box has items, so that a mapping is in place.
				await Ui.Wacht(() => Zoek<ComboBox>(frm, "cbMapping").Items.Count > 0);
				Zoek<TextBox>(frm, "tbBestand").Text = csv;
				Klik(frm, "knImporteer");
				await Ui.Wacht(() => Zoek<Label>(frm, "lblResultaat").Text == "2 regels geïmporteerd in MA01TorroroImportAlleRegistranten");
				DataTable rijen = Sessie.Query("select * from MA01TorroroImportAlleRegistranten where ImportRegistrantID in (71, 72) order by ImportRegistrantID");
				Assert.Equal("Anna", rijen.Rows[0]["ImportVoornaam"]);
				Assert.Equal(DBNull.Value, rijen.Rows[1]["ImportAchternaam"]);
				// The import must also record an action with count 2 for mapping 1, one for each
				// data row.
				Assert.Equal(2, Convert.ToInt32(Sessie.Query("select ImportActionAantal from MAccScriptaCSVImportActions where ImportMappingID = 1").Rows[0][0]));

				// CSV 2020 opens modally without mappings: the columns go to the fields with the same name.
				File.WriteAllText(csv, "TabelVeldTabel;TabelVeldVeld;Anders\r\nMA01Uit;CSV;1\r\n");
				frmScriptaImportCSV2020 modaal = new frmScriptaImportCSV2020();
				// Started before ShowDialog, which blocks in its own message loop; this function's
				// awaits continue inside that loop, so it can fill in the modal form and close it,
				// which lets ShowDialog return.
				async Task Invullen()
				{
					await Ui.Wacht(() => modaal.Visible);
					Zoek<TextBox>(modaal, "tbBestand").Text = csv;
					Zoek<TextBox>(modaal, "tbTabel").Text = "MAccTabelVelden";
					Klik(modaal, "knImporteer");
					// Checks only the start of the result, "1 regels", for the single data row;
					// the table name that follows is not checked.
					await Ui.Wacht(() => Zoek<Label>(modaal, "lblResultaat").Text.StartsWith("1 regels"));
					modaal.Close();
				}
				Task invullen = Invullen();
				modaal.ShowDialog();
				await invullen;
				Assert.Single(Sessie.Query("select * from MAccTabelVelden where TabelVeldTabel = 'MA01Uit' and TabelVeldVeld = 'CSV'").Rows);
			});
		}

		[Fact]
		public void Test_MCB_in_DGV_zet_de_gekozen_medewerker_in_de_cel_en_testformulier_opent()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmBelvoBexTestMCBinDGV frm = new FrmBelvoBexTestMCBinDGV();
				clMisaUtil.FormulierOpTabblad(frm, "TestMCB");
				// The combo box is looked up in the form's own Controls only, not recursively, so
				// the test waits until the form has added it there.
				await Ui.Wacht(() => frm.Controls["mcbEmployee"] != null);
				ComboBox mcb = (ComboBox)frm.Controls["mcbEmployee"];
				DataGridView dgv = Zoek<DataGridView>(frm, "dgvTest");
				// Making a Medewerker cell of row 1 current must show the combo box. Choosing item
				// 0 must then write that item's Emp_Nr into the cell, and moving to Omschrijving
				// must hide the combo again.
				dgv.CurrentCell = dgv.Rows[1].Cells["Medewerker"];
				Assert.True(mcb.Visible);
				mcb.SelectedIndex = 0;
				Assert.Equal(((DataRowView)mcb.Items[0])["Emp_Nr"], dgv.Rows[1].Cells["Medewerker"].Value);
				dgv.CurrentCell = dgv.Rows[1].Cells["Omschrijving"];
				Assert.False(mcb.Visible);

				FrmBelvoBexTestformulier test = new FrmBelvoBexTestformulier();
				clMisaUtil.FormulierOpTabblad(test, "Test");
				await Ui.Wacht(() => test.Visible && test.Parent is TabPage);
			});
		}

		[Fact]
		public void Tabelonderhoud_klassiek_wijzigt_een_regel_van_de_gekozen_tabel()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				// A Vervoer row with its own code KLAS, so the row the test edits can be found
				// among any existing rows.
				Sessie.Uitvoeren("insert into MA01Vervoer (VervoerNummer, VervoerCode, VervoerOmschrijving, VervoerActief, VervoerDefault) values (917, 'KLAS', 'Klassiek', 1, 0)");
				// As clDrameviaMenu.tsmTabelOnderhoud_Click opens it.
				FrmScriptaTabelOnderhoudKlassiek frm = new FrmScriptaTabelOnderhoudKlassiek(Program.ConnectStringMySQL);
				clMisaUtil.FormulierOpTabblad(frm, "Tabelonderhoud");
				ComboBox tabel = Zoek<ComboBox>(frm, "cbTabel");
				await Ui.Wacht(() => tabel.Items.Count > 0);
				// Setting the combo text selects the table. The wait also checks for the
				// VervoerCode column, so that the rows come from MA01Vervoer and not from a table
				// loaded earlier.
				tabel.Text = "MA01Vervoer";
				await Ui.Wacht(() => Lijst(frm).Rows.Count > 0 && Lijst(frm).Columns.Contains("VervoerCode"));
				DataRowView auto = Lijst(frm).Rows.Cast<DataGridViewRow>().Select(r => Regel(Lijst(frm), r.Index)).First(r => r["VervoerCode"].ToString() == "KLAS");
				auto.Row["VervoerOmschrijving"] = "Via tabelonderhoud";
				Klik(frm, "knScriptaBewaar");
				await Ui.Wacht(() => Sessie.Query("select * from MA01Vervoer where VervoerOmschrijving = 'Via tabelonderhoud'").Rows.Count == 1);
			});
		}

		[Fact]
		public void Scripta_menu_items_openen_hun_formulier_op_een_tabblad()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				ToolStripMenuItem tsmApplicatie = new ToolStripMenuItem("Applicatie");
				// AddScriptaMenuItems is expected to add one submenu as the first drop-down item,
				// holding six items in the listed order.
				clScriptaMenuApplicatie.AddScriptaMenuItems(tsmApplicatie);
				ToolStripMenuItem scripta = (ToolStripMenuItem)tsmApplicatie.DropDownItems[0];
				Assert.Equal(new[] { "SQL Update", "SQL Select", "LogSQL", "Bevoegdheden", "Bevoegdheidcategorieën", "Analyseer formuliervelden" },
					scripta.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
				// Item 1 is SQL Select. Its form is checked without waiting, so the click opens it
				// on the selected tab right away; item 3, Bevoegdheden, is waited on until its
				// list has loaded.
				scripta.DropDownItems[1].PerformClick();
				TabControl tc = (TabControl)container.Controls.Find("tcBelvoBex", true)[0];
				Assert.IsType<FrmScriptaSQLResults>(tc.SelectedTab.Controls[0]);
				scripta.DropDownItems[3].PerformClick();
				await Ui.Wacht(() => tc.SelectedTab.Controls[0] is FrmScriptaBevoegdhedenSelect b && Lijst(b).Rows.Count > 0);
			});
		}
	}
}
