using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelvoBex.Torroro20;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 13: Torroro registrants, debtors, administrations, logbook, concept invoices and the exchange with AccountView.</summary>
	public class TorroroTests
	{
		static T Veld<T>(Control f, string naam) where T : Control => (T)f.Controls.Find(naam, true)[0];

		static DataGridView Grid(Form f) => Veld<DataGridView>(f, "dgvSelect");

		/// <summary>Clicks the cell of column kolom in the row whose column sleutelKolom shows sleutel, as the user does.</summary>
		static void Klik(DataGridView dgv, string sleutelKolom, object sleutel, string kolom)
		{
			int rij = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[sleutelKolom].Value?.ToString() == sleutel.ToString()).Index;
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });
		}

		static async Task<T> Open<T>() where T : Form
		{
			T f = null;
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().LastOrDefault(x => !x.IsDisposed)) != null);
			return f;
		}

		static long Getal(string sql, params object[] p) => Convert.ToInt64(Sessie.Query(sql, p).Rows[0][0]);

		static void Registrant(int id, string achternaam, string debiteur = "", string extra = "")
		{
			Sessie.Uitvoeren("replace into MA01TorroroRegistranten set ID = @p0, Voornaam = 'Jan', Achternaam = @p1, Email = @p2, DebiteurAV = @p3, RegActief = 1" + extra,
				id, achternaam, achternaam.ToLower() + "@voorbeeld.nl", debiteur);
		}

		static void Debiteur(string code, string naam, bool verzamel = false, int status = 0)
		{
			Sessie.Uitvoeren("replace into MA01TorroroAVDebiteuren (AVDebSUB_NR, AVDebACCT_NAME, AVDebADDRESS1, AVDebCITY, AVDebMAIL_BUS, AVDebActief, AVDebVerzamel, AVDebStatus) values (@p0, @p1, 'Dorpsstraat 1', 'Utrecht', @p2, 1, @p3, @p4)",
				code, naam, code.ToLower() + "@bedrijf.nl", verzamel, status);
		}

		/// <summary>Answers the next InputBox with tekst, as the user types it and clicks OK.</summary>
		static Task Invoer(string tekst) => Task.Run(async () => { }).ContinueWith(async _ =>
		{
			Form box = null;
			await Ui.Wacht(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FrmScriptaInputBox")) != null);
			box.Controls["tbInvoer"].Text = tekst;
			box.DialogResult = DialogResult.OK;
		}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();

		[Fact]
		public void Debiteuren_lijst_bewerken_en_bewaren_zet_status_200()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Debiteur("D100", "Bouwbedrijf Jansen");
				frmTorroro20DebiteurSelect select = new frmTorroro20DebiteurSelect();
				select.pubKiesDebiteur = false;
				clMisaUtil.FormulierOpTabblad(select, "Debiteuren");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVDebSUB_NR"].Value?.ToString() == "D100"));
				Assert.False(dgv.Columns.Contains("knKies"));

				Klik(dgv, "AVDebSUB_NR", "D100", "knBewerk");
				frmTorroro20DebiteurMaint maint = await Open<frmTorroro20DebiteurMaint>();
				TextBox naam = Veld<TextBox>(maint, "tbAVDebACCT_NAME");
				await Ui.Wacht(() => naam.Text == "Bouwbedrijf Jansen");
				Assert.Equal("Utrecht", Veld<TextBox>(maint, "tbAVDebCITY").Text);
				naam.Text = "Bouwbedrijf Jansen BV";
				Veld<Button>(maint, "knBewaar").PerformClick();
				await Ui.Wacht(() => Sessie.Query("select AVDebACCT_NAME from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D100'").Rows[0][0].ToString() == "Bouwbedrijf Jansen BV");
				Assert.Equal(200L, Getal("select AVDebStatus from MA01TorroroAVDebiteuren where AVDebSUB_NR = 'D100'"));
			});
		}

		[Fact]
		public void Registrant_kiest_debiteur_uit_de_lijst_en_neemt_bedrijfsgegevens_over()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5001, "Pietersen");
				Debiteur("D200", "Adviesbureau Pietersen", true);
				frmTorroro20_RegistrantenMaint maint = new frmTorroro20_RegistrantenMaint();
				maint.pubKeyValueInt = 5001;
				clMisaUtil.FormulierOpTabblad(maint, "Torroro REG");
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbRegAchter").Text == "Pietersen");

				Task kies = Task.Run(() => { }).ContinueWith(async _ =>
				{
					frmTorroro20DebiteurSelect picker = await Open<frmTorroro20DebiteurSelect>();
					await Ui.Wacht(() => picker.Modal && Grid(picker).Columns.Contains("knKies") && Grid(picker).Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVDebSUB_NR"].Value?.ToString() == "D200"));
					Assert.False(Grid(picker).Columns.Contains("knBewerk"));
					Klik(Grid(picker), "AVDebSUB_NR", "D200", "knKies");
				}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
				Task<string> melding = Ui.Beantwoord("Splits handmatig", DialogResult.OK);
				Veld<Button>(maint, "knKiesDebiteur").PerformClick();
				await kies;
				await melding;
				Assert.Equal("D200", Veld<TextBox>(maint, "tbRegCode").Text);
				Assert.Equal("Adviesbureau Pietersen", Veld<TextBox>(maint, "tbBedrijfsNaam").Text);
				Assert.Equal("d200@bedrijf.nl", Veld<TextBox>(maint, "tbBedrijfsMail").Text);
			});
		}

		[Fact]
		public void Registranten_lijst_bewerken_toont_logboek_en_bewaart()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5002, "Bakker", "D100");
				Sessie.Uitvoeren("insert into MA01TorroroRegistrantenLogboek (TorroroLogRegistrant, TorroroLogDatum, TorroroLogEvent, TorroroLogGebeurtenis) values (5002, now(), 'Verkoopfactuur', 'Verwerking Open_Items')");
				frmTorroro20_RegistrantenSelect select = new frmTorroro20_RegistrantenSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro REG");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knBewerk") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["RegID"].Value?.ToString() == "5002"));

				Klik(dgv, "RegID", 5002, "knBewerk");
				frmTorroro20_RegistrantenMaint maint = await Open<frmTorroro20_RegistrantenMaint>();
				TextBox achternaam = Veld<TextBox>(maint, "tbRegAchter");
				await Ui.Wacht(() => achternaam.Text == "Bakker" && Veld<DataGridView>(maint, "dgvRegistrantenLogboek").Rows.Count == 1);
				Assert.Equal("D100", Veld<TextBox>(maint, "tbRegCode").Text);
				achternaam.Text = "Bakker-de Vries";
				Veld<Button>(maint, "knScriptaBewaar").PerformClick();
				await Ui.Wacht(() => Sessie.Query("select Achternaam from MA01TorroroRegistranten where ID = 5002").Rows[0][0].ToString() == "Bakker-de Vries", 10);
				Assert.Equal("D100", Sessie.Query("select DebiteurAV from MA01TorroroRegistranten where ID = 5002").Rows[0][0]);
			});
		}

		[Fact]
		public void Factureer_opnieuw_vraagt_reden_schrijft_logboek_en_zet_concept_terug()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5003, "Visser", "D100", ", DatumConcept = '2030-01-01', MaakConcept = 0");
				frmTorroro20_RegistrantenSelect select = new frmTorroro20_RegistrantenSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro REG");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knOpties") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["RegID"].Value?.ToString() == "5003"));
				Klik(dgv, "RegID", 5003, "knOpties");
				MethodInfo opnieuw = typeof(frmTorroro20_RegistrantenSelect).GetMethod("optieFactureerOpnieuw", BindingFlags.NonPublic | BindingFlags.Instance);

				// Too short a reason stops without writing.
				Task<string> weigering = Ui.Beantwoord("minimaal 4 tekens", DialogResult.OK);
				Task invoer = Invoer("ja");
				opnieuw.Invoke(select, new object[] { null, EventArgs.Empty });
				await invoer;
				await weigering;
				Assert.Equal(0L, Getal("select count(*) from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5003"));

				invoer = Invoer("Verkeerd adres gefactureerd");
				opnieuw.Invoke(select, new object[] { null, EventArgs.Empty });
				await invoer;
				await Ui.Wacht(() => Getal("select MaakConcept from MA01TorroroRegistranten where ID = 5003") == 1);
				DataRow r = Sessie.Query("select DatumConcept, AanvraagDatum from MA01TorroroRegistranten where ID = 5003").Rows[0];
				Assert.Equal(DBNull.Value, r[0]);
				Assert.Equal(DateTime.Today, r[1]);
				DataRow log = Sessie.Query("select TorroroLogEvent, TorroroLogAantekening, TorroroLogGebruiker from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5003").Rows[0];
				Assert.Equal(TorroroLogboekEvents.Opnieuw, log[0].ToString().Trim());
				Assert.Equal("Verkeerd adres gefactureerd", log[1].ToString().Trim());
				Assert.Equal("admin", log[2]);
			});
		}

		[Fact]
		public void Administraties_nieuw_boekjaar_kopieert_en_default_is_uniek()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01TorroroAVAdministraties (AVAdmCode, AVAdmOmschrijving, AVAdmJaar, AVAdmVerzamel, AVAdmDefault, AVAdmActief) values ('TOR2023', '2023', 2023, '1300', 1, 1)");
				FrmTorroro20AdmSelect select = new FrmTorroro20AdmSelect();
				clMisaUtil.FormulierOpTabblad(select, "Torroro Adm");
				DataGridView dgv = Grid(select);
				await Ui.Wacht(() => dgv.Columns.Contains("knOpties") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["AVAdmCode"].Value?.ToString() == "TOR2023"));
				Klik(dgv, "AVAdmCode", "TOR2023", "knOpties");

				Task<string> herinnering = Ui.Beantwoord("Vergeet niet", DialogResult.OK);
				typeof(FrmTorroro20AdmSelect).GetMethod("NieuwBoekjaar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select, new object[] { null, EventArgs.Empty });
				await herinnering;
				FrmTorroro20AdmMaint maint = await Open<FrmTorroro20AdmMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbAVAdmCode").Text == "TOR2024" && Veld<TextBox>(maint, "tbAVAdmJaar").Text == "2024");
				Assert.Equal("1300", Veld<TextBox>(maint, "tbAVAdmVerzamel").Text);
				Assert.False(Veld<CheckBox>(maint, "cbAVAdmDefault").Checked);

				Veld<CheckBox>(maint, "cbAVAdmDefault").Checked = true;
				Veld<TextBox>(maint, "tbAVAdmOmschrijving").Text = "Boekjaar 2024";
				Veld<Button>(maint, "knBewaar").PerformClick();
				await Ui.Wacht(() => Getal("select AVAdmDefault from MA01TorroroAVAdministraties where AVAdmCode = 'TOR2024'") == 1);
				Assert.Equal(0L, Getal("select AVAdmDefault from MA01TorroroAVAdministraties where AVAdmCode = 'TOR2023'"));
				Assert.Equal("Boekjaar 2024", Sessie.Query("select AVAdmOmschrijving from MA01TorroroAVAdministraties where AVAdmCode = 'TOR2024'").Rows[0][0]);
			});
		}

		[Fact]
		public void Logboek_toont_laatste_regels_met_naam_en_alleen_Scripta_mag_verwijderen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5020, "Mulder");
				Sessie.Uitvoeren("insert into MA01TorroroRegistrantenLogboek (TorroroLogRegistrant, TorroroLogDatum, TorroroLogEvent, TorroroLogFactuur) values (5020, now(), 'Verkoopfactuur', 'F5020'), (99999, now(), 'Betaling', 'F99999')");
				frmTorroro20Logboek logboek = new frmTorroro20Logboek();
				logboek.pubCloseTabPageOnClosing = true;
				clMisaUtil.FormulierOpTabblad(logboek, "Logboek\r\nRegistranten");
				DataGridView dgv = Grid(logboek);
				await Ui.Wacht(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020"));
				DataGridViewRow rij = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020");
				Assert.Equal("Mulder", rij.Cells["Achternaam"].Value);
				// A log row without a known registrant is left out, and only Scripta staff get the delete button.
				Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F99999");
				Assert.False(dgv.Columns.Contains("knDelete"));
				logboek.Close();

				Program.ScriptaMedewerker = true;
				try
				{
					logboek = new frmTorroro20Logboek();
					clMisaUtil.FormulierOpTabblad(logboek, "Logboek\r\nRegistranten");
					dgv = Grid(logboek);
					await Ui.Wacht(() => dgv.Columns.Contains("knDelete") && dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TorroroLogFactuur"].Value?.ToString() == "F5020"));
					Klik(dgv, "TorroroLogFactuur", "F5020", "knDelete");
					await Ui.Wacht(() => Getal("select count(*) from MA01TorroroRegistrantenLogboek where TorroroLogRegistrant = 5020") == 0);
				}
				finally { Program.ScriptaMedewerker = false; }
			});
		}

		[Fact]
		public void Abonneer_zet_aan_uit_en_weer_aan_met_mutaties()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				FrmTorroro20UserEventSubscribe abonneer = new FrmTorroro20UserEventSubscribe();
				abonneer.pubCloseTabPageOnClosing = true;
				clMisaUtil.FormulierOpTabblad(abonneer, "Abonneer");
				await Ui.Wacht(() => abonneer.Controls.ContainsKey("cbBetaling"));
				Assert.Equal(typeof(TorroroLogboekEvents).GetFields().Length, abonneer.Controls.OfType<CheckBox>().Count(c => c.Name.StartsWith("cb")));
				CheckBox betaling = (CheckBox)abonneer.Controls["cbBetaling"];
				Button bewaar = Veld<Button>(abonneer, "knBewaar");
				Func<long> mutaties = () => Getal("select count(*) from MA01TorroroLogboekUserAlertsMutaties where TorroroUserAlertsUser = 'admin' and TorroroUserAlertsEvent = 'Betaling'");
				Func<long> actief = () => Getal("select TorroroUserAlertsActief from MA01TorroroLogboekUserAlerts where TorroroUserAlertsUser = 'admin' and TorroroUserAlertsEvent = 'Betaling'");

				// A date in the past is allowed for a new subscription.
				Veld<TextBox>(abonneer, "tbDatumVanaf").Text = new DateTime(2024, 3, 1).ToShortDateString();
				betaling.Checked = true;
				bewaar.PerformClick();
				await Ui.Wacht(() => mutaties() == 1);
				Assert.Equal(1L, actief());
				Assert.Equal(new DateTime(2024, 3, 1), Sessie.Query("select TorroroUserAlertsDatumVanaf from MA01TorroroLogboekUserAlerts where TorroroUserAlertsEvent = 'Betaling'").Rows[0][0]);

				betaling.Checked = false;
				bewaar.PerformClick();
				await Ui.Wacht(() => mutaties() == 2);
				Assert.Equal(0L, actief());

				betaling.Checked = true;
				bewaar.PerformClick();
				await Ui.Wacht(() => mutaties() == 3);
				Assert.Equal(1L, actief());
				Assert.Equal(1L, Getal("select count(*) from MA01TorroroLogboekUserAlerts where TorroroUserAlertsEvent = 'Betaling'"));
				// Saving again without a change writes nothing.
				bewaar.PerformClick();
				await Task.Delay(500);
				Assert.Equal(3L, mutaties());
			});
		}

		[Fact]
		public void Controle_facturen_kleurt_regels_naar_conceptstap_uit_logboek()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Registrant(5030, "Smit");
				Registrant(5031, "Meijer");
				Sessie.Uitvoeren("insert into MA01TorroroImportAlleRegistranten (ImportRegistrantID, ImportAchternaam) values (5030, 'Smit'), (5031, 'Meijer'), (5032, 'Nieuw')");
				foreach (var (id, soort) in new[] { (5030, "Concept stap 7 verzamel"), (5031, "Concept stap 0 individueel") })
				{
					await new Torroro20BewaarRegistrantenLogboek { pubRegistrant = id, pubEvent = soort, pubGebeurtenis = "Concept" }.BewaarLogEntry();
				}
				frmTorroro20ControleFacturen controle = new frmTorroro20ControleFacturen();
				clMisaUtil.FormulierOpTabblad(controle, "Controle\r\nFacturatie");
				DataGridView dgv = Grid(controle);
				await Ui.Wacht(() => dgv.Columns.Contains("ImportRegistrantID") && dgv.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["ImportRegistrantID"].Value?.ToString().StartsWith("503") == true) == 3);
				Func<int, System.Drawing.Color> kleur = id => dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ImportRegistrantID"].Value.ToString() == id.ToString()).DefaultCellStyle.BackColor;
				await Ui.Wacht(() => kleur(5030) == System.Drawing.Color.LightGreen, 5);
				Assert.Equal(System.Drawing.Color.LightBlue, kleur(5031));
				Assert.Equal(System.Drawing.Color.Empty, kleur(5032));
				Assert.Equal("Smit", dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ImportRegistrantID"].Value.ToString() == "5030").Cells["Achternaam"].Value);
			});
		}
	}
}
