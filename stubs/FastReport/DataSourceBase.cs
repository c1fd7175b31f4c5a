// Stand-in for FastReport (the FastReport .NET report engine, not served by any registry here): a data source of a report.
using System.Data;

namespace FastReport.Data
{
    /// <summary>
    /// A named data source: declared in the report definition and/or registered with Report.RegisterData.
    /// </summary>
    public class DataSourceBase
    {
        public string Name { get; set; } = "";
        public string Alias { get; set; } = "";
        internal string privReferenceName = "";

        /// <summary>
        /// The registered table; null while only the report definition names it.
        /// </summary>
        internal DataTable privTabel;

        internal bool HeeftNaam(string Naam)
        {
            return string.Equals(Name, Naam, System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(Alias, Naam, System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(privReferenceName, Naam, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
