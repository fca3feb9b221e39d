/*
 * Parses the text as an angle in degrees (auswahl 1), radians (2) or gon (3), converts it to
 * radians and returns its cosine; "60" with 1 gives about 0.5.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.TrigonoFunkt {
    class Cosin {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        private UmrechnungVonBogenmaß Umrechnung = new UmrechnungVonBogenmaß();
        /// <summary>
        /// Any other auswahl returns the previous value of this field, or 0.
        /// </summary>
        public double y;
        public double getCosinus(string x, int auswahl) {
            if (auswahl == 1)
                y = Math.Cos(Umrechnung.vonDEGzuRAD(Convert.ToDouble(x, cultInfo)));
            else if (auswahl == 2)
                y = Math.Cos(Convert.ToDouble(x, cultInfo));
            else if (auswahl == 3)
                y = Math.Cos(Umrechnung.vonGONzuRAD(Convert.ToDouble(x, cultInfo)));

            return y;
        }
    }
}
