// Stand-in for the outside library gtc.Language (language enum and text tables), written from
// its callers in DortaRio. It reads the plain .gxres format described in the README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace gtc.Language
{
    /// <summary>
    /// The languages; the two-letter codes are aliases, so Enum.Parse("de", true) gives cSpracheDeutsch.
    /// </summary>
    public enum eGtcLanguage
    {
        cSpracheUnknown = 0,
        cSpracheDeutsch = 1, de = 1,
        cSpracheEnglisch = 2, en = 2,
        cSpracheFranzoesisch = 3, fr = 3,
        cSpracheItalienisch = 4, it = 4,
        cSpracheSpanisch = 5, es = 5,
        cSpraschePolnisch = 6, pl = 6,
        cSpracheCzech = 7, cz = 7,
        cSpracheRussisch = 8, ru = 8,
    }

    /// <summary>
    /// Holds the texts of every language of one .gxres source and answers in the current language.
    /// </summary>
    public class CL_gtcLanguageSettings
    {
        private Dictionary<eGtcLanguage, Dictionary<string, string>> m_Texte = new Dictionary<eGtcLanguage, Dictionary<string, string>>();
        private eGtcLanguage m_Sprache = eGtcLanguage.cSpracheUnknown;

        public void SetLanguage(eGtcLanguage Sprache)
        {
            m_Sprache = Sprache;
        }

        /// <summary>
        /// The text of the key in the current language, "" when there is none.
        /// </summary>
        public string Translate(string Key)
        {
            Dictionary<string, string> tmpTexte;
            string tmpText;
            if (m_Texte.TryGetValue(m_Sprache, out tmpTexte) && tmpTexte.TryGetValue(Key, out tmpText)) { return tmpText; }
            return "";
        }

        /// <summary>
        /// Replaces the loaded texts with those of the stream and sets the language; false when the
        /// stream holds no text.
        /// </summary>
        public bool LoadStrings(Stream Quelle, eGtcLanguage Sprache)
        {
            m_Texte.Clear();
            SetLanguage(Sprache);
            Dictionary<string, string> tmpTexte = null;
            StreamReader tmpReader = new StreamReader(Quelle, Encoding.UTF8);
            string tmpZeile;
            int anzahl = 0;
            while ((tmpZeile = tmpReader.ReadLine()) != null)
            {
                string tmpTrim = tmpZeile.Trim();
                if (tmpTrim.Length == 0 || tmpTrim.StartsWith("#")) { continue; }
                if (tmpTrim.StartsWith("[") && tmpTrim.EndsWith("]"))
                {
                    eGtcLanguage tmpSprache = (eGtcLanguage)Enum.Parse(typeof(eGtcLanguage), tmpTrim.Substring(1, tmpTrim.Length - 2), true);
                    if (!m_Texte.TryGetValue(tmpSprache, out tmpTexte))
                    {
                        tmpTexte = new Dictionary<string, string>();
                        m_Texte.Add(tmpSprache, tmpTexte);
                    }
                    continue;
                }
                int pos = tmpZeile.IndexOf('=');
                if (pos <= 0 || tmpTexte == null) { throw new FormatException("gxres: " + tmpZeile); }
                tmpTexte[tmpZeile.Substring(0, pos).Trim()] = tmpZeile.Substring(pos + 1);
                anzahl++;
            }
            return anzahl > 0;
        }

        public bool LoadStringsFromFile(string Datei, eGtcLanguage Sprache)
        {
            using (FileStream tmpStream = File.OpenRead(Datei))
            {
                return LoadStrings(tmpStream, Sprache);
            }
        }
    }
}
