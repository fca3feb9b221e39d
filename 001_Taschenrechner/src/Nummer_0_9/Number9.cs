/*
 * Returns the digit 9 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number9
    {
        public double getNumber9()
        {
            return 9;
        }
    }
}
