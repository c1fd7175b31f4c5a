namespace BIFFacturen
{
	/// <summary>
	/// Settings of the purchase-invoice module, copied in by clMisaUtil.SetProgramVariables.
	/// </summary>
	public static class Program
	{
		public static int ScriptaBreedte = -1;
		public static bool ScriptaMedewerker = false;
		public static string Gebruiker = "";
		public static int Vestiging = 1;
		public static string VestigingString = "01";
	}
}
