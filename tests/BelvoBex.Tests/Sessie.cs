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
		static string basis;
		static int teller;

		public static void Verbinding()
		{
			if (basis == null)
			{
				string cs = Environment.GetEnvironmentVariable("BELVOBEX_CONNECTSTRING");
				basis = string.IsNullOrEmpty(cs) ? Program.ConnectStringMySQL : cs;
				Program.ConnectStringMySQL = basis;
			}
			clMisaUtil.SetProgramVariablesSync(-1);
		}

		/// <summary>
		/// Every test starts from the same data: a new database made from db/schema.sql and db/seed.sql. The program
		/// is pointed at it only once it is complete, so work a previous test left running never meets half a database.
		/// </summary>
		public static void NieuweDatabase()
		{
			Verbinding();
			var builder = new MySqlConnectionStringBuilder(basis);
			string db = builder.Database + "_t" + (++teller);
			string map = AppDomain.CurrentDomain.BaseDirectory;
			while (!System.IO.File.Exists(System.IO.Path.Combine(map, "db", "schema.sql"))) { map = System.IO.Path.GetDirectoryName(map.TrimEnd('/')); }
			using (var conn = new MySqlConnection(basis))
			{
				conn.Open();
				new MySqlCommand("drop database if exists `" + builder.Database + "_t" + (teller - 2) + "`; drop database if exists `" + db + "`; create database `" + db + "` character set utf8mb4; use `" + db + "`;", conn).ExecuteNonQuery();
				foreach (string bestand in new[] { "schema.sql", "seed.sql" })
				{
					new MySqlScript(conn, System.IO.File.ReadAllText(System.IO.Path.Combine(map, "db", bestand))).Execute();
				}
			}
			builder.Database = db;
			// Each database has its own pool; the old pools' idle connections are closed so the server's limit isn't reached.
			MySqlConnection.ClearAllPools();
			Program.ConnectStringMySQL = builder.ConnectionString;
			clMisaUtil.SetProgramVariablesSync(-1);
			ScriptaUtil.Datatables.VerversStamtabellen();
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
			// The start is complete once the menu is built.
			await Ui.Wacht(() => container.MainMenuStrip != null);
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
