/*
 * Turns a percentage into its fraction by dividing by 100, so 25 gives 0.25 and 150 gives 1.5.
 */
using System.Globalization;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class Prozentzahl {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        #region Get-Prozentzahl
        public double getProzentzahl(double Zahl) {
            return Zahl / 100;
        }
        #endregion    
    }
}
