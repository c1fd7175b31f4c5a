// Stand-in for the administration part of the firm's ScriptaAV2018 wrapper around AccountView (COM
// on Windows). AccountView can't run here: every call reads or writes the stand-in's data
// (ScriptaAV.AVStandIn), so what the program writes into AccountView it reads back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ScriptaAV;

namespace ScriptaAV2018
{
	/// <summary>
	/// One administration at a time: each call opens the administration it names (attaching to
	/// AccountView first when needed). A call on an administration that does not exist gives no rows,
	/// or rows marked InAV = false, and leaves the reason in clAVApplication.AVLastMessage.
	/// </summary>
	public static class clAVAdmin
	{
		internal static string HuidigeAdministratie = "";

		/// <summary>
		/// Opens administration Administratie; false when it does not exist.
		/// </summary>
		public static Task<bool> OpenAdmin(string Administratie)
		{
			return Task.FromResult(Open(Administratie));
		}

		/// <summary>
		/// The contacts of ledger Grootboek ("AR1" debtors) of the administration.
		/// </summary>
		public static Task<DataTable> AVKopieerDebiteuren(string Administratie, string Grootboek)
		{
			return Task.FromResult(Kopieer(AVStandIn.Contacten, Administratie, "LEDGER = '" + AVStandIn.Filterwaarde(Grootboek) + "'"));
		}

		/// <summary>
		/// Puts every row of dtDebiteuren into ledger Grootboek (a new SUB_NR is added, a known one
		/// updated) and marks it: InAV true when taken, else false with the reason in AVMessage
		/// (no SUB_NR, no ACCT_NAME, administration unknown). Returns the same table.
		/// </summary>
		public static Task<DataTable> AVAddDebiteuren(DataTable dtDebiteuren, string Administratie, string Grootboek)
		{
			ZorgVoorResultaatKolommen(dtDebiteuren, true);
			lock (AVStandIn.Slotobject)
			{
				bool open = Open(Administratie);
				DataTable dtContact = AVStandIn.Tabel(AVStandIn.Contacten);
				foreach (DataRow dr in dtDebiteuren.Rows)
				{
					string subNr = dr.Table.Columns.Contains("SUB_NR") ? dr["SUB_NR"].ToString().Trim() : "";
					string naam = dr.Table.Columns.Contains("ACCT_NAME") ? dr["ACCT_NAME"].ToString().Trim() : "";
					if (!open) { Weiger(dr, clAVApplication.AVLastMessage()); continue; }
					if (subNr == "") { Weiger(dr, "Geen debiteurnummer (SUB_NR)"); continue; }
					if (naam == "") { Weiger(dr, "Geen naam (ACCT_NAME) bij " + subNr); continue; }

					DataRow[] bestaand = dtContact.Select(AVStandIn.MaakFilter(dtContact, Administratie,
						"LEDGER = '" + AVStandIn.Filterwaarde(Grootboek) + "' and SUB_NR = '" + AVStandIn.Filterwaarde(subNr) + "'"));
					DataRow drContact = bestaand.Length > 0 ? bestaand[0] : dtContact.NewRow();
					foreach (DataColumn dc in dtDebiteuren.Columns)
					{
						if (dc.ColumnName == "InAV" || dc.ColumnName == "AVMessage" || dc.ColumnName == "ADM_CODE" || dc.ColumnName == "LEDGER") { continue; }
						if (dtContact.Columns.Contains(dc.ColumnName)) { ZetWaarde(drContact, dtContact.Columns[dc.ColumnName], dr[dc]); }
					}
					drContact["ADM_CODE"] = Administratie;
					drContact["LEDGER"] = Grootboek;
					drContact["SUB_NR"] = subNr;
					drContact["LAST_CHANGE"] = DateTime.Now;
					if (bestaand.Length == 0) { dtContact.Rows.Add(drContact); }
					dr["InAV"] = true;
					dr["AVMessage"] = bestaand.Length > 0 ? "Bijgewerkt" : "Toegevoegd";
				}
				AVStandIn.Bewaar();
			}
			return Task.FromResult(dtDebiteuren);
		}

