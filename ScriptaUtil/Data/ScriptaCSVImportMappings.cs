namespace ScriptaUtil.DataLayer.ScriptaCSVImportMappings
{
    /// <summary>
    /// Datalaagobject van de CSV-importkoppelingen (MAccScriptaCSVImportMappings), gegeven aan het
    /// importformulier.
    /// </summary>
    public class ScriptaCSVImportMappings
    {
    }
}

namespace ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields
{
    /// <summary>
    /// Datalaagobject van de velden per CSV-importkoppeling (MAccScriptaCSVImportMappingFields).
    /// </summary>
    public class ScriptaCSVImportMappingFields
    {
    }
}
