namespace ScriptaUtil
{
    /// <summary>
    /// Het SQL-log (MAccLogSQL) dat ScriptaMySql.RunSQLAsync schrijft, nieuwste eerst (de laatste 1000).
    /// </summary>
    public class ScriptaLogSQL : FrmScriptaTabelOnderhoud
    {
        public ScriptaLogSQL()
            : base("", "MAccLogSQL", "", "LogSQLID desc limit 1000", true, "Log SQL")
        {
        }
    }

    /// <summary>
    /// De laatste 50 meldingen die gebruikers te zien kregen (MAccUserMessages, bewaard door ScriptaMessageBoxNew
    /// als Program.pubBewarenMessages aan staat), nieuwste eerst.
    /// </summary>
    public class FrmScriptaUserMessages : FrmScriptaTabelOnderhoud
    {
        public FrmScriptaUserMessages()
            : base("", "MAccUserMessages", "", "UserMessageID desc limit 50", true, "Meldingen gebruikers")
        {
        }
    }
}
