// Stand-in for the application part of the firm's ScriptaAV2018 wrapper around AccountView (COM on
// Windows). AccountView can't run here: "the application" is the stand-in's data (ScriptaAV.AVStandIn).
using System;
using System.Data;
using System.Threading.Tasks;
using ScriptaAV;

namespace ScriptaAV2018
{
	/// <summary>
	/// Attaches to the running AccountView (the 2018 wrapper takes no credentials: it uses the
	/// AccountView the user is logged in to) and keeps its last message.
	/// </summary>
	public static class clAVApplication
	{
		private static bool privGekoppeld;
		private static string privLaatsteMelding = "";

		/// <summary>
		/// Attaches to AccountView; false when its data can't be read (AVLastMessage says why).
		/// </summary>
		public static Task<bool> AVApplicatie()
		{
			return Task.FromResult(Koppel());
		}

		public static Task<DataTable> AdministratieLijst()
		{
			if (!Koppel()) { return Task.FromResult(new DataTable("Administraties") { Columns = { { "ADM_CODE", typeof(string) }, { "ADM_DESC", typeof(string) } } }); }
			return Task.FromResult(AVStandIn.AdministratieLijst());
		}

		/// <summary>
		/// Lets go of AccountView and of the opened administration.
		/// </summary>
		public static void AvLogout()
		{
			privGekoppeld = false;
			clAVAdmin.HuidigeAdministratie = "";
		}

		/// <summary>
		/// The stand-in's name: there is no licence here.
		/// </summary>
		public static Task<string> AVLicenceName()
		{
			return Task.FromResult(AVStandIn.LicentieNaam);
		}

		public static string AVLastMessage()
		{
			return privLaatsteMelding;
		}

		internal static bool Gekoppeld
		{
			get { return privGekoppeld; }
		}

		internal static void Melding(string Tekst)
		{
			privLaatsteMelding = Tekst ?? "";
		}

		internal static bool Koppel()
		{
			if (privGekoppeld) { return true; }
			try
			{
				AVStandIn.Tabel(AVStandIn.Administraties);
				privGekoppeld = true;
				return true;
			}
			catch (Exception ex)
			{
				Melding("AccountView niet bereikbaar: " + ex.Message);
				return false;
			}
		}
	}
}
