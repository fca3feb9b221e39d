/*
 * Solves a right triangle from any two of five values: the legs Länge and Breite, the hypotenuse
 * Seite, Fläche and Umfang. Initialize puts labels, units, image, title and button counts into
 * Geometrieform and zeroes the properties. Berechnung maps an unordered pair of button ids to one
 * handler. Each handler reads its two inputs straight from Geometrieform's numbers into the
 * properties, fills in the other three and sets Message, and Berechnung then writes all five back
 * with ÜbergabeAnGlobal. The three pairs drawn from Seite, Fläche and Umfang derive only the third
 * of these, set both legs to 0 and say so in Message.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._5_Seitig
{
    class Dreieck_Rechtwinklig
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// h is the height onto Seite, and q and p are the two pieces of Seite it cuts off. Each
        /// handler that uses them recomputes them, and ÜbergabeAnGlobal does not publish them.
        /// </summary>
        double h;
        double q;
        double p;



        //------------------------------------------------------
        // Properties
        //------------------------------------------------------
        public double Länge { get; set; }
        public double Seite { get; set; }
        public double Breite { get; set; }
        public double Umfang { get; set; }
        public double Fläche { get; set; }
        public string Message { get; set; }





        //------------------------------------------------------
        // Methoden 
        //------------------------------------------------------



        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Breite";
            Geometrieform.Maßeinheit_2 = "m";

            Geometrieform.Btn3_Name = "Seite";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Fläche";
            Geometrieform.Maßeinheit_4 = "m²";

            Geometrieform.Btn5_Name = "Umfang";
            Geometrieform.Maßeinheit_5 = "m";

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Dreieck_Rechtwinklig.png";

            Geometrieform.Title = "Dreieck Rechtwinklig";

            // AnzahlButtons 2 matches the two ids Berechnung takes.
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 5;


            Länge = 0.0;
            Seite = 0.0;
            Breite = 0.0;
            Umfang = 0.0;
            Fläche = 0.0;
            Message = string.Empty;

        }

        //---------------------------------------
        // Berechnung
        //---------------------------------------
        public void Berechnung(string first, string second)
        {
            // Each test accepts a pair in either order, so ten branches cover every pair of
            // different ids from btn1 to btn5. A repeated or unknown id matches none, and the
            // properties are published as they stand.
            if ((first == "btn1" && second == "btn2") || (first == "btn2" && second == "btn1"))
            {
                btn1_btn2();
            }
            else if ((first == "btn1" && second == "btn3") || (first == "btn3" && second == "btn1"))
            {
                btn1_btn3();
            }
            else if ((first == "btn1" && second == "btn4") || (first == "btn4" && second == "btn1"))
            {
                btn1_btn4();
            }
            else if ((first == "btn1" && second == "btn5") || (first == "btn5" && second == "btn1"))
            {
                btn1_btn5();
            }
            else if ((first == "btn2" && second == "btn3") || (first == "btn3" && second == "btn2"))
            {
                btn2_btn3();
            }
            else if ((first == "btn2" && second == "btn4") || (first == "btn4" && second == "btn2"))
            {
                btn2_btn4();
            }
            else if ((first == "btn2" && second == "btn5") || (first == "btn5" && second == "btn2"))
            {
                btn2_btn5();
            }
            else if ((first == "btn3" && second == "btn4") || (first == "btn4" && second == "btn3"))
            {
                btn3_btn4();
            }
            else if ((first == "btn3" && second == "btn5") || (first == "btn5" && second == "btn3"))
            {
                btn3_btn5();
            }
            else if ((first == "btn4" && second == "btn5") || (first == "btn5" && second == "btn4"))
            {
                btn4_btn5();
            }

            ÜbergabeAnGlobal();
        }

        //-------------------------------------------------------------------
        // Übergabe von Klassen an Globale Werte
        //-------------------------------------------------------------------
        public void ÜbergabeAnGlobal()
        {
            // Slot order is Länge, Breite, Seite, Fläche, Umfang, matching the labels Initialize
            // set.
            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Seite;
            Geometrieform.Btn4_number = Fläche;
            Geometrieform.Btn5_number = Umfang;

            Geometrieform.Message = Message;
        }

        //-------------------------------------------------------------------
        // Berechnung entsprechend dem Eingang der Variablen
        //-------------------------------------------------------------------
        public void btn1_btn2()
        {
            Länge = Geometrieform.Btn1_number;
            Breite = Geometrieform.Btn2_number;

            // Hypotenuse by Pythagoras, then Fläche through the height onto it. Legs 3 and 4 give
            // Seite 5, q = 16 / 5 = 3.2, p = 1.8, h = √5.76 = 2.4 and Fläche = 5 · 2.4 / 2 = 6,
            // the same as half the product of the legs.
            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge, 2));
            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;
            Umfang = Länge + Breite + Seite;

            Message = "";
        }

        public void btn1_btn3()
        {
            Länge = Geometrieform.Btn1_number;
            Seite = Geometrieform.Btn3_number;

            // Seite must be at least Länge. A shorter one makes the root's argument negative,
            // Math.Sqrt returns NaN, and the NaN spreads to every value derived from it.
            Breite = Math.Sqrt(Math.Pow(Seite, 2) - Math.Pow(Länge, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;
            Umfang = Länge + Breite + Seite;

            Message = "";
        }

        public void btn1_btn4()
        {
            Länge = Geometrieform.Btn1_number;
            Fläche = Geometrieform.Btn4_number;

            // Half the product of the legs is the area, so Breite = 2 · Fläche / Länge: Fläche 6
            // and Länge 3 give 4. Fläche is computed again below through h and comes out equal up
            // to rounding.
            Breite = 2 * Fläche / Länge;

            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;
            Umfang = Länge + Breite + Seite;

            Message = "";
        }

        public void btn1_btn5()
        {
            Länge = Geometrieform.Btn1_number;
            Umfang = Geometrieform.Btn5_number;

            // Länge + Breite + √(Länge² + Breite²) = Umfang solved for Breite: Länge 3 and Umfang
            // 12 give 144 / (2 · (3 − 12)) + 12 = −8 + 12 = 4. Umfang keeps the entered value and
            // is not recomputed.
            Breite = Math.Pow(Umfang, 2) / (2 * (Länge - Umfang)) + Umfang;

            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;

            Message = "";
        }

        public void btn2_btn3()
        {
            Seite = Geometrieform.Btn3_number;
            Breite = Geometrieform.Btn2_number;

            // The step of btn1_btn3 with Breite as the known leg.
            Länge = Math.Sqrt(Math.Pow(Seite, 2) - Math.Pow(Breite, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;
            Umfang = Länge + Breite + Seite;

            Message = "";
        }

        public void btn2_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Breite = Geometrieform.Btn2_number;


            Länge = 2 * Fläche / Breite;

            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;
            Umfang = Länge + Breite + Seite;

            Message = "";
        }

        public void btn2_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Breite = Geometrieform.Btn2_number;


            // The btn1_btn5 formula with the legs swapped: Breite 4 and Umfang 12 give 144 / (2 ·
            // (4 − 12)) + 12 = −9 + 12 = 3.
            Länge = Math.Pow(Umfang, 2) / (2 * (Breite - Umfang)) + Umfang;

            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge, 2));

            q = Math.Pow(Breite, 2) / Seite;
            p = Seite - q;
            h = Math.Sqrt(p * q);
            Fläche = Seite * h / 2;

            Message = "";
        }

        public void btn3_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Seite = Geometrieform.Btn3_number;

            // The same relation solved for the perimeter: Seite 5, Fläche 6 give 12.
            Umfang = Seite + Math.Sqrt(Math.Pow(Seite, 2) + 4 * Fläche);


            // No leg pair is derived here, so both are set to 0 and Message tells the user.
            Breite = 0;
            Länge = 0;

            Message = "Mit Fläche und Seite kann ich nichts anfangen!";
        }

        public void btn3_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Seite = Geometrieform.Btn3_number;


            // From Umfang − Seite = Länge + Breite and (Länge + Breite)² = Seite² + 4 · Fläche:
            // Umfang 12 and Seite 5 give 12 · 2 / 4 = 6.
            Fläche = Umfang * (Umfang - 2 * Seite) / 4;


            Breite = 0;
            Länge = 0;

            Message = "Mit Umfang und Seite kann ich nichts anfangen!";
        }

        public void btn4_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Fläche = Geometrieform.Btn4_number;


            // The same relation solved for the hypotenuse: Umfang 12, Fläche 6 give 5.
            Seite = (Math.Pow(Umfang, 2) - 4 * Fläche) / (2 * Umfang);


            Breite = 0;
            Länge = 0;

            Message = "Mit Fläche und Umfang kann ich nichts anfangen!";
        }


    }
}
