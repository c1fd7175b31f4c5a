using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaAV;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 6: the AccountView jobs from the program's side, on the AccountView stand-in.</summary>
	public class AccountViewTests
	{
		/// <summary>An empty AccountView with one user, and no AccountView session in the program.</summary>
		static void LegeAccountView()
		{
			AVStandIn.Map = "";
			AVStandIn.Leeg();
			// This is the only user and password pair that can log in; the tests that expect a
			// failed login pass another password or cancel.
			AVStandIn.VoegGebruikerToe("boekhouder", "geheim");
			Program.AV = new object();
			Program.AVGebruiker = "";
			Program.AVWachtwoord = "";
			// The wrapper's session is cleared as well as the program's; once logged in, the two
			// share one session object, as the first test checks.
			ScriptaAV.Program.AV = null;
			ScriptaAV2018.clAVApplication.AvLogout();
		}

		static void Rij(string tabel, params object[] naamWaarde)
		{
			var waarden = new Dictionary<string, object>();
			for (int i = 0; i < naamWaarde.Length; i += 2) { waarden[(string)naamWaarde[i]] = naamWaarde[i + 1]; }
			AVStandIn.VoegRijToe(tabel, waarden);
		}

		/// <summary>Fills in the AccountView login screen (ScriptaAV.FrmAVAanlog) once it shows.</summary>
		static async Task AanloggenAV(string gebruiker, string wachtwoord)
		{
			FrmAVAanlog aanlog = null;
			// Polls until a login screen is open and takes the first one found; the assignment
			// inside the condition keeps it for the lines below.
			await Ui.Wacht(() => (aanlog = Application.OpenForms.OfType<FrmAVAanlog>().FirstOrDefault()) != null);
			aanlog.Controls["tbGebruiker"].Text = gebruiker;
			aanlog.Controls["tbWachtwoord"].Text = wachtwoord;
			((Button)aanlog.Controls["knAanloggen"]).PerformClick();
		}

		/// <summary>Cancels the AccountView login screen once it shows.</summary>
		static async Task Annuleren()
		{
			FrmAVAanlog aanlog = null;
			await Ui.Wacht(() => (aanlog = Application.OpenForms.OfType<FrmAVAanlog>().FirstOrDefault()) != null);
			((Button)aanlog.Controls["knAnnuleren"]).PerformClick();
		}

		/// <summary>
		/// Searches all nested controls by name and takes the first match; no match throws on the
		/// empty array, and a control of another type fails the cast.
		/// </summary>
		static T Veld<T>(Control c, string naam) where T : Control => (T)c.Controls.Find(naam, true)[0];

		[Fact]
		public void Licentienaam_logt_in_en_deelt_de_sessie_met_de_wrapper()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				// Started before AVInstantieer so that it is already waiting when the login screen
				// shows.
				Task aanloggen = AanloggenAV("boekhouder", "geheim");
				Assert.True(clBelvoBexUtil.AVInstantieer());
				await aanloggen;
				// After logging in, the program and the wrapper hold the very same session object,
				// and the licence name comes back through it.
				Assert.Same(Program.AV, ScriptaAV.Program.AV);
				Assert.Equal(AVStandIn.LicentieNaam, Program.oAV.AVLicenceName(Program.AV));

				// A second call reuses the session without asking again.
				object sessie = Program.AV;
				// The second call must return the same object without a login screen; an open
				// FrmAVAanlog fails the last assertion.
				Assert.True(clBelvoBexUtil.AVInstantieer());
				Assert.Same(sessie, Program.AV);
				Assert.Empty(Application.OpenForms.OfType<FrmAVAanlog>());
			});
		}

		[Fact]
		public void Fout_wachtwoord_meldt_en_wist_de_inloggegevens()
		{
			Ui.Run(async () =>
			{
				Sessie.Verbinding();
				LegeAccountView();
				// Registered before the call, because the message shows while AVInstantieer runs;
				// awaiting it afterwards proves the message was shown.
				Task<string> melding = Ui.Beantwoord("Inloggen in AccountView niet gelukt", DialogResult.OK);
				Task aanloggen = AanloggenAV("boekhouder", "fout");
				Assert.False(clBelvoBexUtil.AVInstantieer());
				await aanloggen;
				await melding;
				// A failed login leaves no session and no remembered user name or password.
				Assert.Null(Program.AV);
				Assert.Equal("", Program.AVGebruiker);
				Assert.Equal("", Program.AVWachtwoord);
			});
		}

		[Fact]
		public void Administratie_openen_slaagt_alleen_voor_een_bestaande_administratie()
		{
			Ui.Run(async () =>
			{
				Sessie.Verbinding();
				LegeAccountView();
				AVStandIn.VoegAdministratieToe("ADM1", "Administratie 1");
				Task aanloggen = AanloggenAV("boekhouder", "geheim");
				Assert.True(clBelvoBexUtil.AVInstantieer());
				await aanloggen;
				Assert.True(clBelvoBexUtil.AVAdminOpenen("ADM1"));
				Assert.Equal("ADM1", ((AVAdministratie)Program.Admin).ADM_CODE);

				// A failed open shows two messages, the failure and its reason; the reason's text
				// must name the unknown code.
				Task<string> melding = Ui.Beantwoord("het openen van de administratie is niet gelukt", DialogResult.OK);
				Task<string> reden = Ui.Beantwoord("bestaat niet", DialogResult.OK);
				Assert.False(clBelvoBexUtil.AVAdminOpenen("ONBEKEND"));
				await melding;
				Assert.Contains("ONBEKEND", await reden);
				// The failed open also forgets the user and leaves the session closed, even though
				// ADM1 opened earlier.
				Assert.Equal("", Program.AVGebruiker);
				Assert.False(((AVSessie)Program.AV).Open);
			});
		}

		/// <summary>
		/// AccountView administration MISA_2016 (the seeded default): debtor D100, creditor C200, project P1, a purchase
		/// line and a two-line sales invoice F1 on P1 (with a copy linked), and a line without project.
		/// </summary>
		static void AccountViewMetBoekingen()
		{
			// Clears what earlier syncs wrote, so the counts below come only from these rows.
			GeenGesynchroniseerdeGegevens();
			AVStandIn.VoegAdministratieToe("MISA_2016", "BelvoBex 2016");
			Rij(AVStandIn.Contacten, "ADM_CODE", "MISA_2016", "LEDGER", "AR1", "SUB_NR", "D100", "ACCT_NAME", "Klant");
			Rij(AVStandIn.Contacten, "ADM_CODE", "MISA_2016", "LEDGER", "AP1", "SUB_NR", "C200", "ACCT_NAME", "Leverancier");
			Rij(AVStandIn.Projecten, "ADM_CODE", "MISA_2016", "PROJ_CODE", "P1", "PROJ_DESC", "Advies", "SUB_NR", "D100", "EMP_NR", "ADM");
			DateTime d = new DateTime(2016, 3, 1);
			Rij(AVStandIn.Transacties, "ADM_CODE", "MISA_2016", "TRN_NR", 1, "PROJ_CODE", "P1", "SUB_NR", "C200", "INV_NR", "I-9", "ACCT_NR", "4000", "DJ_CODE", "INK", "TRN_DATE", d, "AMOUNT", 100.0);
			// These are the two lines of sales invoice F1 on P1. The sync is expected to make one
			// invoice from them, totalling 500 from -300 and -200, with the first line's
			// description as its comment.
			Rij(AVStandIn.Transacties, "ADM_CODE", "MISA_2016", "TRN_NR", 2, "PROJ_CODE", "P1", "SUB_NR", "D100", "INV_NR", "F1", "ACCT_NR", "8000", "DJ_CODE", "VEK", "TRN_DATE", d, "TRN_DESC", "Advies maart", "AMOUNT", -300.0);
			Rij(AVStandIn.Transacties, "ADM_CODE", "MISA_2016", "TRN_NR", 3, "PROJ_CODE", "P1", "SUB_NR", "D100", "INV_NR", "F1", "ACCT_NR", "8010", "DJ_CODE", "VEK", "TRN_DATE", d, "AMOUNT", -200.0);
			// This purchase line has no project; after the sync, MA01Transact holds only I-9 from
			// TRN 1, so this line is expected to be left out.
			Rij(AVStandIn.Transacties, "ADM_CODE", "MISA_2016", "TRN_NR", 4, "PROJ_CODE", "", "SUB_NR", "C200", "INV_NR", "I-10", "ACCT_NR", "4100", "DJ_CODE", "INK", "TRN_DATE", d, "AMOUNT", 40.0);
			// Links F1 to a copy file; the sync is expected to keep only the file name, F1.pdf.
			Rij(AVStandIn.DocumentKoppelingen, "ADM_CODE", "MISA_2016", "TBL_NAME", "SOI_HDR", "PKEY_VAL", "F1", "LINK_FILE", @"C:\kopie\F1.pdf");
		}

		static void GeenGesynchroniseerdeGegevens()
		{
			Sessie.Uitvoeren("delete from MA01Projects; delete from MA01Transact; delete from MA01AVVerkoopFacturen; delete from MA01AVSynchroniseer");
		}

		/// <summary>Opens the sync as the menu does, synchronises administration MISA_2016 and returns what it reports.</summary>
		static async Task<string> Synchroniseer()
		{
			// FormulierOpTabblad shows the form on the AVSync tab, as the menu does; the combo box
			// is polled for by name rather than read at once.
			FrmBelvoBexSync2015 sync = new FrmBelvoBexSync2015();
			clMisaUtil.FormulierOpTabblad(sync, "AVSync");
			ComboBox mcb = null;
			await Ui.Wacht(() => (mcb = sync.Controls["mcbAdministraties"] as ComboBox) != null);
			((Edneeis.Controls.MultiColumnComboBox)mcb).SelectedValue = "MISA_2016";
			((Button)sync.Controls["knSynchroniseer"]).PerformClick();
			// The test takes the button being enabled again as the end of the run, and reads the
			// result text only then.
			await Ui.Wacht(() => sync.Controls["knSynchroniseer"].Enabled);
			string resultaat = sync.Controls["tbResultaat"].Text;
			sync.Close();
			return resultaat;
		}

		[Fact]
		public void Synchroniseren_neemt_projecten_inkoopregels_en_verkoopfacturen_over()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				AccountViewMetBoekingen();
				Assert.Contains("Verkoopfacturen: 1", await Synchroniseer());

				DataTable p = Sessie.Query("select * from MA01Projects where Adm_Code = 'MISA_2016' and Proj_Code = 'P1'");
				Assert.Equal(1, p.Rows.Count);
				Assert.Equal(("Advies", "D100", "ADM", false), ((string)p.Rows[0]["Proj_Desc"], (string)p.Rows[0]["Sub_Nr"], (string)p.Rows[0]["Emp_Nr"], Convert.ToBoolean(p.Rows[0]["ProjectNonActief"])));
				DataTable t = Sessie.Query("select * from MA01Transact where Adm_Code = 'MISA_2016'");
				Assert.Equal(1, t.Rows.Count);
				// The only row expected is I-9, the purchase line on a project, with amount 100,
				// InAV true and Doorbelast false.
				Assert.Equal(("I-9", "C200", 100m, true, false), ((string)t.Rows[0]["Inv_Nr"], (string)t.Rows[0]["Sub_Nr"], (decimal)t.Rows[0]["Amount"], Convert.ToBoolean(t.Rows[0]["InAV"]), Convert.ToBoolean(t.Rows[0]["Doorbelast"])));
				DataTable v = Sessie.Query("select * from MA01AVVerkoopFacturen where AVVerkoopAdmCode = 'MISA_2016'");
				Assert.Equal(1, v.Rows.Count);
				Assert.Equal(("F1", "P1", "D100", 500m, "F1.pdf", "Advies maart"), ((string)v.Rows[0]["AVVerkoopFactuurNummer"], (string)v.Rows[0]["AVVerkoopProjCode"], (string)v.Rows[0]["AVVerkoopSubNr"],
					(decimal)v.Rows[0]["AVVerkoopTotaalExBTW"], (string)v.Rows[0]["AVVerkoopKopieFactuur"], (string)v.Rows[0]["AVVerkoopComment1"]));
				// After the sync, both change dates of MISA_2016 must be set.
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01Administraties where AdminCode = 'MISA_2016' and (CngDateProjects is null or CngDateTransact is null)").Rows[0][0]);
				// One sync is expected to leave three log rows for MISA_2016 by user admin.
				Assert.Equal(3L, Sessie.Query("select count(*) from MA01AVSynchroniseer where AVSynchroniseerAdministratie = 'MISA_2016' and AVSynchroniseerGebruiker = 'admin'").Rows[0][0]);
			});
		}

		[Fact]
		public void Opnieuw_synchroniseren_houdt_wat_in_BelvoBex_is_vastgelegd()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				AccountViewMetBoekingen();
				Rij(AVStandIn.Transacties, "ADM_CODE", "MISA_2016", "TRN_NR", 5, "PROJ_CODE", "P1", "SUB_NR", "C200", "INV_NR", "I-11", "AMOUNT", 50.0);
				await Synchroniseer();
				// These values are set only in the program's database, and the second sync must
				// keep them.
				Sessie.Uitvoeren("update MA01Transact set Doorbelast = true where Inv_Nr = 'I-9'");
				Sessie.Uitvoeren("update MA01Projects set ProductGroepNummer = 7, FactuurTekst = 'eigen tekst' where Proj_Code = 'P1'");

				// In AccountView the purchase line changes, another is removed and the project is renamed.
				AVStandIn.Tabel(AVStandIn.Transacties).Select("TRN_NR = 1")[0]["AMOUNT"] = 120.0;
				AVStandIn.Tabel(AVStandIn.Transacties).Select("TRN_NR = 5")[0].Delete();
				AVStandIn.Tabel(AVStandIn.Projecten).Rows[0]["PROJ_DESC"] = "Advies 2";
				// P1 was synchronised before, so the result text counts it as updated, not new.
				Assert.Contains("Projecten: 0 nieuw, 1 bijgewerkt", await Synchroniseer());

				DataTable p = Sessie.Query("select * from MA01Projects where Proj_Code = 'P1'");
				Assert.Equal(1, p.Rows.Count);
				Assert.Equal(("Advies 2", 7, "eigen tekst"), ((string)p.Rows[0]["Proj_Desc"], (int)p.Rows[0]["ProductGroepNummer"], (string)p.Rows[0]["FactuurTekst"]));
				DataTable t = Sessie.Query("select Inv_Nr, Amount, InAV, Doorbelast from MA01Transact order by Trn_Nr");
				Assert.Equal(2, t.Rows.Count);
				Assert.Equal(("I-9", 120m, true, true), ((string)t.Rows[0][0], (decimal)t.Rows[0][1], Convert.ToBoolean(t.Rows[0][2]), Convert.ToBoolean(t.Rows[0][3])));
				Assert.Equal(("I-11", false), ((string)t.Rows[1][0], Convert.ToBoolean(t.Rows[1][2])));
				// The sales invoice is not added a second time.
				Assert.Equal(1L, Sessie.Query("select count(*) from MA01AVVerkoopFacturen").Rows[0][0]);
			});
		}

		[Fact]
		public void Synchroniseren_van_een_administratie_die_AccountView_niet_kent_schrijft_niets()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				GeenGesynchroniseerdeGegevens();
				// The change date is set to null, so any date the sync wrote would show in the
				// last check.
				Sessie.Uitvoeren("update MA01Administraties set CngDateProjects = null where AdminCode = 'MISA_2016'");
				Task<string> melding = Ui.Beantwoord("niet geopend in AccountView", DialogResult.OK);
				Assert.Equal("", await Synchroniseer());
				Assert.Contains("MISA_2016", await melding);
				Assert.Equal(0L, Sessie.Query("select count(*) from MA01AVSynchroniseer").Rows[0][0]);
				Assert.Equal(DBNull.Value, Sessie.Query("select CngDateProjects from MA01Administraties where AdminCode = 'MISA_2016'").Rows[0][0]);
			});
		}

		[Fact]
		public void Twinfield_schrijft_de_open_posten_van_de_gekozen_administratie()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				AVStandIn.VoegAdministratieToe("TW1", "Twinfield bron");
				AVStandIn.VoegAdministratieToe("TW2", "Andere");
				DateTime d = new DateTime(2019, 3, 5);
				// TW1 holds debtor items with a positive, a negative and a zero balance; TW2's
				// item must not be exported when TW1 is chosen.
				Rij(AVStandIn.OpenPosten, "ADM_CODE", "TW1", "SUB_NR", "D100", "INV_NR", "F1", "DJ_CODE", "VEK", "ITEM_BAL", 125.5, "TRN_DATE", d, "TRN_DESC", "Factuur 1");
				Rij(AVStandIn.OpenPosten, "ADM_CODE", "TW1", "SUB_NR", "D101", "INV_NR", "F2", "DJ_CODE", "VEK", "ITEM_BAL", -20.0, "TRN_DATE", d);
				Rij(AVStandIn.OpenPosten, "ADM_CODE", "TW1", "SUB_NR", "D102", "INV_NR", "F3", "DJ_CODE", "VEK", "ITEM_BAL", 0.0, "TRN_DATE", d);
				Rij(AVStandIn.OpenPosten, "ADM_CODE", "TW2", "SUB_NR", "D200", "INV_NR", "F9", "DJ_CODE", "VEK", "ITEM_BAL", 9.0, "TRN_DATE", d);
				// Creates a fresh folder for each run, ending in a separator because the file
				// paths below are built by appending the file name.
				string map = Path.Combine(Path.GetTempPath(), "twinfield" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
				Directory.CreateDirectory(map);

				var frm = new BelvoBex.Twinfield.FrmMisAVTwinfieldConversie();
				// Bedien is started before ShowDialog, which blocks until the form closes; Bedien
				// closes the form in its finally block, so the test goes on even when one of its
				// steps fails.
				Task bediening = Bedien(frm, map);
				frm.ShowDialog();
				await bediening;

				string deb = File.ReadAllText(map + "TW1_DEB.XLSX");
				Assert.Contains("D100", deb);
				// Amounts are formatted with N2 in the current culture; 105.5 is 125.5 plus -20,
				// the balances of D100 and D101 together.
				Assert.Contains((125.5).ToString("N2"), deb);
				Assert.Contains("Conversie AccountView", deb);
				Assert.Contains((105.5).ToString("N2"), deb);
				// D102's zero balance is left out, and so is TW2's item.
				Assert.DoesNotContain("D102", deb);
				Assert.DoesNotContain("D200", deb);
				// TW1 has no creditor items, so no creditor file is written; Bedien checks the
				// message that says so.
				Assert.False(File.Exists(map + "TW1_CRED.XLSX"));
				Directory.Delete(map, true);
			});
		}

		/// <summary>Drives the modal Twinfield form: connect to AccountView, choose TW1, export the open items.</summary>
		static async Task Bedien(BelvoBex.Twinfield.FrmMisAVTwinfieldConversie frm, string map)
		{
			try
			{
				await Ui.Wacht(() => frm.Visible);
				Veld<TextBox>(frm, "tbLocatieExport").Text = map;
				TextBox tbAdministratie = Veld<TextBox>(frm, "tbAdministratie");
				// TextBox has no PerformClick, so the protected OnClick is called through
				// reflection to raise the box's Click event as a mouse click would.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tbAdministratie, new object[] { EventArgs.Empty });
				Button knOpenPosten = Veld<Button>(frm, "knOpenstaandePosten");
				// The administration is chosen only once the open-items button has become usable.
				await Ui.Wacht(() => knOpenPosten.Enabled);
				((Edneeis.Controls.MultiColumnComboBox)frm.Controls["mcbAdmin"]).SelectedValue = "TW1";
				// All three answers are registered before the click, because the messages show
				// while the click runs.
				Task<string> gekozen = Ui.Beantwoord("Gekozen administratie TW1", DialogResult.OK);
				Task<string> debiteuren = Ui.Beantwoord("TW1_DEB.XLSX weggeschreven", DialogResult.OK);
				Task<string> crediteuren = Ui.Beantwoord("Er zijn geen openstaande posten", DialogResult.OK);
				knOpenPosten.PerformClick();
				await gekozen;
				await debiteuren;
				Assert.Contains("TW1_CRED.XLSX", await crediteuren);
			}
			finally
			{
				// Closing here ends the test's ShowDialog even when an assertion above throws.
				frm.Close();
			}
		}

		[Fact]
		public void Dordavan_2019_opent_en_doet_nog_niets()
		{
			Ui.Run(async () =>
			{
				FrmBelvoBexContainer container = await Sessie.Start();
				TabControl tc = (TabControl)container.Controls["tcBelvoBex"];
				var frm = new FrmBelvoBexDordavanConversie2019();
				clMisaUtil.FormulierOpTabblad(frm, "DordavanConversie");
				await Ui.Wacht(() => tc.SelectedTab != null && tc.SelectedTab.Controls.Contains(frm));
				Veld<Button>(frm, "knKopieerDebiteuren").PerformClick();
				// Gives the click time to open a screen; any modal form open now fails the check.
				await Task.Delay(200);
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
			});
		}

		[Fact]
		public void Nieuwe_administratie_kiest_code_en_naam_uit_AccountView()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				AVStandIn.VoegAdministratieToe("MISA_2023", "BelvoBex 2023");
				AVStandIn.VoegAdministratieToe("MISA_2024", "BelvoBex 2024");
				var select = new FrmBelvoBexAdministratieSelect();
				clMisaUtil.FormulierOpTabblad(select, "Administraties");
				await Ui.Wacht(() => select.Visible);
				Task aanloggen = AanloggenAV("boekhouder", "geheim");
				// The login screen shows on this click, and the login task started above answers
				// it.
				Veld<Button>(select, "knScriptaNieuw").PerformClick();
				await aanloggen;
				FrmBelvoBexAdministratieMaint maint = null;
				await Ui.Wacht(() => (maint = Application.OpenForms.OfType<FrmBelvoBexAdministratieMaint>().FirstOrDefault()) != null && maint.Controls["mcbAdministraties"] != null);
				((Edneeis.Controls.MultiColumnComboBox)maint.Controls["mcbAdministraties"]).SelectedValue = "MISA_2024";
				Assert.Equal("BelvoBex 2024", Veld<TextBox>(maint, "tbAdministratieNaam").Text);
				Veld<TextBox>(maint, "tbJaar").Text = "2024";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed || !maint.Visible);
				DataTable dt = Sessie.Query("select AdministratieNaam, Jaar from MA01Administraties where AdminCode = 'MISA_2024'");
				Assert.Equal(("BelvoBex 2024", 2024), ((string)dt.Rows[0][0], (int)dt.Rows[0][1]));
			});
		}

		[Fact]
		public void Nieuw_jaar_neemt_de_administratie_een_jaar_verder_over()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				AVStandIn.VoegAdministratieToe("MISA_2016", "BelvoBex 2016");
				AVStandIn.VoegAdministratieToe("MISA_2017", "BelvoBex 2017");
				// MISA_2017 is removed from the database first, so the save must add it.
				Sessie.Uitvoeren("delete from MA01Administraties where AdminCode = 'MISA_2017'");
				Task aanloggen = AanloggenAV("boekhouder", "geheim");
				// As the select's option "Nieuw jaar" opens it.
				var maint = new FrmBelvoBexAdministratieMaint { pubAdminCode = "MISA_2016", pubMaakNieuweAdmin = true };
				clMisaUtil.FormulierOpTabblad(maint, "Administraties");
				await aanloggen;
				// For the new year the form proposes 2017, one year past MISA_2016's 2016, and
				// leaves the code empty until one is chosen.
				await Ui.Wacht(() => maint.Controls["mcbAdministraties"] != null && Veld<TextBox>(maint, "tbJaar").Text == "2017");
				Assert.Equal("7", Veld<TextBox>(maint, "tbProjectFilter").Text);
				Assert.Equal("", Veld<TextBox>(maint, "tbAdminCode").Text);
				((Edneeis.Controls.MultiColumnComboBox)maint.Controls["mcbAdministraties"]).SelectedValue = "MISA_2017";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => maint.IsDisposed || !maint.Visible);
				DataTable dt = Sessie.Query("select AdminCode, AdministratieNaam, Jaar, ProjectFilter, ArtikelKilometer from MA01Administraties where AdminCode like 'MISA_201%' order by AdminCode");
				Assert.Equal(2, dt.Rows.Count);
				Assert.Equal(("MISA_2016", 2016), ((string)dt.Rows[0][0], (int)dt.Rows[0][2]));
				// Besides name and year, the new row is expected to hold project filter 7, as the
				// form proposed, and ArtikelKilometer KM.
				Assert.Equal(("BelvoBex 2017", 2017, "7", "KM"), ((string)dt.Rows[1][1], (int)dt.Rows[1][2], (string)dt.Rows[1][3], (string)dt.Rows[1][4]));
			});
		}

		[Fact]
		public void Nieuwe_administratie_zonder_AccountView_aanmelding_sluit_het_formulier()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				LegeAccountView();
				// All three messages are registered before the form is opened, because they show
				// while it is being shown.
				Task<string> inloggen = Ui.Beantwoord("Inloggen in AccountView niet gelukt", DialogResult.OK);
				Task<string> lijst = Ui.Beantwoord("Er had een lijst met administraties", DialogResult.OK);
				Task<string> opnieuw = Ui.Beantwoord("Geen lijst met administraties", DialogResult.OK);
				// Cancels the login screen instead of filling it in.
				Task annuleren = Annuleren();
				var maint = new FrmBelvoBexAdministratieMaint();
				clMisaUtil.FormulierOpTabblad(maint, "Administraties");
				await annuleren;
				await inloggen;
				await lijst;
				await opnieuw;
				// Without a login, the form ends up closed or hidden and no session is kept.
				Assert.True(maint.IsDisposed || !maint.Visible);
				Assert.Null(Program.AV);
			});
		}
	}
}
