// Stand-in for the Microsoft 365 tenant (Microsoft Teams and SharePoint Online) that the cmdlets of the
// modules MicrosoftTeams and PnP.PowerShell reach; part of the PowerShell stand-in (see PowerShell.cs).
// It runs the cmdlets the program sends (Import-Module, Connect-MicrosoftTeams, Connect-PnPOnline, Get-Team,
// New-Team, Get-TeamUser, Add-TeamUser, Add-PnPFolder, Add-PnPFile, Add-PnPField, Get-PnPField) against the
// teams, directory users, team members, folders, files and fields it keeps, in memory and, when Map is set,
// in the file Map\Tenant.xml, so that what the program creates it reads back. Any other command fails as
// an unknown cmdlet does. Get-* output what they find; New-Team and the Add-PnP* cmdlets output what they
// made, Add-TeamUser and the connects output nothing, as the real cmdlets do. No sign-in, no network: a
// connect only opens the session in the runspace.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Text;

namespace System.Management.Automation
{
	/// <summary>A team as Get-Team and New-Team output it.</summary>
	public class TeamSettings
	{
		public string GroupId { get; set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public string MailNickName { get; set; }
		public string Visibility { get; set; }
		public bool Archived { get; set; }
		public override string ToString() { return DisplayName; }
	}

	/// <summary>A member as Get-TeamUser outputs it; Role is "owner" or "member".</summary>
	public class TeamUser
	{
		public string UserId { get; set; }
		public string User { get; set; }
		public string Name { get; set; }
		public string Role { get; set; }
		public override string ToString() { return User; }
	}

	/// <summary>A column of a list as Get-PnPField outputs it.</summary>
	public class Field
	{
		public string InternalName { get; set; }
		public string Title { get; set; }
		public string TypeAsString { get; set; }
		public string Group { get; set; }
		public override string ToString() { return InternalName; }
	}

	/// <summary>A folder as Add-PnPFolder outputs it.</summary>
	public class Folder
	{
		public string Name { get; set; }
		public string ServerRelativeUrl { get; set; }
		public override string ToString() { return ServerRelativeUrl; }
	}

	/// <summary>A file as Add-PnPFile outputs it.</summary>
	public class PnPFile
	{
		public string Name { get; set; }
		public string ServerRelativeUrl { get; set; }
		public long Length { get; set; }
		public override string ToString() { return ServerRelativeUrl; }
	}

	public static class SharePointTenant
	{
		/// <summary>Title of a team site's document library (a Dutch tenant); its URL is LibraryUrl.</summary>
		public const string LibraryTitel = "Documenten";
		public const string LibraryUrl = "Shared Documents";

		private static readonly object Slot = new object();
		private static DataSet privGegevens;
		private static string privMap = Environment.GetEnvironmentVariable("SHAREPOINT_STANDIN") ??
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SharePointStandIn");

		/// <summary>
		/// Folder of the data file Tenant.xml; null or "" keeps everything in memory only. Default: the
		/// environment variable SHAREPOINT_STANDIN, else LocalApplicationData\SharePointStandIn.
		/// </summary>
		public static string Map
		{
			get { return privMap; }
			set { lock (Slot) { privMap = value; privGegevens = null; } }
		}

		private static string Bestand
		{
			get { return string.IsNullOrEmpty(privMap) ? "" : Path.Combine(privMap, "Tenant.xml"); }
		}

		/// <summary>
		/// One table of the tenant: Teams, Gebruikers (the directory), Leden, Mappen, Bestanden or Velden.
		/// </summary>
		public static DataTable Tabel(string Naam)
		{
			lock (Slot) { return Laad().Tables[Naam]; }
		}

		/// <summary>Empties the tenant (and its data file).</summary>
		public static void Leeg()
		{
			lock (Slot) { privGegevens = MaakGegevens(); Bewaar(); }
		}

		/// <summary>
		/// Puts an account in the tenant's directory; only directory accounts can be added to a team.
		/// </summary>
		public static void VoegGebruikerToe(string UserPrincipalName, string Naam)
		{
			lock (Slot)
			{
				DataTable dt = Laad().Tables["Gebruikers"];
				if (Zoek(dt, "UserPrincipalName", UserPrincipalName).Length == 0)
				{
					dt.Rows.Add(Guid.NewGuid().ToString(), UserPrincipalName, Naam);
					Bewaar();
				}
			}
		}

