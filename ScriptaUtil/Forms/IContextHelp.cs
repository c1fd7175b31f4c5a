namespace ScriptaUtil
{
    /// <summary>
    /// Formulier of control met een eigen help-sleutel (F1, zie clScriptaHelp).
    /// </summary>
    public interface IContextHelp
    {
        string ContextHelpID { get; }
    }
}
