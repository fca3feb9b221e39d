/*
 * Plain holder for Gewicht_pro_stein and Anzahl_steine_pro_qm. Both start at 0, and the setters
 * take any value, negatives included.
 */
namespace Taschenrechner.Umrechnung_Klassen {
    class Pflaster_Klasse {
        private double gewicht_pro_stein;
        private double anzahl_steine_pro_qm;

        public double Gewicht_pro_stein {
            get { return gewicht_pro_stein; }
            set { gewicht_pro_stein = value;}
        }
        public double Anzahl_steine_pro_qm {
            get { return anzahl_steine_pro_qm; }
            set { anzahl_steine_pro_qm = value; }
        }
    }
}
