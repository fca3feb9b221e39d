/*
 * Keeps process-wide static values as plain get/set properties, so separate windows can pass a
 * string, an integer, a nullable double and two flags to each other without holding references.
 * Nothing is validated, the last write wins, and each value lasts for the whole lifetime of the
 * application.
 */
using System;

namespace Taschenrechner
{
    public static class Global
    {
        private static string hoehe = "";

        public static string HöhenÜbergabe
        {
            get { return hoehe; }
            set { hoehe = value; }
        }
    }

    public static class trigonoFunc
    {
        private static int Übergabe = 0;
        public static Int32 trigonoFuncÜbergabe
        {
            get { return Übergabe; }
            set { Übergabe = value; }
        }
    }

    public static class result
    {
        /// <summary>
        /// Null means no result has been stored yet, which is different from a stored result of 0.
        /// </summary>
        private static Nullable<double> Value_Of_Result = null;
        public static Nullable<double> Result_Übergabe
        {
            get { return Value_Of_Result; }
            set { Value_Of_Result = value; }
        }
    }

    public static class TRoffen
    {
        private static bool Zustand = false;
        public static bool ÜberprüfungZustand
        {
            get { return Zustand; }
            set { Zustand = value; }
        }
    }

    public static class TRVomMainWindow
    {
        private static bool Zustand = false;
        public static bool TROpenMW
        {
            get { return Zustand; }
            set { Zustand = value; }
        }
    }
}
