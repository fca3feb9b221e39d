/*
 * Parses the text in the invariant culture and returns its arc cosine as degrees for auswahl 1,
 * radians for 2 or gon for 3, so "0" with 1 gives 90.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class ArcusCosinus {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Kept between calls: an auswahl other than 1 to 3 returns the last result, or 0.
        /// </summary>
        public double y;
        public double getArcCosinus(string x, int auswahl) {
            if (auswahl == 1)
                y = Umrechnung.vonRADzuDEG(Math.Acos(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Acos(Convert.ToDouble(x, cultInfo));
            else if (auswahl == 3)
                y = Umrechnung.vonRADzuGON(Math.Acos(Convert.ToDouble(x, cultInfo)));

            return y;
        }
    }
}
