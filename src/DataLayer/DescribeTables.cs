/*
 * Holds one shared, initially empty DataTable per described table as static fields, so any code in
 * the program can read, fill or replace the same instance without creating this class.
 */
using System.Data;


namespace BelvoBex.DataLayer
{
    public static class DescribeTables
    {
		/// <summary>
		/// Each field is created once, when the class is first used, and is shared across the whole
		/// process.
		/// </summary>
		public static System.Data.DataTable dtDescribeTorroroAVDebiteuren = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeTorroroAVAdministraties = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeTorroroRegistranten = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeLIContacten = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeStatusProject = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeStatusProjectStatus = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeSPKolommen = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeSPTypes = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeSPTennants = new System.Data.DataTable();
		public static System.Data.DataTable dtDescribeProductGroep = new System.Data.DataTable();
    }
}
