/*
 * Holds Dichte and Neue_Dichte for the asphalt calculation; both start at 2400 and take any value
 * without checks.
 */
namespace Taschenrechner.Umrechnung_Klassen {
    class Asphaltrechner_Klasse {
        private double dichte = 2400;
        private double neue_dichte = 2400;

        public double Dichte {
            get { return dichte; }
            set { dichte = value; }
        }
        public double Neue_Dichte {
            get { return neue_dichte; }
            set { neue_dichte = value; }
        }

    }
}
