// Stand-in for the settings of the ScriptaAV wrapper around AccountView (see AccountView.cs): the
// session the program shares with the wrapper.
namespace ScriptaAV
{
	public static class Program
	{
		public static bool ScriptaMedewerker = false;

		/// <summary>
		/// The open AccountView session (what AccountView.AvOpen returned); null until someone logs in.
		/// </summary>
		public static object AV = null;

		/// <summary>
		/// The wrapper object that opened AV.
		/// </summary>
		public static AccountView oAV = null;
	}
}
