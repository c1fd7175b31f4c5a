using System;
using System.Data;
using System.Threading.Tasks;
using ScriptaUtil;

namespace BIFFacturen
{
	public static class clBIFUtil
	{
		/// <summary>
		/// Cached administrations of the purchase-invoice module; emptied by clMisaData.VerversStamtabellen.
		/// </summary>
		public static DataTable dtBIFAdministraties = new DataTable();

		/// <summary>
		/// Table of the current branch, e.g. Tabel("BIFFacturen") = MA01BIFFacturen.
		/// </summary>
		public static string Tabel(string Naam)
		{
			return "MA" + Program.VestigingString + Naam;
		}

		/// <summary>
		/// The active sorting administrations with the scan folder of their administration
		/// (LocatieGescandeFacturen); read again whenever the cache is empty.
		/// </summary>
		public static async Task<DataTable> BIFAdministraties()
		{
			if (dtBIFAdministraties.Rows.Count == 0)
			{
				dtBIFAdministraties = await ScriptaMySql.dtParameterAsync("Select b.*, a.AdministratieNaam, a.LocatieGescandeFacturen from " + Tabel("BIFAdministraties") + " b " +
					"left join " + Tabel("Administraties") + " a on a.AdminCode = b.BIFAdminCode where b.BIFActief = true order by b.BIFAdminCode", true);
			}
			return dtBIFAdministraties;
		}

		/// <summary>
		/// The administration a scanned file belongs to: the first active administration whose
		/// recognition text occurs in the file name (case ignored); "" when none does.
		/// </summary>
		public static string HerkenAdministratie(DataTable dtAdministraties, string Bestandsnaam)
		{
			foreach (DataRow dr in dtAdministraties.Rows)
			{
				string herkenning = dr["BIFHerkenning"].ToString().Trim();
				if (herkenning != "" && Bestandsnaam.IndexOf(herkenning, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return dr["BIFAdminCode"].ToString();
				}
			}
			return "";
		}
	}
}