		private static DataSet MaakGegevens()
		{
			DataSet ds = new DataSet("Tenant");
			Tabel(ds, "Teams", "GroupId", "DisplayName", "Description", "MailNickName", "Visibility");
			Tabel(ds, "Gebruikers", "UserId", "UserPrincipalName", "DisplayName");
			Tabel(ds, "Leden", "GroupId", "UserId", "Role");
			Tabel(ds, "Mappen", "GroupId", "Pad");
			Tabel(ds, "Bestanden", "GroupId", "Pad", "Grootte");
			Tabel(ds, "Velden", "GroupId", "InternalName", "Title", "Type", "Groep");
			return ds;
		}

		private static void Tabel(DataSet ds, string Naam, params string[] Kolommen)
		{
			DataTable dt = ds.Tables.Add(Naam);
			foreach (string Kolom in Kolommen) { dt.Columns.Add(Kolom, typeof(string)); }
		}

		private static DataSet Laad()
		{
			if (privGegevens != null) { return privGegevens; }
			privGegevens = MaakGegevens();
			if (Bestand != "" && File.Exists(Bestand))
			{
				privGegevens.ReadXml(Bestand, XmlReadMode.IgnoreSchema);
				privGegevens.AcceptChanges();
			}
			return privGegevens;
		}

		private static void Bewaar()
		{
			if (privGegevens == null || Bestand == "") { return; }
			Directory.CreateDirectory(privMap);
			privGegevens.AcceptChanges();
			privGegevens.WriteXml(Bestand, XmlWriteMode.WriteSchema);
		}

		private static DataRow[] Zoek(DataTable dt, params string[] KolomWaarde)
		{
			return dt.Rows.Cast<DataRow>().Where(dr =>
			{
				for (int i = 0; i < KolomWaarde.Length; i += 2)
				{
					if (!string.Equals(dr[KolomWaarde[i]].ToString(), KolomWaarde[i + 1] ?? "", StringComparison.OrdinalIgnoreCase)) { return false; }
				}
				return true;
			}).ToArray();
		}

		#region Commands

		/// <summary>Parameters with a value and switches of each cmdlet the stand-in knows.</summary>
		private static readonly Dictionary<string, string[][]> Cmdlets = new Dictionary<string, string[][]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Import-Module", new[] { new[] { "Name" }, new string[0] } },
			{ "Connect-MicrosoftTeams", new[] { new string[0], new string[0] } },
			{ "Connect-PnPOnline", new[] { new[] { "Url" }, new[] { "Interactive" } } },
			{ "Get-Team", new[] { new[] { "DisplayName", "GroupId", "MailNickName" }, new string[0] } },
			{ "New-Team", new[] { new[] { "DisplayName", "MailNickName", "Description", "Visibility" }, new string[0] } },
			{ "Get-TeamUser", new[] { new[] { "GroupId", "Role" }, new string[0] } },
			{ "Add-TeamUser", new[] { new[] { "GroupId", "User", "Role" }, new string[0] } },
			{ "Add-PnPFolder", new[] { new[] { "Name", "Folder" }, new string[0] } },
			{ "Add-PnPFile", new[] { new[] { "Path", "Folder" }, new string[0] } },
			{ "Add-PnPField", new[] { new[] { "DisplayName", "InternalName", "Type", "Group", "List" }, new[] { "AddToDefaultView" } } },
			{ "Get-PnPField", new[] { new[] { "List", "Identity" }, new string[0] } },
		};

