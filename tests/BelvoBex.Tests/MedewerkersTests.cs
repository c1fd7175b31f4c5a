using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptaUtil;
using Xunit;

namespace BelvoBex.Tests
{
	/// <summary>Step 9: employees, users and passwords, user codes, leave, compensation hours, personal and computer settings.</summary>
	public class MedewerkersTests
	{
		static readonly int Jaar = DateTime.Today.Year;

		static T Veld<T>(Control f, string naam) where T : Control => (T)f.Controls.Find(naam, true)[0];

		static void Klik(Control f, string knop) => Veld<Button>(f, knop).PerformClick();

		/// <summary>Clicks a cell of a grid the way a user does (raises CellClick).</summary>
		static void KlikCel(DataGridView dgv, string kolom, int rij) =>
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, rij) });

		static int Rij(DataGridView dgv, string kolom, object waarde) =>
			dgv.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[kolom].Value) == Convert.ToString(waarde)).Select(r => r.Index).DefaultIfEmpty(-1).First();

		static async Task<T> Open<T>() where T : Form
		{
			T f = null;
			await Ui.Wacht(() => (f = Application.OpenForms.OfType<T>().LastOrDefault()) != null);
			return f;
		}

		static object Waarde(string sql, params object[] p) => Sessie.Query(sql, p).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

		[Fact]
		public void Medewerkers_lijst_kies_en_reset()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("replace into MA01Employee (Emp_Nr, Ad_Name, Actief) values ('T9A', 'Medewerker Kies', 1)");
				Sessie.Uitvoeren("replace into MA01UurwekenDefinitie (UurweekDefinitieNummer, UurweekDefinitieJaar, UurweekDefinitieWeek, UurweekDefinitieStartDatum) values (9001, @p0, 1, @p1)", Jaar, new DateTime(Jaar, 1, 1));
				FrmBelvoBexEmployeeSelect select = new FrmBelvoBexEmployeeSelect();
				clMisaUtil.FormulierOpTabblad(select, "Medewerkers");
				DataGridView dgv = Veld<DataGridView>(select, "dgvSelect");
				await Ui.Wacht(() => dgv.Columns.Contains("knKies") && Rij(dgv, "Emp_Nr", "T9A") >= 0);

				Task<string> melding = Ui.Beantwoord("U krijgt nu de uren", DialogResult.OK);
				KlikCel(dgv, "knKies", Rij(dgv, "Emp_Nr", "T9A"));
				Assert.Contains("T9A", await melding);
				Assert.Equal("T9A", Program.Emp_Nr);
				Assert.Equal(System.Drawing.Color.Yellow, Program.DefaultBackColor);
				Assert.EndsWith(", admin, T9A, 1", Application.OpenForms["FrmBelvoBexContainer"].Text);

				melding = Ui.Beantwoord("eigen uren", DialogResult.OK);
				Klik(select, "knResetGebruiker");
				await melding;
				Assert.Equal(Program.Gebruiker, Program.Emp_Nr);
				Assert.Equal(System.Drawing.Color.LightGray, Program.DefaultBackColor);
			});
		}

		[Fact]
		public void Nieuwe_medewerker_met_gebruiker_die_kan_inloggen()
		{
			Ui.Run(async () =>
			{
				await Sessie.Start();
				Sessie.Uitvoeren("delete from MA01Employee where Emp_Nr = 'T9B'");
				Sessie.Uitvoeren("delete from MAccGebruikers where Gebruikersnaam = 'T9B'");
				FrmBelvoBexEmployeeSelect select = new FrmBelvoBexEmployeeSelect();
				clMisaUtil.FormulierOpTabblad(select, "Medewerkers");
				Klik(select, "knScriptaNieuw");
				FrmBelvoBexEmployeeMaint maint = await Open<FrmBelvoBexEmployeeMaint>();
				await Ui.Wacht(() => Veld<TextBox>(maint, "tbGeslacht").Text == "M");
				Veld<TextBox>(maint, "tbEmp_Nr").Text = "T9B";
				Veld<TextBox>(maint, "tbAd_Name").Text = "Nieuwe Medewerker";
				Veld<TextBox>(maint, "tbEmpEmail").Text = "t9b@example.org";
				Veld<TextBox>(maint, "tbGeslacht").Text = "v";

				Task<string> vraag = Ui.Beantwoord("Moet ook een gebruiker T9B", DialogResult.Yes);
				Task gebruiker = VulGebruiker("geheim99");
				Klik(maint, "knScriptaBewaar");
				await vraag;
				await gebruiker;
				await Ui.Wacht(() => Sessie.Query("select * from MA01Employee where Emp_Nr = 'T9B'").Rows.Count == 1);
				DataRow emp = Sessie.Query("select * from MA01Employee where Emp_Nr = 'T9B'").Rows[0];
				Assert.Equal("Nieuwe Medewerker", emp["Ad_Name"]);
				Assert.Equal(2, Convert.ToInt32(emp["Emp_Sex"]));
				DataRow gebr = Sessie.Query("select * from MAccGebruikers where Gebruikersnaam = 'T9B'").Rows[0];
				Assert.Equal("Nieuwe Medewerker", gebr["VolledigeNaam"]);
				Assert.Equal("T9B", gebr["Initialen"]);
				Assert.Equal(1, Convert.ToInt32(gebr["Vestiging"]));
				Assert.NotNull(await FrmBelvoBexInloggen.ControleerInlog("T9B", "geheim99"));
				Assert.False(Application.OpenForms.OfType<FrmBelvoBexGebruikersMaint>().Any());
			});
		}

		/// <summary>Fills the user dialog the employee opens and saves it.</summary>
		static async Task VulGebruiker(string wachtwoord)
		{
			FrmBelvoBexGebruikersMaint g = await Open<FrmBelvoBexGebruikersMaint>();
			await Ui.Wacht(() => Veld<TextBox>(g, "tbInitialen").Text != "");
			Veld<TextBox>(g, "tbWachtwoord").Text = wachtwoord;
			Klik(g, "knScriptaBewaar");
		}
	}
}
