/*
 * Parses the text in the invariant culture and returns its arc tangent as degrees for auswahl 1,
 * radians for 2 or gon for 3; "1" with 1 gives about 45.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class ArcusTangens {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Holds the last result; any auswahl other than 1 to 3 returns it unchanged, or 0 on the
        /// first call.
        /// </summary>
        public double y;
        public double getArcTangens(string x, int auswahl) {
            if (auswahl == 1)
                y = Umrechnung.vonRADzuDEG(Math.Atan(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Atan(Convert.ToDouble(x, cultInfo));
            else if (auswahl == 3)
                y = Umrechnung.vonRADzuGON(Math.Atan(Convert.ToDouble(x, cultInfo)));
            return y;
        }
    }
}
