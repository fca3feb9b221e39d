/*
 * Parses the text as an angle in degrees (auswahl 1), radians (2) or gon (3), converts it to
 * radians and returns its tangent; "45" with 1 gives about 1.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class Tangens {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Any other auswahl returns the previous value unchanged, or 0. At 90 degrees the result
        /// is huge rather than infinite, since π/2 is not exact in a double.
        /// </summary>
        public double y;
        public double getTangens(string x, int auswahl) {
            if (auswahl == 1)
                y = Math.Tan(Umrechnung.vonDEGzuRAD(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Tan(Double.Parse(x, cultInfo));
            else if (auswahl == 3)
                y = Math.Tan(Umrechnung.vonGONzuRAD(Convert.ToDouble(x, cultInfo)));

            return y;
        }
    }
}
