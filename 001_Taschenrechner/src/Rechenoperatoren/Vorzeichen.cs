/*
 * Negates the last number of an expression string by wrapping it as "(-n)", so "3+2.5" becomes
 * "3+(-2.5)". A string without any operator or parenthesis is wrapped whole.
 */
using System;
using System.Text.RegularExpressions;

namespace Taschenrechner.Rechenoperatoren
{
    class Vorzeichen
    {
        public string getVorzeichen(string übergabeString)
        {
            // A decimal point belongs to the number, so "2.5" becomes "(-2.5)".
            Char[] rechenzeichen = { '+', '-', '*', '/', '(', ')' };
            int index = 0;

            // index stays -1 only if none of the six characters occurs.
            for (int i = 0; i < rechenzeichen.Length; i++)
            {
                index = übergabeString.IndexOf(rechenzeichen[i]);
                if (index != -1) {break;} 
            }

            if(index != -1)
            {
                // Greedy group 1 ends at the last character that is neither a digit nor '.', so
                // group 2 is the trailing number.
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
