/*
 * Computes a cube's edge length, volume, lateral area (four faces) and total surface (six faces)
 * from any one of them. Initialize sets four labels and units in Geometrieform and zeroes the
 * values. Berechnung dispatches on the entered field's identifier to a solver that reads that
 * value from Geometrieform. The solver first recovers the edge length and derives the other values
 * from it, and ÜbergabeAnGlobal then writes all four values and the message back.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._4_seitig
{
    class Körper_Würfel
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        public double Länge { get; set; }

        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Holds the exponent 1/3 that btn2 uses for the cube root.
        /// </summary>
        double x;

        public void Initialize()
        {

            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Volumen";
            Geometrieform.Maßeinheit_2 = "m³";
            Geometrieform.Btn3_Name = "Mantel";
            Geometrieform.Maßeinheit_3 = "m²";
            Geometrieform.Btn4_Name = "Oberfläche";
            Geometrieform.Maßeinheit_4 = "m²";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Würfel.png";
            Geometrieform.Title = "Würfel";
            Geometrieform.ZuNutzendeButtons = 4;
            // One input determines the cube, while four fields are shown.
            Geometrieform.AnzahlButtons = 1;

            Länge = 0.0;
            Volumen = 0.0;
            Mantel = 0.0;
            Oberfläche = 0.0;


            Message = string.Empty;
        }

        public void Berechnung(string first)
        {
            // An identifier other than btn1 to btn4 runs no solver, so the last values are
            // republished.
            if (first == "btn1") { btn1(); }
            else if (first == "btn2") { btn2(); }
            else if (first == "btn3") { btn3(); }
            else if (first == "btn4") { btn4(); }

            ÜbergabeAnGlobal();

        }


        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Volumen;
            Geometrieform.Btn3_number = Mantel;
            Geometrieform.Btn4_number = Oberfläche;
            Geometrieform.Message = Message;
        }

        public void btn1()
        {
            Länge = Geometrieform.Btn1_number;

            // An edge of 2 gives lateral area 16, volume 8 and surface 24.
            Mantel = 4 * Math.Pow(Länge, 2);
            Volumen = Math.Pow(Länge, 3);
            Oberfläche = 6 * Math.Pow(Länge, 2);
            Message = "";
        }
        public void btn2()
        {
            Volumen = Geometrieform.Btn2_number;

            // Writing 1.0 / 3.0 forces floating-point division; the integer expression 1/3 would
            // be 0, and every volume would then give an edge of 1.
            x = 1.0 / 3.0;
            // A volume of 8 gives an edge of 2. A negative volume gives NaN, because Math.Pow
            // returns NaN for a negative base with a fractional exponent.
            Länge = Math.Pow(Volumen, x);
            Mantel = 4 * Math.Pow(Länge, 2);
            Oberfläche = 6 * Math.Pow(Länge, 2);
            Message = "";
        }
        public void btn3()
        {
            Mantel = Geometrieform.Btn3_number;

            // A lateral area of 16 gives an edge of √4 = 2.
            Länge = Math.Sqrt(Mantel / 4);
            Volumen = Math.Pow(Länge, 3);
            Oberfläche = 6 * Math.Pow(Länge, 2);
            Message = "";
        }
        public void btn4()
        {
            Oberfläche = Geometrieform.Btn4_number;

            // A surface of 24 gives an edge of √4 = 2.
            Länge = Math.Sqrt(Oberfläche / 6);
            Volumen = Math.Pow(Länge, 3);
            Mantel = 4 * Math.Pow(Länge, 2);
            Message = "";
        }
    }
}
