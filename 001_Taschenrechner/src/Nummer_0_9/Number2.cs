/*
 * Returns the digit 2 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number2
    {
        public double getNumber2()
        {
            return 2;
        }
    }
}
