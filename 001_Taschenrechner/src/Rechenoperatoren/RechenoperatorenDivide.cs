/*
 * Returns the division sign '/' as a char for expressions.
 */
namespace Taschenrechner.Rechenoperatoren
{
    class RechenoperatorenDivide
    {
        public char getDivide()
        {
            return '/';
        }
    }
}
