/*
 * Returns the digit 1 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number1
    {
        public double getNumber1()
        {
            return 1;
        }
    }
}
