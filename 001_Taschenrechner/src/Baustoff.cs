using System;

namespace Taschenrechner
{
    /// <summary>
    /// Statischer Baustoff.
    /// </summary>
    public static class Baustoff
    {
        #region Datenfelder

        private static string name;
        private static double dichte;
        private static int index;
        /// <summary>
        /// The state is process-wide and starts unconfirmed, with a null name and zero density and
        /// index. The setters store values without checks, so a later selection simply overwrites
        /// the earlier one.
        /// </summary>
        private static bool bestätigung = false;

        #endregion
        #region Properties
        /// <summary>
        /// Name des Baustoffs.
        /// </summary>
        public static string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Dichte des Baustoffs.
        /// </summary>
        public static double Dichte
        {
            get { return dichte; }
            set { dichte = value; }
        }

        /// <summary>
        /// Index des Baustoffs.
        /// </summary>
        public static int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Bestätigung, dass der Baustoff ausgewählt und bestätigt wurde.
        /// </summary>
        public static bool Bestätigung
        {
            get { return bestätigung; }
            set { bestätigung = value; }
        }
        #endregion
    }
}
