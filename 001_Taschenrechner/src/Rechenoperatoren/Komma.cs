/*
 * Returns the decimal point as the string "." for number input.
 */
namespace Taschenrechner.Rechenoperatoren
{
    class Komma
    {
        public string getKomma()
        {
            return ".";
        }
    }
}
