/*
 * Multiplies 1 through x in a checked ulong loop. Fractions are cut down, so 3.5 gives 6, and
 * values below 1 give 1. Anything past 20! throws OverflowException.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Taschenrechner.Sonderoperatoren {
    class Fakultät {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        
        public double getFakultät(double x) {
            if(x >= 66) {throw new OverflowException();}
            ulong fak = 1;
            for (ulong n = 1; n <= x; n++) {
                fak = checked(n * fak);
            }
            return fak;
        }


    }
}
