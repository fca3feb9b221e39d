/*
 * Returns the plus sign as a char for building expressions.
 */
namespace Taschenrechner.Rechenoperatoren
{
    class RechenoperatorPlus
    {
        public char getPlus()
        {
            return '+';
        }
    }
}
