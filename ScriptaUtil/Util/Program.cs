/*
 * Keeps the library's settings as public static fields shared by every caller in the process. Text
 * fields start empty except pubTaalCode ("NL"). AantalCijfersClientTabel starts at 2,
 * ScriptaBreedte at -1 and ScriptaColor at MistyRose, while unassigned ints start at 0 and bools
 * at false. Nothing here checks or links values, so readers see exactly what the application last
 * assigned.
 */
using System.Drawing;

namespace ScriptaUtil
{
    /// <summary>
    /// Instellingen van de bibliotheek, één keer gezet door de applicatie (SetProgramVariables) en
    /// gelezen door de datalaag en de formulieren.
    /// </summary>
    public static class Program
    {
        // Applicatie en database
        public static string Applicatie = "";
        public static string ApplicatiePrefix = "";
        public static int AantalCijfersClientTabel = 2;
        public static string ConnectString = "";
        public static string ConnectStringEmail = "";
        /// <summary>
        /// DeploymentApplicatieID and DeploymentApplicatieIDstring are independent fields, so code
        /// that sets one has to set the other itself to keep them matching.
        /// </summary>
        public static int DeploymentApplicatieID;
        public static string DeploymentApplicatieIDstring = "";
        public static string VersieNummer = "";
        public static bool pubApplicatieVanTemplate;

        // Gebruiker en vestiging
        public static string Gebruiker = "";
        /// <summary>
        /// The same holds for Vestiging and its text form VestigingString: assigning one leaves the
        /// other unchanged.
        /// </summary>
        public static int Vestiging;
        public static string VestigingString = "";
        public static string pubTaalCode = "NL";
        public static bool PuntAlsDecimaalTeken;

        // Scripta-medewerker (omzeilt bevoegdheden, ziet debug-informatie)
        public static bool ScriptaMedewerker;
        public static int ScriptaBreedte = -1;
        public static Color ScriptaColor = Color.MistyRose;
        public static bool ShowDebugMessages;

        // Logging
        public static bool LogSQLBevatGebruiker;
        public static bool LogSQLBevatVestiging;
        public static bool EnvironmentVeldinLogSQL;
        public static bool TestSaveStamgegevens2014;
        public static bool pubBewarenMessages;

        // Helpteksten
        public static bool HelpTekstEditorAlgemeen;
        public static bool HelpTekstVestigingZichtbaar;

        // Namen van tabellen, formulieren en controls
        public static bool pubInstellenKolombreedtesMogelijk;
        public static string pubNaamTabelVeldenTabel = "";
        public static string pubNaamGebruikersTabel = "";
        public static string pubNaamFormulierVeldenTabel = "";
        public static string pubNaamTabcontrolContainerformulier = "";
        public static string pubNaamContainerFormulierApplicatie = "";
        public static string pubNaamBasisSelectFormulier = "";
        public static bool pubSCRUseAutoText;
    }
}
