/*
 * Holds application-wide settings as public static fields and starts the Windows Forms program.
 * Main installs a message filter, enables visual styles, calls SetProgramVariablesSync(-1) and
 * only then runs the container form, so whatever that call sets up is in place before any form is
 * created. Other code reads these fields directly, for example VestigingString when building table
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ScriptaUtil;
using ScriptaAV;
using System.Drawing;
using System.Windows.Forms;


namespace BelvoBex
{
	static class Program
	{
		public static string Gebruiker = "";
		public static string ConnectStringAccess = "";
		/// <summary>
		/// Computed once when the static fields are initialized, with the literal 1 rather than the
		/// Vestiging field.
		/// </summary>
		public static string ConnectStringMySQL = BelvoBex.clMisaData.ConnectStringMySQL(1);
		public static bool ScriptaMedewerker = false;
		public static DataTable dtGebruiker = new DataTable();
		public static bool pubMededelingUurtarievenWeergegeven = false;
        public static int Vestiging = 1;
		public static DataTable dtVestiging = new DataTable();
 		public static List<string> pubStopwatches = new List<string>();
		public static DataTable pubDtProductGroep = new DataTable();
		/// <summary>
		/// Concatenated into table names such as MA01TorroroRegistranten; the default "01" pairs
		/// with the default Vestiging 1.
		/// </summary>
		public static string VestigingString = "01";
		public static string DatabaseNaam = "";
		public static string MDWNaam = "";
		public static string Wachtwoord = "";
		public static int ScriptaBreedte = -1;
		public static bool ShowDebugMessages = false;
		public static string Emp_Nr = "TED";
		public static string DecimaalTeken = ",";
		public static Color DefaultBackColor = Color.LightGray;
		public static bool DatabaseMededelingGegeven = false;
		public static string Adm_Code = "MISA_2016";
		public static string Applicatie = "BelvoBex";
		public static string ApplicatiePrefix = "MA";
		public static int Jaar = 2015;



		#region AV variabelen

		public static ScriptaAV.AccountView oAV = new AccountView();
		public static object AV = new object();
		public static object Admin = new object();
		public static string AVGebruiker = "";
		public static string AVWachtwoord = "";
		
		public static string ScriptaWachtWoord = "<SCRIPTA_PASSWORD>";
		public static string EncryptionString = "<ENCRYPTION_KEY>";

		#endregion

		/// <summary>
		/// De hoofdingang van de programma
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Registered before Application.Run so the filter sees messages for every form of the
			// application.
			Application.AddMessageFilter(new ScriptaUtil.clScriptaHelp());

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs synchronously before the main form exists, so the container form sees the
			// variables it sets.
			BelvoBex.clMisaUtil.SetProgramVariablesSync(-1);
 
			// Blocks until the container form closes, which ends the program.
			Application.Run(new FrmBelvoBexContainer());

		}
	}
}
