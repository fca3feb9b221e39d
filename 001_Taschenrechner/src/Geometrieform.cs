/*
 * Holds the values for one geometry shape as process-wide static auto-properties: a shape number,
 * eight numbers with matching name and unit strings, an image source, title and message texts, and
 * two button counts. Every property starts at its type default (0 or null) and keeps the last
 * value assigned, so any code that reads it sees the latest write made from anywhere.
 */
using System.Windows;
using System.Windows.Controls;



namespace Taschenrechner
{
    public static class Geometrieform
    {
        #region Properties

        /// <summary>
        /// Defaults to 0 until assigned; no range is checked here.
        /// </summary>
        public static int Geometrieform_Nummer { get; set; }

        #region Zahlenfelder Übergabe

        /// <summary>
        /// Each numbered slot shares its digit with a Btn*_Name and a Maßeinheit_* property, but no
        /// code here links them.
        /// </summary>
        public static double Btn1_number { get; set; }
        public static double Btn2_number { get; set; }
        public static double Btn3_number { get; set; }
        public static double Btn4_number { get; set; }
        public static double Btn5_number { get; set; }
        public static double Btn6_number { get; set; }
        public static double Btn7_number { get; set; }
        public static double Btn8_number { get; set; }

        #endregion

        #region Namensfelder übergabe

        public static string Btn1_Name { get; set; }
        public static string Btn2_Name { get; set; }
        public static string Btn3_Name { get; set; }
        public static string Btn4_Name { get; set; }
        public static string Btn5_Name { get; set; }
        public static string Btn6_Name { get; set; }
        public static string Btn7_Name { get; set; }
        public static string Btn8_Name { get; set; }

        #endregion

        #region Eigenschaften übergabe

        public static string BildQuelle { get; set; }
        public static string Title { get; set; }
        public static string Message { get; set; }
        public static string Maßeinheit_1 { get; set; }
        public static string Maßeinheit_2 { get; set; }
        public static string Maßeinheit_3 { get; set; }
        public static string Maßeinheit_4 { get; set; }
        public static string Maßeinheit_5 { get; set; }
        public static string Maßeinheit_6 { get; set; }
        public static string Maßeinheit_7 { get; set; }
        public static string Maßeinheit_8 { get; set; }
        /// <summary>
        /// Neither count is tied by code to the eight slots, so values outside 0 to 8 are stored
        /// unchanged.
        /// </summary>
        public static int AnzahlButtons { get; set; }
        public static int ZuNutzendeButtons { get; set; }
        #endregion
        #endregion
    }
}
