using System;
using System.Globalization;
using System.Windows;


namespace Taschenrechner.Sonderoperatoren {
    class natürlLogarithmus {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        public double getNatürlLogarithmus(double x) {
            // x is already a double, so the culture has no effect. ln(e) = 1. Zero gives negative
            // infinity and negatives give NaN.
            return Math.Log(Convert.ToDouble(x, cultInfo));
        }
    }
}
