using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BelvoBex.Tests
{
	/// <summary>
	/// The program's start as a user goes through it: the container window, the login, the session.
	/// The scripts load a fresh database before the tests; BELVOBEX_CONNECTSTRING points a run at another one.
	/// </summary>
	public static class Sessie
	{
		public static void Verbinding()
		{
			string cs = Environment.GetEnvironmentVariable("BELVOBEX_CONNECTSTRING");
			if (!string.IsNullOrEmpty(cs)) { Program.ConnectStringMySQL = cs; }
			clMisaUtil.SetProgramVariablesSync(-1);
		}

		/// <summary>Opens the main window and logs in through its login screen; returns once the session is set.</summary>
		public static async Task<FrmBelvoBexContainer> Start(string gebruiker = "admin", string wachtwoord = "belvobex")
		{
			Verbinding();
			Program.Gebruiker = "";
			Program.Emp_Nr = "TED";
			FrmBelvoBexContainer container = new FrmBelvoBexContainer();
			// The login is modal inside the container's Load, so it is answered from a task started before Show.
			Task inloggen = Inloggen(gebruiker, wachtwoord);
			container.Show();
			await inloggen;
			await Ui.Wacht(() => container.Text.StartsWith("BelvoBex ("));
			return container;
		}

		static async Task Inloggen(string gebruiker, string wachtwoord)
		{
			FrmBelvoBexInloggen inloggen = null;
			await Ui.Wacht(() => (inloggen = Application.OpenForms.OfType<FrmBelvoBexInloggen>().FirstOrDefault()) != null);
			inloggen.Controls["tbGebruiker"].Text = gebruiker;
			inloggen.Controls["tbWachtwoord"].Text = wachtwoord;
			((Button)inloggen.Controls["knInloggen"]).PerformClick();
		}

		public static DataTable Query(string sql, params object[] waarden)
		{
			using (var conn = new MySqlConnection(Program.ConnectStringMySQL))
			using (var cmd = new MySqlCommand(sql, conn))
			{
				for (int i = 0; i < waarden.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, waarden[i]); }
				conn.Open();
				var dt = new DataTable();
				using (var r = cmd.ExecuteReader()) { dt.Load(r); }
				return dt;
			}
		}

		public static int Uitvoeren(string sql, params object[] waarden)
		{
			using (var conn = new MySqlConnection(Program.ConnectStringMySQL))
			using (var cmd = new MySqlCommand(sql, conn))
			{
				for (int i = 0; i < waarden.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, waarden[i]); }
				conn.Open();
				return cmd.ExecuteNonQuery();
			}
		}
	}
}
