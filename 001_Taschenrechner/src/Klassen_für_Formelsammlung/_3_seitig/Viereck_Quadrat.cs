/*
 * Computes a square's side length, area and perimeter from any one of them. Initialize writes the
 * labels and units to Geometrieform and zeroes the values. Berechnung dispatches on the identifier
 * of the entered field to a solver that reads that field from Geometrieform and derives the other
 * two. ÜbergabeAnGlobal then publishes all three values plus the message.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._3_seitig
{
    class Viereck_Quadrat
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        public double Länge { get; set; }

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
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Quadrat.png";
            Geometrieform.Title = "Quadrat";
            // One input determines the square, while three fields are shown.
            Geometrieform.AnzahlButtons = 1;
            Geometrieform.ZuNutzendeButtons = 3;

            Länge = 0.0;
            Fläche = 0.0;
            Umfang = 0.0;

            Message = string.Empty;
        }

        public void Berechnung(string first)
        {
            // An unknown identifier runs no solver, so the last values are republished.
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
            // l = 3 gives area 9 and perimeter 12.
            Fläche = Länge * Länge;
            Umfang = 4 * Länge;
            Message = "";
        }

        public void btn2()
        {
            Fläche = Geometrieform.Btn2_number;
            // An area of 9 gives l = 3; a negative area makes Math.Sqrt return NaN.
            Länge = Math.Sqrt(Fläche);
            Umfang = 4 * Länge;
            Message = "";
        }

        public void btn3()
        {
            Umfang = Geometrieform.Btn3_number;
            // A perimeter of 12 gives l = 3 and area 9.
            Länge = Umfang / 4;
            Fläche = Länge * Länge;
            Message = "";
        }
    }
}
