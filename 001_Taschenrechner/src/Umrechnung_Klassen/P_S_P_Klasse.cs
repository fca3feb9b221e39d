/*
 * Stores a name and a density as a simple mutable record, with unvalidated get/set properties over
 * private fields.
 */
namespace Taschenrechner.Umrechnung_Klassen
{
    class P_S_P_Klasse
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
