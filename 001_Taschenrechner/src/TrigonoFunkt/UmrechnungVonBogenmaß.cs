/*
 * Converts angles between degrees, radians and gon, with 400 gon or 360 degrees to a full turn,
 * and to and from arc minutes and arc seconds. The trig classes call only the four radian
 * conversions.
 */
using System;

namespace Taschenrechner.TrigonoFunkt {
    class UmrechnungVonBogenmaß {
        public double vonDEGzuGON(double x) {
            // Writing 10 / 9.0 keeps the division in floating point, since 10 / 9 in integers
            // would be 1; 90 degrees gives 100 gon.
            return x * (10 / 9.0);
        }
        public double vonGONzuDEG(double x) {
            // 100 gon times 0.9 gives 90 degrees.
            return x * 0.9;
        }
        public double vonDEGzuRAD(double x) {
            return x * (Math.PI / 180);
        }
        public double vonRADzuDEG(double x) {
            return x * (180 / Math.PI);
        }
        public double vonRADzuGON(double x) {
            return x * (200 / Math.PI);
        }
        public double vonGONzuRAD(double x) {
            return x * (Math.PI / 200);
        }
        #region Transform_Into_Winkelminuten_and_Winkelsekunden
        public double vonDEGzuMINUTE(double x) {
            return x * 60;
        }
        public double vonMINUTEzuDEG(double x) {
            return x / 60;
        }
        public double vonDEGzuSEKUNDE(double x) {
            // 60 * 60 is the integer 3600, so 1.5 degrees give 5400 arc seconds.
            return x * (60 * 60);
        }
        public double vonSEKUNDEzuDEG(double x) {
            return x / (60 * 60);
        }
        public double vonGONzuMINUTE(double x) {
            // One gon is 0.9 degrees, which is 54 arc minutes, so 100 gon give 5400 minutes.
            return x * 54;
        }
        public double vonMINUTEzuGON(double x) {
            return x / 54;
        }
        public double vonGONzuSEKUNDE(double x) {
            return x * (54 * 60);
        }
        public double vonSEKUNDEzuGON(double x) {
            return x / (54 * 60);
        }
        public double vonRADzuMINUTE(double x) {
            return x * 3437.74677078493957908232231523;
        }
        public double vonMINUTEzuRAD(double x) {
            return x * 0.0002908882086657215772616461371061;
        }
        public double vonRADzuSEKUNDE(double x) {
            return x * 206264.8062470963754744939138914;
        }
        public double vonSEKUNDEzuRAD(double x) {
            return x * 0.000004848136811095359769918688145591;
        }
        public double vonMINUTEzuSEKUNDE(double x) {
            return x * 60;
        }
        public double vonSEKUNDEzuMINUTE(double x) {
            return x / 60;
        }
        #endregion
    }
}
