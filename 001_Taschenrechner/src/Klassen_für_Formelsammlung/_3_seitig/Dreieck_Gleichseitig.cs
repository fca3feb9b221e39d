/*
 * Computes an equilateral triangle's side length, area and perimeter from whichever one of them
 * the user entered. Initialize sets the labels, units and form number in Geometrieform and zeroes
 * the values. Berechnung takes the identifier of the filled field and runs the matching solver,
 * which reads that one value from Geometrieform and derives the other two. ÜbergabeAnGlobal then
 * writes all three back together with the message.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._3_seitig
{
    class Dreieck_Gleichseitig
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        public double Länge { get; set; }

        /// <summary>
        /// Triangle height √3/2·l; each solver refreshes it, but it is not published to
        /// Geometrieform.
        /// </summary>
        private double h;
        public double Fläche { get; set; }
        public double Umfang { get; set; }

        public string Message { get; set; }

        public void Initialize()
        {

            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Fläche";
            Geometrieform.Maßeinheit_2 = "m²";
            Geometrieform.Btn3_Name = "Umfang";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Dreieck_gleichseitig.png";
            Geometrieform.Title = "Dreieck Gleichseitig";
            Geometrieform.AnzahlButtons = 1;
            Geometrieform.Geometrieform_Nummer = 10;
            Geometrieform.ZuNutzendeButtons = 3;

            Länge = 0.0;
            Fläche = 0.0;
            Umfang = 0.0;

            Message = string.Empty;
        }

        public void Berechnung(string first)
        {
            // An unknown identifier runs no solver, so the previous values are published
            // unchanged.
            if (first == "btn1") { btn1(); }
            else if (first == "btn2") { btn2(); }
            else if (first == "btn3") { btn3(); }

            ÜbergabeAnGlobal();
        }

        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Fläche;
            Geometrieform.Btn3_number = Umfang;
            Geometrieform.Message = Message;
        }

        public void btn1()
        {
            Länge = Geometrieform.Btn1_number;

            h = Math.Sqrt(3) / 2 * Länge;
            Umfang = 3 * Länge;
            // Area l²·√3/4; l = 2 gives √3 ≈ 1.732, and the perimeter is 6.
            Fläche = Math.Pow(Länge, 2) * Math.Sqrt(3) / 4;
            Message = "";
        }

        public void btn2()
        {
            Fläche = Geometrieform.Btn2_number;

            // Inverse of the area formula, l = √(4A/√3): A = √3 gives √4 = 2. A negative area
            // yields NaN.
            Länge = Math.Sqrt(Fläche * 4 / Math.Sqrt(3));
            h = Math.Sqrt(3) / 2 * Länge;
            Umfang = 3 * Länge;
            Message = "";
        }

        public void btn3()
        {
            Umfang = Geometrieform.Btn3_number;

            // A perimeter of 6 gives l = 2 and area √3.
            Länge = Umfang / 3;
            h = Math.Sqrt(3) / 2 * Länge;
            Fläche = Math.Pow(Länge, 2) * Math.Sqrt(3) / 4;
            Message = "";
        }
    }
}
