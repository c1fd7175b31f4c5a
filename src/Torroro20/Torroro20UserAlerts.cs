/*
 * Holds the alert table shared across the program, filled once by the log saver.
 */
namespace BelvoBex.Torroro20
{
    using System.Data;

    public static class Torroro20UserAlerts
    {
        public static DataTable dtTorroroLogboekUserAlerts = new DataTable();
    }
}
