/*
 * Returns the digit 8 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number8
    {
        public double getNumber8()
        {
            return 8;
        }
    }
}
