/*
 * Returns the digit 5 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number5
    {
        public double getNumber5()
        {
            return 5;
        }
    }
}
