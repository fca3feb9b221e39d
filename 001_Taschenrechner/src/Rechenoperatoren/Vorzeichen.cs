using System;
using System.Text.RegularExpressions;

namespace Taschenrechner.Rechenoperatoren
{
    class Vorzeichen
    {
        /// <summary>
        /// Wraps the last number in "(-...)", e.g. "3+4" becomes "3+(-4)" and "42" becomes "(-42)".
        /// </summary>
        public string getVorzeichen(string übergabeString)
        {
            Char[] rechenzeichen = { '+', '-', '*', '/', '(', ')', '.', ',' };
            int index = 0;

            for (int i = 0; i <= 7; i++)
            {
                index = übergabeString.IndexOf(rechenzeichen[i]);
                if (index != -1) {break;} 
            }

            if(index != -1)
            {
                // With '.' as the only symbol, as in "2.5", nothing matches and the text returns
                // unchanged.
                übergabeString = Regex.Replace(übergabeString, @"(.*[^\d\.])(.*)$", @"$1(-$2)"); 
            }
            else
            {
                übergabeString = Regex.Replace(übergabeString, @"(.*[^\D\.])(.*)$", @"(-$1)");
            }

            return übergabeString;
        }
    }
}