		/// <summary>
		/// Writes header rows (dtKop) into table KopTabel and their lines (dtRegels, joined on
		/// SleutelKolom) into RegelTabel of the administration, with journal Dagboek on the header.
		/// Each header is marked InAV true when written, else false with AVMessage: empty or known
		/// key, or (ControleStamgegevens) a debtor RPL_DEL that is not in the administration.
		/// EndOfCommitCycle: all accepted orders are written together after checking every header;
		/// otherwise each order is written as soon as it is checked. Null when the administration
		/// does not exist.
		/// </summary>
		public static Task<DataTable> AvAddAlgemeenDetails(DataTable dtKop, DataTable dtRegels, string Administratie, bool EndOfCommitCycle,
			string Dagboek = "SI1", string KopTabel = "SO_HDR", string SleutelKolom = "ORD_NR", bool ControleStamgegevens = true, string RegelTabel = "SOI_LINE")
		{
			ZorgVoorResultaatKolommen(dtKop, true);
			lock (AVStandIn.Slotobject)
			{
				if (!Open(Administratie)) { return Task.FromResult<DataTable>(null); }

				DataTable dtStoreKop = AVStandIn.TabelVoor(KopTabel, ZonderResultaatKolommen(dtKop));
				DataTable dtStoreRegels = AVStandIn.TabelVoor(RegelTabel, ZonderResultaatKolommen(dtRegels));
				DataTable dtContact = AVStandIn.Tabel(AVStandIn.Contacten);
				List<DataRow> teSchrijven = new List<DataRow>();

				foreach (DataRow drKop in dtKop.Rows)
				{
					string sleutel = drKop[SleutelKolom].ToString().Trim();
					if (sleutel == "") { Weiger(drKop, "Geen " + SleutelKolom); continue; }
					string filterSleutel = SleutelKolom + " = '" + AVStandIn.Filterwaarde(sleutel) + "'";
					if (dtStoreKop.Select(AVStandIn.MaakFilter(dtStoreKop, Administratie, filterSleutel)).Length > 0 || teSchrijven.Any(dr => dr[SleutelKolom].ToString().Trim() == sleutel))
					{
						Weiger(drKop, SleutelKolom + " " + sleutel + " bestaat al in " + KopTabel);
						continue;
					}
					if (ControleStamgegevens && dtKop.Columns.Contains("RPL_DEL"))
					{
						string debiteur = drKop["RPL_DEL"].ToString().Trim();
						if (dtContact.Select(AVStandIn.MaakFilter(dtContact, Administratie, "SUB_NR = '" + AVStandIn.Filterwaarde(debiteur) + "'")).Length == 0)
						{
							Weiger(drKop, "Debiteur " + debiteur + " bestaat niet in " + Administratie);
							continue;
						}
					}
					drKop["InAV"] = true;
					drKop["AVMessage"] = "";
					teSchrijven.Add(drKop);
					if (!EndOfCommitCycle)
					{
						SchrijfOrder(drKop, dtRegels, dtStoreKop, dtStoreRegels, Administratie, Dagboek, SleutelKolom);
						AVStandIn.Bewaar();
					}
				}
				if (EndOfCommitCycle)
				{
					foreach (DataRow drKop in teSchrijven) { SchrijfOrder(drKop, dtRegels, dtStoreKop, dtStoreRegels, Administratie, Dagboek, SleutelKolom); }
					AVStandIn.Bewaar();
				}
			}
			return Task.FromResult(dtKop);
		}

