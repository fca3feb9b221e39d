/*
 * Returns x raised to y through Math.Pow, so (2, 10) gives 1024 and (4, 0.5) gives 2.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    public class Hochzahl {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        
        public double getHochzahlen(double x, double y) {
            return Math.Pow(x, y);
        }
    }
}
