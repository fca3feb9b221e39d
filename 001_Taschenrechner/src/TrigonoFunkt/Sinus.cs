/*
 * Parses the text as an angle in degrees (auswahl 1), radians (2) or gon (3), converts it to
 * radians and returns its sine; "100" with 3 gives about 1.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class Sinus {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Other auswahl values return this field unchanged from the last call, or 0.
        /// </summary>
        public double y;
        public double getSinus(string x, int auswahl) {
            if (auswahl == 1)
                y = Math.Sin(Umrechnung.vonDEGzuRAD(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Sin(Convert.ToDouble(x, cultInfo));
            else if (auswahl == 3)
                y = Math.Sin(Umrechnung.vonGONzuRAD(Convert.ToDouble( x, cultInfo)));
            return y;
        }
    }
}
