using System;
using System.Globalization;
using System.Windows;


namespace Taschenrechner.Sonderoperatoren {
    class natürlLogarithmus {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        public double getNatürlLogarithmus(double x) {
            // ln(e) = 1. Zero gives negative infinity and negatives give NaN.
            return Math.Log(x);
        }
    }
}
