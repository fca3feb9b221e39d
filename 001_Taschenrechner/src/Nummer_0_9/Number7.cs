/*
 * Returns the digit 7 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number7
    {
        public double getNumber7()
        {
            return 7;
        }
    }
}