		/// <summary>
		/// Runs one script line in the session of Sessie and returns its output objects; a failing command
		/// throws with the message the cmdlet would write.
		/// </summary>
		internal static IEnumerable<object> VoerUit(Runspace Sessie, string Script)
		{
			// Each script is a single cmdlet call. Pipes and semicolons are read as plain words,
			// whereas PowerShell would run a pipeline or several statements.
			List<string> Woorden = Splits(Script, out List<bool> Letterlijk);
			if (Woorden.Count == 0) { return new object[0]; }
			string Naam = Woorden[0];
			if (!Cmdlets.TryGetValue(Naam, out string[][] Spec))
			{
				throw new Exception("The term '" + Naam + "' is not recognized as the name of a cmdlet, function, script file, or operable program.");
			}
			// Only the parameters listed in Cmdlets bind. Other parameters the real cmdlets take,
			// such as New-Team -Owner or Add-PnPFile -Values, fail here as unknown parameter
			// names.
			Dictionary<string, string> P = Parameters(Woorden, Letterlijk, Spec[0], Spec[1]);
			lock (Slot)
			{
				DataSet ds = Laad();
				switch (Naam.ToLowerInvariant())
				{
					case "import-module":
						string Module = Verplicht(P, "Name");
						// Any other module name fails here, whereas Import-Module loads any module
						// that is installed.
						if (!new[] { "MicrosoftTeams", "PnP.PowerShell" }.Contains(Module, StringComparer.OrdinalIgnoreCase))
						{
							throw new Exception("The specified module '" + Module + "' was not loaded because no valid module file was found in any module directory.");
						}
						Sessie.Modules.Add(Module);
						return new object[0];
					case "connect-microsoftteams":
						Sessie.TeamsVerbonden = true;
						return new object[0];
					case "connect-pnponline":
						Sessie.PnPSite = SiteVanUrl(ds, Verplicht(P, "Url"))["GroupId"].ToString();
						return new object[0];
				}
				IEnumerable<object> Uitvoer = Naam.IndexOf("PnP", StringComparison.OrdinalIgnoreCase) > 0 ? PnP(ds, Sessie, Naam, P) : Teams(ds, Sessie, Naam, P);
				List<object> Lijst = Uitvoer.ToList();
				Bewaar();
				return Lijst;
			}
		}

		private static IEnumerable<object> Teams(DataSet ds, Runspace Sessie, string Naam, Dictionary<string, string> P)
		{
			if (!Sessie.TeamsVerbonden)
			{
				throw new Exception("You must call the Connect-MicrosoftTeams cmdlet before calling any other cmdlets.");
			}
			DataTable Teams = ds.Tables["Teams"];
			switch (Naam.ToLowerInvariant())
			{
				case "get-team":
					return Teams.Rows.Cast<DataRow>().Where(dr =>
						(!P.ContainsKey("DisplayName") || string.Equals(dr["DisplayName"].ToString(), P["DisplayName"], StringComparison.OrdinalIgnoreCase)) &&
						(!P.ContainsKey("GroupId") || string.Equals(dr["GroupId"].ToString(), P["GroupId"], StringComparison.OrdinalIgnoreCase)) &&
						(!P.ContainsKey("MailNickName") || string.Equals(dr["MailNickName"].ToString(), P["MailNickName"], StringComparison.OrdinalIgnoreCase)))
						.Select(Team).ToList();
				case "new-team":
					string DisplayName = Verplicht(P, "DisplayName");
					string Nick = P.ContainsKey("MailNickName") ? P["MailNickName"] : new string(DisplayName.Where(char.IsLetterOrDigit).ToArray());
					if (Nick == "" || Nick.Any(c => !(char.IsLetterOrDigit(c) && c < 128) && c != '-' && c != '_'))
					{
						throw new Exception("Invalid value for mailNickname '" + Nick + "': only letters, digits, '-' and '_' are allowed.");
					}
					if (Zoek(Teams, "MailNickName", Nick).Length > 0)
					{
						throw new Exception("Another object with the same value for property mailNickname already exists.");
					}
					DataRow Nieuw = Teams.Rows.Add(Guid.NewGuid().ToString(), DisplayName, P.ContainsKey("Description") ? P["Description"] : "", Nick,
						P.ContainsKey("Visibility") ? P["Visibility"] : "Private");
					ds.Tables["Mappen"].Rows.Add(Nieuw["GroupId"], LibraryUrl);
					ds.Tables["Mappen"].Rows.Add(Nieuw["GroupId"], LibraryUrl + "/General");
					return new object[] { Team(Nieuw) };
				case "get-teamuser":
					DataRow TeamRij = TeamVan(Teams, Verplicht(P, "GroupId"));
					return Zoek(ds.Tables["Leden"], "GroupId", TeamRij["GroupId"].ToString())
						.Where(dr => !P.ContainsKey("Role") || string.Equals(dr["Role"].ToString(), P["Role"], StringComparison.OrdinalIgnoreCase))
						.Select(dr =>
						{
							DataRow Gebruiker = Zoek(ds.Tables["Gebruikers"], "UserId", dr["UserId"].ToString()).First();
							return (object)new TeamUser { UserId = Gebruiker["UserId"].ToString(), User = Gebruiker["UserPrincipalName"].ToString(), Name = Gebruiker["DisplayName"].ToString(), Role = dr["Role"].ToString() };
						}).ToList();
				default: // add-teamuser
					DataRow Groep = TeamVan(Teams, Verplicht(P, "GroupId"));
					string Upn = Verplicht(P, "User");
					string Rol = P.ContainsKey("Role") ? P["Role"] : "Member";
					if (!new[] { "Member", "Owner" }.Contains(Rol, StringComparer.OrdinalIgnoreCase))
					{
						throw new Exception("Cannot validate argument on parameter 'Role'. The argument \"" + Rol + "\" does not belong to the set \"Member,Owner\".");
					}
					DataRow[] Account = Zoek(ds.Tables["Gebruikers"], "UserPrincipalName", Upn);
					if (Account.Length == 0)
					{
						throw new Exception("Resource '" + Upn + "' does not exist or one of its queried reference-property objects are not present.");
					}
					DataRow[] Lid = Zoek(ds.Tables["Leden"], "GroupId", Groep["GroupId"].ToString(), "UserId", Account[0]["UserId"].ToString());
					if (Lid.Length == 0)
					{
						ds.Tables["Leden"].Rows.Add(Groep["GroupId"], Account[0]["UserId"], Rol.ToLowerInvariant());
					}
					else
					{
						Lid[0]["Role"] = Rol.ToLowerInvariant();
					}
					return new object[0];
			}
		}

