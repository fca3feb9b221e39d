/*
 * Returns the minus sign as a char for building expressions.
 */
namespace Taschenrechner.Rechenoperatoren
{
    class RechenoperatorMinus
    {
        public char getMinus()
        {
            return '-';
        }
    }
}
