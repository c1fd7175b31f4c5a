using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ScriptaUtil
{
    /// <summary>
    /// Splitst een Nederlands adres ("Dorpsstraat 12 a") in straat, huisnummer en toevoeging.
    /// </summary>
    public class AdresUtils
    {
        public string pubAdresStraat = "";
        public string pubAdresHuisnummer = "";
        public string pubAdresToevoeging = "";

        static readonly Regex AdresPatroon = new Regex(@"^(?<straat>.*?[^\d\s].*?)\s*(?<nummer>\d+)\s*[-/]?\s*(?<toevoeging>[A-Za-z0-9\-/ ]{0,10})$", RegexOptions.Compiled);

        /// <summary>
        /// Ontleedt Adres; true als er een straat en een huisnummer gevonden zijn. Land is de landcode
        /// ("" of "NL" voor Nederland); andere landen worden niet ontleed.
        /// </summary>
        public Task<bool> OntleedAdres(string Adres, string Land)
        {
            pubAdresStraat = (Adres ?? "").Trim();
            pubAdresHuisnummer = "";
            pubAdresToevoeging = "";

            if (!string.IsNullOrEmpty(Land) && Land.ToUpperInvariant() != "NL")
            {
                return Task.FromResult(false);
            }

            Match Resultaat = AdresPatroon.Match(pubAdresStraat);
            if (!Resultaat.Success)
            {
                return Task.FromResult(false);
            }
            pubAdresStraat = Resultaat.Groups["straat"].Value.Trim().TrimEnd(',');
            pubAdresHuisnummer = Resultaat.Groups["nummer"].Value;
            pubAdresToevoeging = Resultaat.Groups["toevoeging"].Value.Trim();
            return Task.FromResult(pubAdresStraat != "");
        }
    }
}
