/*
 * Returns the digit 3 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number3
    {
        public double getNumber3()
        {
            return 3;
        }
    }
}
