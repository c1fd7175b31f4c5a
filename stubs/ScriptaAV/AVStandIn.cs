// Stand-in for AccountView itself (the bookkeeping package the ScriptaAV and ScriptaAV2018 wrappers
// drive over COM on Windows). AccountView can't run here; this class holds what it would hold:
// users, administrations, contacts (debtors AR1 / creditors AP1), sales orders (SO_HDR / SOI_LINE),
// document links, open items, transactions, ledger accounts, payment conditions, projects and
// project statuses, in memory and, when Map is set, in the file Map\AccountView.xml, so that what the
// program writes into it, it reads back. No licence server, no SDK key: the stand-in only keeps data.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace ScriptaAV
{
	public static class AVStandIn
	{
		/// <summary>
		/// The name AVLicenceName of both wrappers returns: the stand-in's own name, not a licence.
		/// </summary>
		public const string LicentieNaam = "AccountView stand-in (BelvoBex)";

		public const string Gebruikers = "Gebruikers";
		public const string Administraties = "Administraties";
		public const string Contacten = "CONTACT";
		public const string OrderKoppen = "SO_HDR";
		public const string OrderRegels = "SOI_LINE";
		public const string DocumentKoppelingen = "DOC_LINK";
		public const string OpenPosten = "OPEN_ITEM";
		public const string Transacties = "TRANSACT";
		public const string Grootboek = "GROOTBOEK";
		public const string Betalingscondities = "PAY_COND";
		public const string ProjectStatussen = "PROJ_STAT";
		public const string Projecten = "PROJECT";

		private static readonly object Slot = new object();
		private static DataSet privGegevens;
		private static string privMap = Environment.GetEnvironmentVariable("ACCOUNTVIEW_STANDIN") ??
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AccountViewStandIn");

		/// <summary>
		/// Folder of the data file AccountView.xml; null or "" keeps everything in memory only.
		/// Default: the environment variable ACCOUNTVIEW_STANDIN, else LocalApplicationData\AccountViewStandIn.
		/// Setting it drops what is in memory; the next use reads the file in the new folder.
		/// </summary>
		public static string Map
		{
			get { return privMap; }
			set { lock (Slot) { privMap = value; privGegevens = null; } }
		}

		private static string Bestand
		{
			get { return string.IsNullOrEmpty(privMap) ? "" : Path.Combine(privMap, "AccountView.xml"); }
		}

		/// <summary>
		/// All of AccountView's tables. Whoever changes rows directly calls Bewaar afterwards.
		/// </summary>
		public static DataSet Gegevens
		{
			get { lock (Slot) { return Laad(); } }
		}

		public static DataTable Tabel(string Naam)
		{
			lock (Slot) { return Laad().Tables[Naam]; }
		}

		/// <summary>
		/// Writes the data file (when a folder is set).
		/// </summary>
		public static void Bewaar()
		{
			lock (Slot)
			{
				if (privGegevens == null || Bestand == "") { return; }
				Directory.CreateDirectory(privMap);
				privGegevens.AcceptChanges();
				privGegevens.WriteXml(Bestand, XmlWriteMode.WriteSchema);
			}
		}

		/// <summary>
		/// Empties every table (and the data file).
		/// </summary>
		public static void Leeg()
		{
			lock (Slot)
			{
				privGegevens = MaakGegevens();
				Bewaar();
			}
		}

		public static void VoegGebruikerToe(string Gebruiker, string Wachtwoord)
		{
			lock (Slot)
			{
				DataTable dt = Laad().Tables[Gebruikers];
				foreach (DataRow dr in dt.Select("GEBRUIKER = '" + Filterwaarde(Gebruiker) + "'")) { dr.Delete(); }
				dt.Rows.Add(Gebruiker, Wachtwoord);
				Bewaar();
			}
		}

		public static void VoegAdministratieToe(string AdmCode, string Omschrijving)
		{
			lock (Slot)
			{
				DataTable dt = Laad().Tables[Administraties];
				DataRow[] dr = dt.Select("ADM_CODE = '" + Filterwaarde(AdmCode) + "'");
				if (dr.Length > 0) { dr[0]["ADM_DESC"] = Omschrijving; }
				else { dt.Rows.Add(AdmCode, Omschrijving); }
				Bewaar();
			}
		}

		/// <summary>
		/// Adds one row to a table; Waarden by column name, ADM_CODE included where the table has one.
		/// Columns not named get their default.
		/// </summary>
		public static void VoegRijToe(string Tabelnaam, IDictionary<string, object> Waarden)
		{
			lock (Slot)
			{
				DataTable dt = Laad().Tables[Tabelnaam];
				DataRow dr = dt.NewRow();
				foreach (KeyValuePair<string, object> kv in Waarden) { dr[kv.Key] = kv.Value ?? DBNull.Value; }
				dt.Rows.Add(dr);
				Bewaar();
			}
		}

		public static bool GebruikerGeldig(string Gebruiker, string Wachtwoord)
		{
			if (string.IsNullOrEmpty(Gebruiker)) { return false; }
			lock (Slot)
			{
				return Laad().Tables[Gebruikers].Select("GEBRUIKER = '" + Filterwaarde(Gebruiker) + "'")
					.Any(dr => dr["WACHTWOORD"].ToString() == (Wachtwoord ?? ""));
			}
		}

		public static bool AdministratieBestaat(string AdmCode)
		{
			if (string.IsNullOrEmpty(AdmCode)) { return false; }
			lock (Slot)
			{
				return Laad().Tables[Administraties].Select("ADM_CODE = '" + Filterwaarde(AdmCode) + "'").Length > 0;
			}
		}

		/// <summary>
		/// ADM_CODE and ADM_DESC of every administration, sorted on code.
		/// </summary>
		public static DataTable AdministratieLijst()
		{
			lock (Slot)
			{
				DataView dv = new DataView(Laad().Tables[Administraties]) { Sort = "ADM_CODE" };
				DataTable dt = dv.ToTable();
				dt.TableName = "Administraties";
				return dt;
			}
		}

		/// <summary>
		/// A copy of the rows of one administration (AdmCode "" = all rows, also for tables without
		/// ADM_CODE), narrowed by Filter (a DataTable.Select expression, "" = none).
		/// </summary>
		public static DataTable Kopieer(string Tabelnaam, string AdmCode, string Filter)
		{
			lock (Slot)
			{
				DataTable bron = Laad().Tables[Tabelnaam];
				DataTable dt = bron.Clone();
				foreach (DataRow dr in bron.Select(MaakFilter(bron, AdmCode, Filter)))
				{
					dt.ImportRow(dr);
				}
				dt.AcceptChanges();
				return dt;
			}
		}

		/// <summary>
		/// Replaces the rows of one administration that match Filter by the rows of Nieuw (columns
		/// by name; ADM_CODE is set to AdmCode), then writes the file.
		/// </summary>
		public static void VervangRijen(string Tabelnaam, string AdmCode, string Filter, DataTable Nieuw)
		{
			lock (Slot)
			{
				DataTable doel = Laad().Tables[Tabelnaam];
				foreach (DataRow dr in doel.Select(MaakFilter(doel, AdmCode, Filter))) { dr.Delete(); }
				foreach (DataRow drNieuw in Nieuw.Rows)
				{
					if (drNieuw.RowState == DataRowState.Deleted) { continue; }
					DataRow dr = doel.NewRow();
					foreach (DataColumn dc in Nieuw.Columns)
					{
						if (doel.Columns.Contains(dc.ColumnName)) { dr[dc.ColumnName] = drNieuw[dc]; }
					}
					if (doel.Columns.Contains("ADM_CODE") && AdmCode != "") { dr["ADM_CODE"] = AdmCode; }
					doel.Rows.Add(dr);
				}
				Bewaar();
			}
		}

		/// <summary>
		/// The table named Tabelnaam, made on first use with ADM_CODE; columns of Voorbeeld that it
		/// lacks are added with their type. For the generic header/line tables of AvAddAlgemeenDetails.
		/// </summary>
		internal static DataTable TabelVoor(string Tabelnaam, DataTable Voorbeeld)
		{
			DataSet ds = Laad();
			DataTable dt = ds.Tables[Tabelnaam];
			if (dt == null)
			{
				dt = ds.Tables.Add(Tabelnaam);
				Kolom(dt, "ADM_CODE", typeof(string));
			}
			foreach (DataColumn dc in Voorbeeld.Columns)
			{
				if (!dt.Columns.Contains(dc.ColumnName)) { dt.Columns.Add(dc.ColumnName, dc.DataType); }
			}
			return dt;
		}

		internal static object Slotobject
		{
			get { return Slot; }
		}

		internal static string MaakFilter(DataTable dt, string AdmCode, string Filter)
		{
			string f = "";
			if (!string.IsNullOrEmpty(AdmCode) && dt.Columns.Contains("ADM_CODE")) { f = "ADM_CODE = '" + Filterwaarde(AdmCode) + "'"; }
			if (!string.IsNullOrEmpty(Filter)) { f = f == "" ? "(" + Filter + ")" : f + " and (" + Filter + ")"; }
			return f;
		}

		/// <summary>
		/// A value for inside '...' in a DataTable.Select filter.
		/// </summary>
		public static string Filterwaarde(string Waarde)
		{
			return (Waarde ?? "").Replace("'", "''");
		}

		internal static DataSet Laad()
		{
			if (privGegevens != null) { return privGegevens; }
			DataSet ds = MaakGegevens();
			if (Bestand != "" && File.Exists(Bestand))
			{
				DataSet uitBestand = new DataSet();
				uitBestand.ReadXml(Bestand, XmlReadMode.ReadSchema);
				foreach (DataTable dtBestand in uitBestand.Tables)
				{
					DataTable dt = ds.Tables[dtBestand.TableName];
					if (dt == null) { dt = ds.Tables.Add(dtBestand.TableName); }
					foreach (DataColumn dc in dtBestand.Columns)
					{
						if (!dt.Columns.Contains(dc.ColumnName)) { dt.Columns.Add(dc.ColumnName, dc.DataType); }
					}
					foreach (DataRow dr in dtBestand.Rows)
					{
						DataRow drNieuw = dt.NewRow();
						foreach (DataColumn dc in dtBestand.Columns) { drNieuw[dc.ColumnName] = dr[dc]; }
						dt.Rows.Add(drNieuw);
					}
				}
				ds.AcceptChanges();
			}
			privGegevens = ds;
			return ds;
		}

		private static DataSet MaakGegevens()
		{
			DataSet ds = new DataSet("AccountView");

			DataTable dt = ds.Tables.Add(Gebruikers);
			Kolom(dt, "GEBRUIKER", typeof(string));
			Kolom(dt, "WACHTWOORD", typeof(string));

			dt = ds.Tables.Add(Administraties);
			Kolom(dt, "ADM_CODE", typeof(string));
			Kolom(dt, "ADM_DESC", typeof(string));

			// LEDGER: AR1 debtors, AP1 creditors
			dt = ds.Tables.Add(Contacten);
			foreach (string k in new[] { "ADM_CODE", "LEDGER", "SUB_NR", "ACCT_NR", "ACCT_NAME", "ADDRESS1", "ST_STREET", "POST_CODE", "CITY", "BOX_CITY",
				"PO_BOX", "PO_CODE", "PO_CITY", "MAIL_BUS", "COMMENT1", "LNG_CODE", "VAT_NR", "PAYC_CODE" })
			{
				Kolom(dt, k, typeof(string));
			}
			foreach (string k in new[] { "BLK_SP", "EL_SI", "EL_RE", "INV_ANNEX" }) { Kolom(dt, k, typeof(bool)); }
			Kolom(dt, "LAST_CHANGE", typeof(DateTime));

			dt = ds.Tables.Add(OrderKoppen);
			foreach (string k in new[] { "ADM_CODE", "DJ_CODE", "ORD_NR", "DOC_NR", "RPL_DEL", "COMMENT1", "COMMENT2", "COMMENT3" }) { Kolom(dt, k, typeof(string)); }
			foreach (string k in new[] { "ORD_DATE", "DEL_DATE", "INV_DATE" }) { Kolom(dt, k, typeof(DateTime)); }

			dt = ds.Tables.Add(OrderRegels);
			foreach (string k in new[] { "ADM_CODE", "ORD_NR" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "LINE_NR", typeof(int));
			Kolom(dt, "ART_CODE", typeof(string));
			Kolom(dt, "TINV_QTY", typeof(double));
			Kolom(dt, "ART_DESC1", typeof(string));

			dt = ds.Tables.Add(DocumentKoppelingen);
			foreach (string k in new[] { "ADM_CODE", "TBL_NAME", "PKEY_VAL", "LINK_FILE" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "IS_EXTERN", typeof(bool));

			dt = ds.Tables.Add(OpenPosten);
			foreach (string k in new[] { "ADM_CODE", "SUB_NR", "INV_NR", "DJ_CODE" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "ITEM_BAL", typeof(double));
			Kolom(dt, "REM_CNT", typeof(int));
			Kolom(dt, "REM_DATE", typeof(DateTime));
			Kolom(dt, "DATE_PAID", typeof(DateTime));
			Kolom(dt, "TRN_DATE", typeof(DateTime));
			Kolom(dt, "TRN_DESC", typeof(string));

			dt = ds.Tables.Add(Transacties);
			Kolom(dt, "ADM_CODE", typeof(string));
			Kolom(dt, "TRN_NR", typeof(int));
			foreach (string k in new[] { "ACCT_NR", "SUB_NR", "INV_NR", "PROJ_CODE", "DJ_CODE" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "PAGE_NR", typeof(int));
			Kolom(dt, "TRN_DATE", typeof(DateTime));
			Kolom(dt, "TRN_DESC", typeof(string));
			Kolom(dt, "AMOUNT", typeof(double));

			// BB_TYPE: B balans, W winst en verlies
			dt = ds.Tables.Add(Grootboek);
			foreach (string k in new[] { "ADM_CODE", "ACCT_NR", "ACCT_DESC", "BB_TYPE" }) { Kolom(dt, k, typeof(string)); }

			dt = ds.Tables.Add(Betalingscondities);
			foreach (string k in new[] { "ADM_CODE", "PAYC_CODE", "PAYC_DESC" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "PAYC_DAYS", typeof(int));

			dt = ds.Tables.Add(ProjectStatussen);
			foreach (string k in new[] { "ADM_CODE", "STAT_CODE", "STAT_DESC" }) { Kolom(dt, k, typeof(string)); }

			// SUB_NR the debtor, EMP_NR the project leader; BLOCKED: no longer in use
			dt = ds.Tables.Add(Projecten);
			foreach (string k in new[] { "ADM_CODE", "PROJ_CODE", "PROJ_DESC", "SUB_NR", "EMP_NR" }) { Kolom(dt, k, typeof(string)); }
			Kolom(dt, "BLOCKED", typeof(bool));

			return ds;
		}

		/// <summary>
		/// Strings default to "", numbers to 0, flags to false; dates stay empty.
		/// </summary>
		private static void Kolom(DataTable dt, string Naam, Type Soort)
		{
			DataColumn dc = dt.Columns.Add(Naam, Soort);
			if (Soort == typeof(string)) { dc.DefaultValue = ""; }
			else if (Soort == typeof(bool)) { dc.DefaultValue = false; }
			else if (Soort == typeof(int)) { dc.DefaultValue = 0; }
			else if (Soort == typeof(double)) { dc.DefaultValue = 0.0; }
		}

		/// <summary>
		/// Next free number of an int column within one administration (1 when there are none).
		/// </summary>
		public static int VolgendNummer(DataTable dt, string AdmCode, string KolomNaam)
		{
			int max = 0;
			foreach (DataRow dr in dt.Select(MaakFilter(dt, AdmCode, "")))
			{
				if (dr[KolomNaam] != DBNull.Value && Convert.ToInt32(dr[KolomNaam]) > max) { max = Convert.ToInt32(dr[KolomNaam]); }
			}
			return max + 1;
		}
	}
}
