using System.Data;

namespace ScriptaUtil
{
    /// <summary>
    /// Gebufferde stamtabellen van de bibliotheek.
    /// </summary>
    public static class Datatables
    {
        /// <summary>
        /// Gooit de gebufferde formuliervelden weg, zodat ze bij het volgende gebruik opnieuw uit de
        /// database gelezen worden.
        /// </summary>
        public static void VerversStamtabellen()
        {
            Formulieren.dtFormulierVelden = new DataTable();
        }
    }
}
