using System.Data;

namespace BIFFacturen
{
	public static class clBIFUtil
	{
		/// <summary>
		/// Cached administrations of the purchase-invoice module; emptied by clMisaData.VerversStamtabellen.
		/// </summary>
		public static DataTable dtBIFAdministraties = new DataTable();
	}
}
