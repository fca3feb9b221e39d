/*
 * Returns the digit 0 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number0
    {
        public double getNumber0()
        {
            return 0;
        }
    }
}
