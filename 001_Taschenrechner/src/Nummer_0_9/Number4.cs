/*
 * Returns the digit 4 as a double from one getter.
 */
namespace Taschenrechner.Nummer_0_9
{
    public class Number4
    {
        public double GetNumber4()
        {
            return 4;
        }
    }
}
