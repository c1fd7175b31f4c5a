/*
 * Books a purchase invoice into AccountView and reads booked pages back into MA01BIFFacturen.
 * BoekInkoopFactuur opens the administration, checks the creditor and looks for duplicates against
 * copies of creditors and transactions. It then builds a header table and a single-line table,
 * adds them, and links the scan under the key from PaginaSleutel. InlezenInkoopAccountViewAsync
 * groups the purchase-journal transactions per page and finds each page's scan through the same
 * key, so both paths depend on that key format.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ScriptaAV2018;
using ScriptaUtil;

namespace BIFFacturen
{
	/// <summary>
	/// The traffic of the purchase-invoice module with AccountView (through the ScriptaAV2018 wrapper):
	/// a purchase invoice is one page of the purchase journal (header DJ_PAGE, lines in TRANSACT) with
	/// its scan linked to the page as document.
	/// </summary>
	public static class clAccountView
	{
		private const string Crediteuren = "AP1";
		private const string DagboekPagina = "DJ_PAGE";

		/// <summary>
		/// Doubles single quotes for DataTable.Select filter strings, so A'B becomes A''B; null
		/// becomes empty.
		/// </summary>
		private static string Filter(string Waarde)
		{
			return (Waarde ?? "").Replace("'", "''");
		}

		/// <summary>
		/// Key of a journal page for its document link, e.g. "I1/12".
		/// </summary>
		private static string PaginaSleutel(string Dagboek, int Pagina)
		{
			// Booking writes links under this key and the import looks them up by it, so a change
			// of format loses the links of earlier pages.
			return Dagboek + "/" + Pagina;
		}

		/// <summary>
		/// Books the invoice drFactuur (a MA01BIFFacturen row) on the next page of purchase journal
		/// Dagboek in administration AdminCode and links its scan. Returns the page, or -1 with the reason:
		/// AccountView or the administration not reachable, creditor unknown in AccountView, or the
		/// creditor's invoice number already booked in that journal.
		/// </summary>
		internal static async Task<(int Pagina, string Fout)> BoekInkoopFactuur(string AdminCode, string Dagboek, DataRow drFactuur)
		{
			if (!await clAVApplication.AVApplicatie() || !await clAVAdmin.OpenAdmin(AdminCode))
			{
				return (-1, "AccountView administratie " + AdminCode + " niet bereikbaar: " + clAVApplication.AVLastMessage());
			}
			string crediteur = drFactuur["BIFCrediteur"].ToString().Trim();
			string factuurNummer = drFactuur["BIFFactuurNummerCrediteur"].ToString().Trim();
			// Creditor existence is tested on the copy returned for Crediteuren; no match stops
			// the booking before transactions are read.
			if ((await clAVAdmin.AVKopieerDebiteuren(AdminCode, Crediteuren)).Select("SUB_NR = '" + Filter(crediteur) + "'").Length == 0)
			{
				return (-1, "Crediteur " + crediteur + " bestaat niet in AccountView administratie " + AdminCode);
			}
			// One copy of all transactions serves both the duplicate check and the page and
			// transaction numbering.
			DataTable dtTransact = await clAVAdmin.AvKopieerTransact(AdminCode, "", "");
			// A duplicate has the same journal, creditor and creditor invoice number; the message
			// names the page of the first match.
			DataRow[] dubbel = dtTransact.Select("DJ_CODE = '" + Filter(Dagboek) + "' and SUB_NR = '" + Filter(crediteur) + "' and INV_NR = '" + Filter(factuurNummer) + "'");
			if (dubbel.Length > 0)
			{
				return (-1, "Factuur " + factuurNummer + " van crediteur " + crediteur + " is al geboekt op dagboekbladzijde " + dubbel[0]["PAGE_NR"]);
			}
			// The next page is the highest page of this journal plus one: pages 3 and 7 give 8,
			// and an empty journal gives 1.
			int pagina = 1 + dtTransact.Select("DJ_CODE = '" + Filter(Dagboek) + "'").Select(dr => Convert.ToInt32(dr["PAGE_NR"])).DefaultIfEmpty(0).Max();
			// The transaction number is counted over all journals, not only this one.
			int transactie = 1 + dtTransact.Rows.Cast<DataRow>().Select(dr => Convert.ToInt32(dr["TRN_NR"])).DefaultIfEmpty(0).Max();
			DateTime datum = Convert.ToDateTime(drFactuur["BIFFactuurDatum"]);
			string omschrijving = drFactuur["BIFOmschrijving"].ToString();

			DataTable dtKop = new DataTable();
			foreach (string k in new[] { "PAGE_NR", "DJ_CODE", "SUB_NR", "INV_NR", "TRN_DESC" }) { dtKop.Columns.Add(k, typeof(string)); }
			dtKop.Columns.Add("TRN_DATE", typeof(DateTime));
			dtKop.Rows.Add(pagina.ToString(), Dagboek, crediteur, factuurNummer, omschrijving, datum);

			DataTable dtRegels = new DataTable();
			dtRegels.Columns.Add("TRN_NR", typeof(int));
			dtRegels.Columns.Add("PAGE_NR", typeof(int));
			foreach (string k in new[] { "DJ_CODE", "ACCT_NR", "SUB_NR", "INV_NR", "PROJ_CODE", "TRN_DESC" }) { dtRegels.Columns.Add(k, typeof(string)); }
			dtRegels.Columns.Add("TRN_DATE", typeof(DateTime));
			dtRegels.Columns.Add("AMOUNT", typeof(double));
			// One line puts the whole amount on the invoice's ledger account and project.
			dtRegels.Rows.Add(transactie, pagina, Dagboek, drFactuur["BIFGrootboek"].ToString().Trim(), crediteur, factuurNummer, drFactuur["BIFProject"].ToString().Trim(),
				omschrijving, datum, Convert.ToDouble(drFactuur["BIFBedrag"]));

			DataTable dtResultaat = await clAVAdmin.AvAddAlgemeenDetails(dtKop, dtRegels, AdminCode, true, Dagboek, DagboekPagina, "PAGE_NR", false, "TRANSACT");
			// null means the call itself failed, and the reason comes from AVLastMessage;
			// otherwise the first result row says through InAV whether the page was accepted.
			if (dtResultaat == null)
			{
				return (-1, clAVApplication.AVLastMessage());
			}
			if (!Convert.ToBoolean(dtResultaat.Rows[0]["InAV"]))
			{
				return (-1, dtResultaat.Rows[0]["AVMessage"].ToString());
			}

			string bestand = drFactuur["BIFBestandsnaam"].ToString();
			// The link is added only for a known file name, and its result is not checked: the
			// page is returned as booked either way.
			if (bestand != "")
			{
				DataTable dtKoppeling = new DataTable();
				foreach (string k in new[] { "TBL_NAME", "PKEY_VAL", "LINK_FILE" }) { dtKoppeling.Columns.Add(k, typeof(string)); }
				dtKoppeling.Columns.Add("IS_EXTERN", typeof(bool));
				dtKoppeling.Rows.Add(DagboekPagina, PaginaSleutel(Dagboek, pagina), bestand, true);
				await clAVAdmin.AVAddDocumentKoppeling(dtKoppeling, AdminCode);
			}
			return (pagina, "");
		}

		/// <summary>
		/// Reads the purchase invoices booked in AccountView (the pages of the purchase journal of every
		/// active administration) into MA01BIFFacturen: a page not yet recorded updates the unbooked row
		/// of its linked scan, or is added as a new row; pages already recorded stay as they are.
		/// </summary>
		public static async void InlezenInkoopAccountView()
		{
			// The async void wrapper catches every exception and shows it, since nothing awaits
			// this method.
			try
			{
				ScriptaMessageBoxNew.Show(await InlezenInkoopAccountViewAsync(), "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", "BIFFacturen.clAccountView");
			}
			catch (Exception ex)
			{
				ScriptaMessageBoxNew.Show("Inlezen inkoopfacturen uit AccountView mislukt: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, true, "", "BIFFacturen.clAccountView");
			}
		}

		private static async Task<string> InlezenInkoopAccountViewAsync()
		{
			if (!await clAVApplication.AVApplicatie())
			{
				return "AccountView niet bereikbaar: " + clAVApplication.AVLastMessage();
			}
			int nieuw = 0, bijgewerkt = 0;
			string overgeslagen = "";
			DataTable dtAdministraties = await ScriptaMySql.dtParameterAsync("Select AdminCode, DagboekInkoop from " + clBIFUtil.Tabel("Administraties") +
				" where AdminActief = true and DagboekInkoop <> '' order by AdminCode", true);
			foreach (DataRow drAdmin in dtAdministraties.Rows)
			{
				string adminCode = drAdmin["AdminCode"].ToString();
				string dagboek = drAdmin["DagboekInkoop"].ToString();
				// An administration that cannot be opened is listed at the end, and the others
				// continue.
				if (!await clAVAdmin.OpenAdmin(adminCode))
				{
					overgeslagen += " " + adminCode;
					continue;
				}
				DataTable dtTransact = await clAVAdmin.AvKopieerTransact(adminCode, "", "DJ_CODE = '" + Filter(dagboek) + "'");
				DataTable dtKoppelingen = await clAVAdmin.AVKopieerDocumentKoppelingen(adminCode);
				DataTable dtBIF = await ScriptaMySql.dtParameterAsync("Select BIFFactuurNummmer, BIFBestandsnaam, BIFDagboek, BIFDagboekBladzijde, BIFGeboekt from " + clBIFUtil.Tabel("BIFFacturen") +
					" where BIFAdministratie = @adm", true, new MySqlParameter("@adm", adminCode));

				// Pages are handled in ascending order; each group holds all lines of one page.
				foreach (IGrouping<int, DataRow> paginaRegels in dtTransact.Rows.Cast<DataRow>().GroupBy(dr => Convert.ToInt32(dr["PAGE_NR"])).OrderBy(g => g.Key))
				{
					int pagina = paginaRegels.Key;
					// BIFGeboekt is tested first, so Convert.ToInt32 only reaches the page number
					// of booked rows; unbooked rows may have none.
					if (dtBIF.Rows.Cast<DataRow>().Any(dr => Convert.ToBoolean(dr["BIFGeboekt"]) && dr["BIFDagboek"].ToString() == dagboek && Convert.ToInt32(dr["BIFDagboekBladzijde"]) == pagina))
					{
						continue;
					}
					string bestand = dtKoppelingen.Select("TBL_NAME = '" + DagboekPagina + "' and PKEY_VAL = '" + Filter(PaginaSleutel(dagboek, pagina)) + "'")
						.Select(dr => dr["LINK_FILE"].ToString()).FirstOrDefault() ?? "";
					// Without a linked file, or with no unbooked row for that file, the page
					// becomes a new row.
					DataRow drBIF = bestand == "" ? null : dtBIF.Rows.Cast<DataRow>().FirstOrDefault(dr => !Convert.ToBoolean(dr["BIFGeboekt"]) && dr["BIFBestandsnaam"].ToString() == bestand);
					DataRow regel = paginaRegels.First();
					// Header values come from the page's first line, and the amount is the sum of
					// all its lines; for example, 100 and 21 give 121.
					MySqlParameter[] waarden =
					{
						new MySqlParameter("@adm", adminCode), new MySqlParameter("@dagboek", dagboek), new MySqlParameter("@pagina", pagina),
						new MySqlParameter("@bestand", bestand), new MySqlParameter("@crediteur", regel["SUB_NR"].ToString()),
						new MySqlParameter("@factuur", regel["INV_NR"].ToString()), new MySqlParameter("@datum", regel["TRN_DATE"]),
						new MySqlParameter("@bedrag", paginaRegels.Sum(dr => Convert.ToDecimal(dr["AMOUNT"]))), new MySqlParameter("@grootboek", regel["ACCT_NR"].ToString()),
						new MySqlParameter("@project", regel["PROJ_CODE"].ToString()), new MySqlParameter("@omschrijving", regel["TRN_DESC"].ToString()),
						new MySqlParameter("@nummer", drBIF == null ? 0 : drBIF["BIFFactuurNummmer"])
					};
					string velden = "BIFDagboek = @dagboek, BIFDagboekBladzijde = @pagina, BIFCrediteur = @crediteur, BIFFactuurNummerCrediteur = @factuur, BIFFactuurDatum = @datum, " +
						"BIFBedrag = @bedrag, BIFGrootboek = @grootboek, BIFProject = @project, BIFOmschrijving = @omschrijving, BIFGeboekt = true, BIFGeboektDatum = NOW()";
					// @nummer is 0 for an insert and unused there; the insert uses MySQL's INSERT
					// ... SET form.
					string sql = drBIF == null
						? "Insert into " + clBIFUtil.Tabel("BIFFacturen") + " set BIFAdministratie = @adm, BIFBestandsnaam = @bestand, " + velden
						: "Update " + clBIFUtil.Tabel("BIFFacturen") + " set " + velden + " where BIFFactuurNummmer = @nummer";
					// The first write that reports no row ends the whole import with the
					// administration and page, and the counts so far are not reported.
					if (await ScriptaMySql.RunSQLParameterAsync(sql, true, waarden) < 1)
					{
						return "Inlezen inkoopfacturen afgebroken bij " + adminCode + " bladzijde " + pagina;
					}
					if (drBIF == null) { nieuw++; } else { bijgewerkt++; }
				}
			}
			return "Inkoopfacturen uit AccountView ingelezen: " + nieuw + " nieuw, " + bijgewerkt + " bijgewerkt" +
				(overgeslagen == "" ? "" : "; niet in AccountView:" + overgeslagen);
		}
	}
}
