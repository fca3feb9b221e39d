/*
 * Keeps the calculator's current input text and last error message in static state shared by every
 * caller, with helpers that append a multiplication sign to the input or record an error message.
 */
using System.Windows.Controls;

namespace Taschenrechner.Berechnung
{
    public static class Ausgabe_Taschenrechner_refFuncs
    {
        static string inputString = string.Empty;
        public static string InputText
        {
            get
            {
                return inputString;
            }
            set
            {
                inputString = value;
            }
        }
        public static string CurrentError { get; set; }

        
        public static void AddMultiplyBefore()
        {
            InputText += "*";
        }

        public static void AddMultiplyAfter()
        {
            InputText += "*"; 
        }

        public static void storeErrMsg(string msg)
        {
            CurrentError = msg;
        }
    }
}
