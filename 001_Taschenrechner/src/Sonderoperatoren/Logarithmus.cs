/*
 * Returns the base-10 logarithm of x; 0 gives negative infinity and negatives give NaN.
 */
using System;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class Logarithmus {
        public double getLogarithmus(double x) {
            return Math.Log(x, 10);
        }
    }
}