		/// <summary>
		/// Links the documents of dtKoppelingen (LINK_FILE to record PKEY_VAL of table TBL_NAME,
		/// IS_EXTERN) in the administration. Rows already InAV are skipped; each other row gets InAV
		/// true when linked (or already linked), false when it has no LINK_FILE or the administration
		/// does not exist. Returns the same table.
		/// </summary>
		public static Task<DataTable> AVAddDocumentKoppeling(DataTable dtKoppelingen, string Administratie)
		{
			ZorgVoorResultaatKolommen(dtKoppelingen, false);
			lock (AVStandIn.Slotobject)
			{
				bool open = Open(Administratie);
				DataTable dtLink = AVStandIn.Tabel(AVStandIn.DocumentKoppelingen);
				foreach (DataRow dr in dtKoppelingen.Rows)
				{
					if (dr["InAV"] != DBNull.Value && Convert.ToBoolean(dr["InAV"])) { continue; }
					string bestand = dr["LINK_FILE"].ToString().Trim();
					if (!open || bestand == "") { dr["InAV"] = false; continue; }
					string tabel = dr["TBL_NAME"].ToString().Trim();
					string sleutel = dr["PKEY_VAL"].ToString().Trim();
					string filter = "TBL_NAME = '" + AVStandIn.Filterwaarde(tabel) + "' and PKEY_VAL = '" + AVStandIn.Filterwaarde(sleutel) + "' and LINK_FILE = '" + AVStandIn.Filterwaarde(bestand) + "'";
					if (dtLink.Select(AVStandIn.MaakFilter(dtLink, Administratie, filter)).Length == 0)
					{
						bool extern_ = dtKoppelingen.Columns.Contains("IS_EXTERN") && dr["IS_EXTERN"] != DBNull.Value && Convert.ToBoolean(dr["IS_EXTERN"]);
						dtLink.Rows.Add(Administratie, tabel, sleutel, bestand, extern_);
					}
					dr["InAV"] = true;
				}
				AVStandIn.Bewaar();
			}
			return Task.FromResult(dtKoppelingen);
		}

		public static Task<DataTable> AVKopieerDocumentKoppelingen(string Administratie)
		{
			return Task.FromResult(Kopieer(AVStandIn.DocumentKoppelingen, Administratie, ""));
		}

		/// <summary>
		/// The open items of the administration; Filter is a DataTable.Select expression on their
		/// columns (SUB_NR, INV_NR, DJ_CODE, ITEM_BAL, REM_CNT, REM_DATE, DATE_PAID, TRN_DATE, TRN_DESC), "" = all.
		/// </summary>
		public static Task<DataTable> AVKopieerOpenItems(string Administratie, string Filter)
		{
			return Task.FromResult(Kopieer(AVStandIn.OpenPosten, Administratie, Filter));
		}

		/// <summary>
		/// The transactions of the administration on ledger account Rekening ("" = all accounts),
		/// narrowed by Filter (a DataTable.Select expression, "" = none).
		/// </summary>
		public static Task<DataTable> AvKopieerTransact(string Administratie, string Rekening, string Filter)
		{
			string f = string.IsNullOrEmpty(Rekening) ? "" : "ACCT_NR = '" + AVStandIn.Filterwaarde(Rekening) + "'";
			if (!string.IsNullOrEmpty(Filter)) { f = f == "" ? Filter : f + " and (" + Filter + ")"; }
			return Task.FromResult(Kopieer(AVStandIn.Transacties, Administratie, f));
		}

		/// <summary>
		/// The projects of the administration (PROJ_CODE, PROJ_DESC, SUB_NR, EMP_NR, BLOCKED).
		/// </summary>
		public static Task<DataTable> AVKopieerProjecten(string Administratie)
		{
			return Task.FromResult(Kopieer(AVStandIn.Projecten, Administratie, ""));
		}

		private static bool Open(string Administratie)
		{
			if (!clAVApplication.Koppel()) { return false; }
			if (!AVStandIn.AdministratieBestaat(Administratie))
			{
				clAVApplication.Melding("Administratie '" + Administratie + "' bestaat niet");
				return false;
			}
			HuidigeAdministratie = Administratie;
			return true;
		}

