using System.Data;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace ScriptaUtil.DataLayer.ScriptaCSVImportMappings
{
    /// <summary>
    /// Datalaagobject van de CSV-importkoppelingen (MAccScriptaCSVImportMappings), gegeven aan het
    /// importformulier.
    /// </summary>
    public class ScriptaCSVImportMappings
    {
        /// <summary>
        /// Alle koppelingen: ImportMappingID, ImportMappingNaam en de doeltabel ImportMappingTabel.
        /// </summary>
        public Task<DataTable> LaadMappings()
        {
            return ScriptaMySql.dtParameterAsync("Select ImportMappingID, ImportMappingNaam, ImportMappingTabel from MAccScriptaCSVImportMappings order by ImportMappingNaam", true);
        }
    }
}

namespace ScriptaUtil.DataLayer.ScriptaCSVImportMappingFields
{
    /// <summary>
    /// Datalaagobject van de velden per CSV-importkoppeling (MAccScriptaCSVImportMappingFields).
    /// </summary>
    public class ScriptaCSVImportMappingFields
    {
        /// <summary>
        /// De velden van een koppeling: kolom in het CSV-bestand (ImportMappingFieldCSV) en veld in de doeltabel (ImportMappingFieldVeld).
        /// </summary>
        public Task<DataTable> LaadVelden(int ImportMappingID)
        {
            return ScriptaMySql.dtParameterAsync("Select ImportMappingFieldCSV, ImportMappingFieldVeld from MAccScriptaCSVImportMappingFields where ImportMappingID = @ID", true,
                new MySqlParameter("@ID", ImportMappingID));
        }
    }
}
