/*
 * Returns the square root through Math.Sqrt, so 9 gives 3 and any negative input gives NaN.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class Wurzel {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        #region GetWurzel
        public double getWurzel(double x) {
            return Math.Sqrt(x);
        }
        #endregion
    }
}