		private static DataTable Kopieer(string Tabel, string Administratie, string Filter)
		{
			if (!Open(Administratie)) { return AVStandIn.Tabel(Tabel).Clone(); }
			return AVStandIn.Kopieer(Tabel, Administratie, Filter);
		}

		private static void SchrijfOrder(DataRow drKop, DataTable dtRegels, DataTable dtStoreKop, DataTable dtStoreRegels, string Administratie, string Dagboek, string SleutelKolom)
		{
			DataRow drNieuw = dtStoreKop.NewRow();
			foreach (DataColumn dc in drKop.Table.Columns)
			{
				if (dc.ColumnName == "InAV" || dc.ColumnName == "AVMessage") { continue; }
				drNieuw[dc.ColumnName] = drKop[dc];
			}
			drNieuw["ADM_CODE"] = Administratie;
			if (dtStoreKop.Columns.Contains("DJ_CODE") && !drKop.Table.Columns.Contains("DJ_CODE")) { drNieuw["DJ_CODE"] = Dagboek; }
			dtStoreKop.Rows.Add(drNieuw);

			string sleutel = drKop[SleutelKolom].ToString().Trim();
			int regelNummer = 0;
			foreach (DataRow drRegel in dtRegels.Rows)
			{
				if (drRegel[SleutelKolom].ToString().Trim() != sleutel) { continue; }
				regelNummer++;
				DataRow drRegelNieuw = dtStoreRegels.NewRow();
				foreach (DataColumn dc in dtRegels.Columns) { drRegelNieuw[dc.ColumnName] = drRegel[dc]; }
				drRegelNieuw["ADM_CODE"] = Administratie;
				if (dtStoreRegels.Columns.Contains("LINE_NR") && !dtRegels.Columns.Contains("LINE_NR")) { drRegelNieuw["LINE_NR"] = regelNummer; }
				dtStoreRegels.Rows.Add(drRegelNieuw);
			}
		}

		private static void ZorgVoorResultaatKolommen(DataTable dt, bool MetMelding)
		{
			if (!dt.Columns.Contains("InAV")) { dt.Columns.Add("InAV", typeof(bool)); }
			if (MetMelding && !dt.Columns.Contains("AVMessage")) { dt.Columns.Add("AVMessage", typeof(string)); }
		}

		private static DataTable ZonderResultaatKolommen(DataTable dt)
		{
			DataTable kolommen = dt.Clone();
			if (kolommen.Columns.Contains("InAV")) { kolommen.Columns.Remove("InAV"); }
			if (kolommen.Columns.Contains("AVMessage")) { kolommen.Columns.Remove("AVMessage"); }
			return kolommen;
		}

		private static void Weiger(DataRow dr, string Reden)
		{
			dr["InAV"] = false;
			dr["AVMessage"] = Reden;
		}

		/// <summary>
		/// Puts a value of the caller's table into a stand-in column of another type ("True", "1"
		/// for flags; invariant numbers and dates). Empty values leave the column as it is.
		/// </summary>
		private static void ZetWaarde(DataRow dr, DataColumn dc, object Waarde)
		{
			if (Waarde == null || Waarde == DBNull.Value) { return; }
			if (dc.DataType == typeof(bool))
			{
				string s = Waarde.ToString().Trim();
				if (s == "") { return; }
				dr[dc] = Waarde is bool b ? b : (s == "1" || s == "-1" || s.Equals("true", StringComparison.OrdinalIgnoreCase));
			}
			else if (dc.DataType == typeof(string))
			{
				dr[dc] = Waarde.ToString();
			}
			else
			{
				if (Waarde.ToString().Trim() == "") { return; }
				dr[dc] = Convert.ChangeType(Waarde, dc.DataType, CultureInfo.InvariantCulture);
			}
		}
	}
}
