/*
 * Holds logbook event labels as public string constants. Because they are const, each text is
 * compiled into the calling code, so changing one means rebuilding its callers.
 */
namespace BelvoBex.Torroro20
{
    public static class TorroroLogboekEvents
    {
        public const string Onbekend = "Onbekend";
        public const string Verkoopfactuur = "Verkoopfactuur";
        public const string Creditnota = "Creditnota";
        public const string Betaling = "Betaling";
        /// <summary>
        /// The constant's name and its text differ, so match on the text.
        /// </summary>
        public const string Opnieuw = "Factureer opnieuw";
        public const string Herinnering = "Herinnering";
        /// <summary>
        /// ConceptA to ConceptD pair concept 0 or 7 with whether an invoice exists.
        /// </summary>
        public const string ConceptA = "Concept 0, nog geen factuur";
        public const string ConceptB = "Concept 0, factuur gemaakt";
        public const string ConceptC = "Concept 7, nog geen factuur";
        public const string ConceptD = "Concept 7, factuur gemaakt";
    }
}