		private static IEnumerable<object> PnP(DataSet ds, Runspace Sessie, string Naam, Dictionary<string, string> P)
		{
			if (Sessie.PnPSite == "" || Zoek(ds.Tables["Teams"], "GroupId", Sessie.PnPSite).Length == 0)
			{
				throw new Exception("There is currently no connection yet. Use Connect-PnPOnline to connect.");
			}
			string Site = Sessie.PnPSite;
			switch (Naam.ToLowerInvariant())
			{
				case "add-pnpfolder":
					string Bovenliggend = BestaandeMap(ds, Site, Verplicht(P, "Folder"));
					string Map = Bovenliggend + "/" + Verplicht(P, "Name").Trim('/');
					if (Zoek(ds.Tables["Mappen"], "GroupId", Site, "Pad", Map).Length > 0)
					{
						throw new Exception("A file or folder with the name " + Map + " already exists.");
					}
					ds.Tables["Mappen"].Rows.Add(Site, Map);
					return new object[] { new Folder { Name = Verplicht(P, "Name").Trim('/'), ServerRelativeUrl = SiteUrl(ds, Site) + "/" + Map } };
				case "add-pnpfile":
					string Pad = Verplicht(P, "Path");
					if (!File.Exists(Pad))
					{
						throw new Exception("Could not find file '" + Pad + "'.");
					}
					string Doel = BestaandeMap(ds, Site, Verplicht(P, "Folder")) + "/" + System.IO.Path.GetFileName(Pad);
					foreach (DataRow dr in Zoek(ds.Tables["Bestanden"], "GroupId", Site, "Pad", Doel)) { dr.Delete(); }
					// Only the path and the size are kept, not the file's bytes, which SharePoint
					// stores and can serve back.
					long Lengte = new FileInfo(Pad).Length;
					ds.Tables["Bestanden"].Rows.Add(Site, Doel, Lengte.ToString());
					return new object[] { new PnPFile { Name = System.IO.Path.GetFileName(Pad), ServerRelativeUrl = SiteUrl(ds, Site) + "/" + Doel, Length = Lengte } };
				case "add-pnpfield":
					// Here -List is required and must name the team's document library, and fields
					// are kept per site. Add-PnPField without -List adds a site column, and with
					// -List it can target any list.
					Lijst(Verplicht(P, "List"));
					string Intern = Verplicht(P, "InternalName");
					string Type = Verplicht(P, "Type");
					// This is a subset of SharePoint's field types. Other types that the real
					// -Type accepts, such as Integer, Currency, URL or Lookup, fail here.
					if (!new[] { "Text", "Note", "Number", "DateTime", "Boolean", "Choice", "MultiChoice", "User" }.Contains(Type, StringComparer.OrdinalIgnoreCase))
					{
						throw new Exception("Cannot process argument transformation on parameter 'Type'. Cannot convert value \"" + Type + "\" to type \"Microsoft.SharePoint.Client.FieldType\".");
					}
					if (Zoek(ds.Tables["Velden"], "GroupId", Site, "InternalName", Intern).Length > 0)
					{
						throw new Exception("A duplicate field name \"" + Intern + "\" was found.");
					}
					DataRow NieuwVeld = ds.Tables["Velden"].Rows.Add(Site, Intern, P.ContainsKey("DisplayName") ? P["DisplayName"] : Intern, Type, P.ContainsKey("Group") ? P["Group"] : "");
					return new object[] { Veld(NieuwVeld) };
				default: // get-pnpfield
					Lijst(Verplicht(P, "List"));
					// Only fields made by Add-PnPField come back. A real list also returns its
					// built-in fields, such as Title, Created and Modified.
					return Zoek(ds.Tables["Velden"], "GroupId", Site)
						.Where(dr => !P.ContainsKey("Identity") || string.Equals(dr["InternalName"].ToString(), P["Identity"], StringComparison.OrdinalIgnoreCase))
						.Select(dr => (object)Veld(dr)).ToList();
			}
		}

