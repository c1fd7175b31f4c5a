// Stand-in for the AccountView bookkeeping package as reached through the firm's ScriptaAV wrapper
// (COM on Windows). AccountView can't run here: these classes work on the stand-in's data in
// AVStandIn, so the program's code runs and reads back what it wrote.
using System;
using System.Collections.Generic;
using System.Data;

namespace ScriptaAV
{
	/// <summary>
	/// The wrapper's session object for one AccountView user: AvOpen starts AccountView (here: checks
	/// the user against the stand-in's users) and hands back the session, AvAdmin opens one administration in it.
	/// </summary>
	public class AccountView
	{
		/// <summary>
		/// What happened at each step, for the login diagnostics of the caller.
		/// </summary>
		public List<string> DebugMessages = new List<string>();

		private readonly string privGebruiker;
		private readonly string privWachtwoord;

		public AccountView() : this("", "", "")
		{
		}

		/// <summary>
		/// ScriptaWachtWoord is the AccountView SDK password of the real wrapper; the stand-in has no
		/// SDK and does not check it.
		/// </summary>
		public AccountView(string AVGebruiker, string AVWachtwoord, string ScriptaWachtWoord)
		{
			privGebruiker = AVGebruiker ?? "";
			privWachtwoord = AVWachtwoord ?? "";
		}

		/// <summary>
		/// Starts AccountView and logs the wrapper's user in; the session (AVSessie), or null when
		/// the user is unknown or the password wrong (the reason is in DebugMessages). The stand-in
		/// has no window, so ToonAccountView changes nothing.
		/// </summary>
		public object AvOpen(string ScriptaWachtWoord, bool ToonAccountView)
		{
			DebugMessages.Add("AvOpen gebruiker '" + privGebruiker + "'");
			try
			{
				if (privGebruiker == "")
				{
					DebugMessages.Add("Geen AccountView gebruiker opgegeven");
					return null;
				}
				if (!AVStandIn.GebruikerGeldig(privGebruiker, privWachtwoord))
				{
					DebugMessages.Add("AccountView gebruiker '" + privGebruiker + "' onbekend of wachtwoord onjuist");
					return null;
				}
			}
			catch (Exception ex)
			{
				DebugMessages.Add("AccountView niet kunnen starten: " + ex.Message);
				return null;
			}
			DebugMessages.Add("AccountView geopend voor '" + privGebruiker + "'");
			return new AVSessie(privGebruiker);
		}

		/// <summary>
		/// Logs an existing session in again as Gebruiker; a wrong login closes the session (msg_last says why).
		/// </summary>
		public void AvLogin(object AV, string Gebruiker, string Wachtwoord)
		{
			AVSessie sessie = AV as AVSessie;
			if (sessie == null)
			{
				DebugMessages.Add("AvLogin zonder AccountView sessie");
				return;
			}
			if (AVStandIn.GebruikerGeldig(Gebruiker, Wachtwoord))
			{
				sessie.Gebruiker = Gebruiker;
				sessie.Open = true;
				sessie.msg_last = "";
				DebugMessages.Add("Opnieuw aangelogd als '" + Gebruiker + "'");
			}
			else
			{
				sessie.Open = false;
				sessie.Administratie = null;
				sessie.msg_last = "Gebruiker '" + Gebruiker + "' onbekend of wachtwoord onjuist";
				DebugMessages.Add(sessie.msg_last);
			}
		}

		/// <summary>
		/// Opens administration AdminCode in the session: the administration (AVAdministratie); null
		/// when there is no open session; false when the administration does not exist (msg_last says so).
		/// </summary>
		public object AvAdmin(object AV, string AdminCode)
		{
			AVSessie sessie = AV as AVSessie;
			if (sessie == null || !sessie.Open)
			{
				DebugMessages.Add("AvAdmin zonder open AccountView sessie");
				return null;
			}
			if (!AVStandIn.AdministratieBestaat(AdminCode))
			{
				sessie.Administratie = null;
				sessie.msg_last = "Administratie '" + AdminCode + "' bestaat niet";
				DebugMessages.Add(sessie.msg_last);
				return false;
			}
			sessie.Administratie = new AVAdministratie(sessie, AdminCode);
			sessie.msg_last = "";
			DebugMessages.Add("Administratie '" + AdminCode + "' geopend");
			return sessie.Administratie;
		}

		public void AvLogout(object AV)
		{
			AVSessie sessie = AV as AVSessie;
			if (sessie == null) { return; }
			sessie.Open = false;
			sessie.Administratie = null;
			DebugMessages.Add("Afgemeld uit AccountView");
		}

		/// <summary>
		/// ADM_CODE, ADM_DESC of the administrations; no rows without an open session.
		/// </summary>
		public DataTable AdministratieLijst(object AV)
		{
			AVSessie sessie = AV as AVSessie;
			if (sessie == null || !sessie.Open)
			{
				DebugMessages.Add("AdministratieLijst zonder open AccountView sessie");
				return AVStandIn.AdministratieLijst().Clone();
			}
			return AVStandIn.AdministratieLijst();
		}

		/// <summary>
		/// The stand-in's name ("" without an open session): there is no licence here.
		/// </summary>
		public string AVLicenceName(object AV)
		{
			AVSessie sessie = AV as AVSessie;
			if (sessie == null || !sessie.Open)
			{
				DebugMessages.Add("AVLicenceName zonder open AccountView sessie");
				return "";
			}
			return AVStandIn.LicentieNaam;
		}

		/// <summary>
		/// Version of this wrapper (the stand-in's assembly).
		/// </summary>
		public string AVVersieNummer()
		{
			return typeof(AccountView).Assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// The contacts of ledger Grootboek ("AR1" debtors, "AP1" creditors) of the opened
		/// administration Admin (what AvAdmin returned); no rows when Admin is not an open administration.
		/// </summary>
		public DataTable AvKopieerContact(object Admin, string Grootboek)
		{
			AVAdministratie adm = Admin as AVAdministratie;
			if (adm == null || !adm.Sessie.Open || adm.Sessie.Administratie != adm)
			{
				DebugMessages.Add("AvKopieerContact zonder geopende administratie");
				return AVStandIn.Kopieer(AVStandIn.Contacten, "", "false");
			}
			return AVStandIn.Kopieer(AVStandIn.Contacten, adm.ADM_CODE, "LEDGER = '" + AVStandIn.Filterwaarde(Grootboek) + "'");
		}
	}

	/// <summary>
	/// Stand-in for AccountView's COM application object as AvOpen returns it. msg_last is its last
	/// message, which callers read late-bound.
	/// </summary>
	public class AVSessie
	{
		public string msg_last { get; internal set; } = "";
		public string Gebruiker { get; internal set; }
		public bool Open { get; internal set; }
		public AVAdministratie Administratie { get; internal set; }

		internal AVSessie(string Gebruiker)
		{
			this.Gebruiker = Gebruiker;
			Open = true;
		}
	}

	/// <summary>
	/// Stand-in for AccountView's COM object of one opened administration, as AvAdmin returns it.
	/// </summary>
	public class AVAdministratie
	{
		public string ADM_CODE { get; }
		internal AVSessie Sessie;

		internal AVAdministratie(AVSessie Sessie, string AdmCode)
		{
			this.Sessie = Sessie;
			ADM_CODE = AdmCode;
		}
	}
}
