using System.Collections.Generic;

namespace DortaRio
{
    /// <summary>
    /// Lookup tables keyed by language-country codes such as "de-AT". The IstAktiv flags in
    /// BribeliaMatrix agree with LaenderListe for the same code, and cSpracheUnknown maps to
    /// "de-DE" like cSpracheDeutsch.
    /// </summary>
    class Konstante
    {
        /// <summary>
        /// Ends with a backslash, so a file name such as XMLDatei can be appended directly.
        /// </summary>
        public const string PilotVerzeichniss = "C:\\obmeno-pilot-data\\";              // Pfad vom OBMENO-Pilot
        public const string XMLDatei = "Land.xml";                        // File mit der Sprachdefinition

        /// <summary>
        /// Enthält die für OBMENO aktivierten Sprachen
        /// Wenn ein Sprache nicht steht, heißt das automatisch, dass sie nicht für die Logik verwendet wird
        /// Ist eine Sprache mit false eingetragen, wird sie bei der Logik ignoriert.
        /// </summary>
        public static Dictionary<string, bool> LaenderListe = new Dictionary<string, bool>()
        {
            {"de-AT", true },
            {"de-CH", true },
            {"fr-CH", true },
            {"it-CH", false },
            {"de-DE", true },
            {"fr-FR", true },
            {"en-GB", true },
            {"it-IT", false },
            {"pl-PL", true },
            {"cz-CZ", true },
            {"en-US", true },
            {"es-ES", false },
            {"ru-RU", false }
        };

        /// <summary>
        /// Maps each code to the prefix of its flag resources, which are the prefix plus "_32",
        /// "_48" or "_64", e.g. "de-CH" gives CD_48. The three Swiss languages have their own
        /// prefixes CD, CF and CI. Keys match LaenderListe, including disabled entries.
        /// </summary>
        public static Dictionary<string, string> FlaggenListe = new Dictionary<string, string>()
        {
            {"de-AT", "AT" },
            {"de-CH", "CD" },
            {"fr-CH", "CF" },
            {"it-CH", "CI" },
            {"de-DE", "DE" },
            {"fr-FR", "FR" },
            {"en-GB", "GB" },
            {"it-IT", "IT" },
            {"pl-PL", "PL" },
            {"cz-CZ", "CZ" },
            {"en-US", "US" },
            {"es-ES", "ES" },
            {"ru-RU", "RU" }
        };

        /// <summary>
        /// Enthält die Spachcodes für die Umstelllung in den jeweiligen Bribelia-Versionen
        /// </summary>
        public static Dictionary<gtc.Language.eGtcLanguage, BribeliaSpracheAktiv> BribeliaMatrix = new Dictionary<gtc.Language.eGtcLanguage, BribeliaSpracheAktiv>()
        {
            {gtc.Language.eGtcLanguage.cSpracheCzech,         new BribeliaSpracheAktiv ("cz-CZ",true)},
            {gtc.Language.eGtcLanguage.cSpracheDeutsch,       new BribeliaSpracheAktiv ("de-DE",true)}, 
            {gtc.Language.eGtcLanguage.cSpracheUnknown,       new BribeliaSpracheAktiv ("de-DE",true)}, 
            {gtc.Language.eGtcLanguage.cSpracheEnglisch,      new BribeliaSpracheAktiv ("en-GB",true)}, 
            {gtc.Language.eGtcLanguage.cSpracheSpanisch,      new BribeliaSpracheAktiv ("es-ES",false)},
            {gtc.Language.eGtcLanguage.cSpracheFranzoesisch,  new BribeliaSpracheAktiv ("fr-FR",true)}, 
            {gtc.Language.eGtcLanguage.cSpracheItalienisch,   new BribeliaSpracheAktiv ("it-IT",false)},
            {gtc.Language.eGtcLanguage.cSpraschePolnisch,     new BribeliaSpracheAktiv ("pl-PL",true)}, 
            {gtc.Language.eGtcLanguage.cSpracheRussisch,      new BribeliaSpracheAktiv ("ru-RU",false)},
        };
    }
}
