/*
 * Returns Math.PI rounded to five decimals, 3.14159, instead of at full double precision.
 */
using System;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class PI {
        #region PI-Funktion
        public double getPI() {
            return System.Math.Round(Math.PI, 5);
        }
        #endregion
    }
}
