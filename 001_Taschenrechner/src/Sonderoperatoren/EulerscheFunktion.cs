/*
 * Parses the text as an invariant-culture number and returns e raised to it, so "1" gives about
 * 2.71828.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class EulerscheFunktion {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        public double getEulerscheFunkt(string x) {
            return Math.Exp(Convert.ToDouble(x, cultInfo));
        }
    }
}
