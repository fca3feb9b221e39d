/*
 * Holds a name and a density as a plain mutable record; both properties read and write their
 * backing fields directly, unchecked.
 */
namespace Taschenrechner.Umrechnung_Klassen
{
    class Bedarfsr_Klasse
    {
        private string name;
        private double dichte;
        public string Name
        {
            get { return name; }
            set { this.name = value; }
        }
        public double Dichte
        {
            get { return dichte; }
            set { dichte = value; }
        }
    }
}