		private static TeamSettings Team(DataRow dr)
		{
			// Archived is never set, so every team reads as not archived. Get-Team reports each
			// team's actual archived state.
			return new TeamSettings { GroupId = dr["GroupId"].ToString(), DisplayName = dr["DisplayName"].ToString(), Description = dr["Description"].ToString(), MailNickName = dr["MailNickName"].ToString(), Visibility = dr["Visibility"].ToString() };
		}

		private static Field Veld(DataRow dr)
		{
			return new Field { InternalName = dr["InternalName"].ToString(), Title = dr["Title"].ToString(), TypeAsString = dr["Type"].ToString(), Group = dr["Groep"].ToString() };
		}

		/// <summary>Server-relative URL of the site of team GroupId: /sites/MailNickName.</summary>
		private static string SiteUrl(DataSet ds, string GroupId)
		{
			return "/sites/" + Zoek(ds.Tables["Teams"], "GroupId", GroupId)[0]["MailNickName"];
		}

		private static DataRow TeamVan(DataTable Teams, string GroupId)
		{
			DataRow[] dr = Zoek(Teams, "GroupId", GroupId);
			if (dr.Length == 0)
			{
				throw new Exception("Team not found: no group with id '" + GroupId + "' exists.");
			}
			return dr[0];
		}

