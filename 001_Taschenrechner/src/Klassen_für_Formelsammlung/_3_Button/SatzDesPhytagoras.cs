/*
 * Solves a right triangle from any two of its three sides a, b and c, with c as the hypotenuse.
 * Initialize puts the labels and units for three fields into the shared Geometrieform state and
 * zeroes the sides. Berechnung receives the identifiers of the two fields the user filled, in
 * either order, and runs the matching solver. Each solver reads its two inputs from Geometrieform,
 * so those values must be set there before Berechnung is called. ÜbergabeAnGlobal then writes all
 * three sides and the message back.
 */
using System;
using Taschenrechner;

namespace Taschenrechner.Klassen_für_Formelsammlung._3_Button
{
    class SatzDesPhytagoras
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        public double Seite_a { get; set; }
        public double Seite_b { get; set; }
        public double Seite_c { get; set; }

        public string Message { get; set; }

        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Seite (a)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Seite (b)";
            Geometrieform.Maßeinheit_2 ="m";
            Geometrieform.Btn3_Name = "Seite (c)";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/SdP.png";
            Geometrieform.Title = "Satz des Pythagoras";
            // Two inputs are given and three fields are in use, matching the two identifiers
            // Berechnung takes.
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 3;

            Seite_a = 0.0;
            Seite_b = 0.0;
            Seite_c = 0.0;

            Message = string.Empty;
        }

        public void Berechnung(string first, string second)
        {
            // The order of the pair does not matter: btn2,btn1 runs the same solver as btn1,btn2.
            // A pair with equal or unknown identifiers runs no solver, so the write-back below
            // republishes the sides left from the last calculation.
            if (first == "btn1" && second == "btn2") btn1_2();
            else if (first == "btn2" && second == "btn1") btn1_2();
            else if (first == "btn1" && second == "btn3") btn1_3();
            else if (first == "btn3" && second == "btn1") btn1_3();
            else if (first == "btn2" && second == "btn3") btn2_3();
            else if (first == "btn3" && second == "btn2") btn2_3();

            ÜbergabeAnGlobal();
        }

        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Seite_a;
            Geometrieform.Btn2_number = Seite_b;
            Geometrieform.Btn3_number = Seite_c;
            Geometrieform.Message = Message;
        }
               
        public void btn1_2()
        {
            Seite_a = Geometrieform.Btn1_number;
            Seite_b = Geometrieform.Btn2_number;

            // Hypotenuse c = √(a² + b²); for example a = 3 and b = 4 give √25 = 5.
            Seite_c = Math.Sqrt(Math.Pow(Seite_a, 2) + Math.Pow(Seite_b, 2));

            Message = "";
        }
        public void btn1_3()
        {
            Seite_a = Geometrieform.Btn1_number;
            Seite_c = Geometrieform.Btn3_number;

            // Leg b = √(c² − a²); c = 5 and a = 3 give 4. If a is larger than c, the radicand is
            // negative and Math.Sqrt returns NaN.
            Seite_b = Math.Sqrt(Math.Pow(Seite_c, 2) - Math.Pow(Seite_a, 2)) ;
            Message = "";
        }
        public void btn2_3()
        {
            Seite_c = Geometrieform.Btn3_number;
            Seite_b = Geometrieform.Btn2_number;

            // The same rearrangement solves for a: c = 5 and b = 4 give 3, and b larger than c
            // gives NaN.
            Seite_a = Math.Sqrt(Math.Pow(Seite_c, 2) - Math.Pow(Seite_b, 2));
            Message = "";
        }
    }
}
