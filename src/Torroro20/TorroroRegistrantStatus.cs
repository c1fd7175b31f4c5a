/*
 * Holds registrant status labels as string constants; the three Status0 values differ only in the
 * invoice stage named in their text.
 */
namespace BelvoBex.Torroro20
{
    public static class TorroroRegistrantStatus
    {
        public const string Status0 = "Status 0, nog geen factuur";
        public const string Status0Factuur = "Status 0, factuur gezonden";
        public const string Status0Betaald = "Status 0, factuur betaald";
        public const string StatusNonActief = "Registrant non actief";
        public const string Onbekend = "Status onbekend";
    }
}
