using System.Security;

namespace ScriptaDocModule
{
    /// <summary>
    /// Settings of the document module; the main program hands it the MySQL connection string.
    /// </summary>
    public static class Program
    {
        public static SecureString pubConnectString;
    }
}
