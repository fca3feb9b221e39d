/*
 * Parses the text in the invariant culture and returns its arc sine as degrees for auswahl 1,
 * radians for 2 or gon for 3; "1" with 3 gives about 100.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class ArcusSinus {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Inputs outside -1 to 1 make Math.Asin return NaN, which is stored here like any other
        /// result.
        /// </summary>
        public double y;
        public double getArcSinus(string x, int auswahl) {
            if (auswahl == 1)
                y = Umrechnung.vonRADzuDEG(Math.Asin(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Asin(Convert.ToDouble(x, cultInfo));
            else if (auswahl == 3)
                y = Umrechnung.vonRADzuGON(Math.Asin(Convert.ToDouble(x, cultInfo)));
            return y;
        }
    }
}