		/// <summary>The team whose site the URL https://tenant.sharepoint.com/sites/MailNickName names.</summary>
		private static DataRow SiteVanUrl(DataSet ds, string Url)
		{
			Uri Adres;
			if (!Uri.TryCreate(Url, UriKind.Absolute, out Adres) || !Adres.Host.EndsWith(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception("Invalid URI: '" + Url + "' is not the address of a SharePoint site.");
			}
			string[] Delen = Adres.AbsolutePath.Trim('/').Split('/');
			// Only a URL of the form /sites/<MailNickName> for a team kept here connects.
			// PnP.PowerShell also connects to the tenant's root site and to sites that have no
			// team.
			DataRow[] Team = Delen.Length == 2 && Delen[0].Equals("sites", StringComparison.OrdinalIgnoreCase)
				? Zoek(ds.Tables["Teams"], "MailNickName", Uri.UnescapeDataString(Delen[1])) : new DataRow[0];
			if (Team.Length == 0)
			{
				throw new Exception("The remote server returned an error: (404) Not Found.");
			}
			return Team[0];
		}

		private static string BestaandeMap(DataSet ds, string Site, string Map)
		{
			Map = Map.Replace('\\', '/').Trim('/');
			DataRow[] dr = Zoek(ds.Tables["Mappen"], "GroupId", Site, "Pad", Map);
			if (dr.Length == 0)
			{
				throw new Exception("File Not Found. (folder '" + Map + "')");
			}
			return dr[0]["Pad"].ToString();
		}

		private static void Lijst(string Naam)
		{
			if (!Naam.Equals(LibraryTitel, StringComparison.OrdinalIgnoreCase) && !Naam.Trim('/').Equals(LibraryUrl, StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception("List '" + Naam + "' does not exist at the site.");
			}
		}

		private static string Verplicht(Dictionary<string, string> P, string Naam)
		{
			if (!P.TryGetValue(Naam, out string Waarde) || string.IsNullOrWhiteSpace(Waarde))
			{
				throw new Exception("Cannot bind argument to parameter '" + Naam + "' because it is an empty string or missing.");
			}
			return Waarde;
		}

		/// <summary>
		/// Binds the words after the cmdlet name: -Name value (also -Name:value), switches, and positional
		/// values to the parameters with a value in order. A dash may be -, en dash, em dash or horizontal bar.
		/// </summary>
		private static Dictionary<string, string> Parameters(List<string> Woorden, List<bool> Letterlijk, string[] MetWaarde, string[] Switches)
		{
			Dictionary<string, string> P = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			int Positie = 0;
			for (int i = 1; i < Woorden.Count; i++)
			{
				string Woord = Woorden[i];
				if (!Letterlijk[i] && Woord.Length > 1 && "-\u2013\u2014\u2015".IndexOf(Woord[0]) >= 0)
				{
					string Naam = Woord.Substring(1);
					string Waarde = null;
					int Dubbelepunt = Naam.IndexOf(':');
					if (Dubbelepunt > 0) { Waarde = Naam.Substring(Dubbelepunt + 1); Naam = Naam.Substring(0, Dubbelepunt); }
					// Parameter names must be given in full here. PowerShell also binds an
					// unambiguous prefix, such as -Disp for -DisplayName.
					string Switch = Switches.FirstOrDefault(s => s.Equals(Naam, StringComparison.OrdinalIgnoreCase));
					string Param = MetWaarde.FirstOrDefault(s => s.Equals(Naam, StringComparison.OrdinalIgnoreCase));
					if (Switch != null)
					{
						P[Switch] = Waarde ?? "True";
					}
					else if (Param != null)
					{
						if (Waarde == null)
						{
							if (i + 1 >= Woorden.Count)
							{
								throw new Exception("Missing an argument for parameter '" + Param + "'.");
							}
							Waarde = Woorden[++i];
						}
						P[Param] = Waarde;
					}
					else
					{
						throw new Exception("A parameter cannot be found that matches parameter name '" + Naam + "'.");
					}
				}
				else
				{
					// Every parameter with a value is positional here, in the order of its Cmdlets
					// entry. The real cmdlets each declare their own positions.
					while (Positie < MetWaarde.Length && P.ContainsKey(MetWaarde[Positie])) { Positie++; }
					if (Positie >= MetWaarde.Length)
					{
						throw new Exception("A positional parameter cannot be found that accepts argument '" + Woord + "'.");
					}
					P[MetWaarde[Positie]] = Woord;
				}
			}
			return P;
		}

		/// <summary>
		/// Splits a line into words: 'single quoted' ('' is a quote), "double quoted" (`" or "" is a quote)
		/// or bare; Letterlijk tells which words were quoted.
		/// </summary>
		private static List<string> Splits(string Script, out List<bool> Letterlijk)
		{
			List<string> Woorden = new List<string>();
			Letterlijk = new List<bool>();
			int i = 0;
			string s = Script ?? "";
			while (i < s.Length)
			{
				if (char.IsWhiteSpace(s[i])) { i++; continue; }
				StringBuilder Woord = new StringBuilder();
				bool Quote = s[i] == '\'' || s[i] == '"';
				if (Quote)
				{
					char Teken = s[i++];
					while (true)
					{
						if (i >= s.Length)
						{
							throw new Exception("The string is missing the terminator: " + Teken + ".");
						}
						// Double-quoted text is taken as written: $name and $(...) stay literal,
						// where PowerShell would expand them.
						if (Teken == '"' && s[i] == '`' && i + 1 < s.Length) { Woord.Append(s[i + 1]); i += 2; continue; }
						if (s[i] == Teken)
						{
							if (i + 1 < s.Length && s[i + 1] == Teken) { Woord.Append(Teken); i += 2; continue; }
							i++;
							break;
						}
						Woord.Append(s[i++]);
					}
				}
				else
				{
					while (i < s.Length && !char.IsWhiteSpace(s[i])) { Woord.Append(s[i++]); }
				}
				Woorden.Add(Woord.ToString());
				Letterlijk.Add(Quote);
			}
			return Woorden;
		}

		#endregion
	}
}
