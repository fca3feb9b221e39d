/*
 * Returns the digit 6 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number6
    {
        public double getNumber6()
        {
            return 6;
        }
    }
}
