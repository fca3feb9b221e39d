/*
 * Solves a circular sector from any two of radius, arc length, central angle in degrees, area and
 * perimeter, using the static Geometrieform fields for input and output. Initialize labels five
 * slots there and zeroes this instance. Berechnung then takes the two button names in either order
 * and runs the handler for that pair. Each handler reads its inputs from Geometrieform.BtnN_number
 * and works out the other three through the arc length b = α·π·r/180, and ÜbergabeAnGlobal writes
 * all five values and Message back. The angle is in degrees throughout, and the perimeter is the
 * arc plus two radii.
 */
#region Using Directives


using System;
using System.Globalization;
#endregion Using Directives

namespace Taschenrechner.Klassen_für_Formelsammlung._5_Seitig
{
    class Kreis_Kreisausschnitt
    {
        #region Fields

        // Eigenschaften
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;
        #endregion
        #region Properties

        public double Radius { get; set; }
        public double Ausschnitt { get; set; }
        public double Winkel { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }
        public string Message { get; set; }





        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Radius (r)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Ausschnitt (b)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Winkel (α)";
            Geometrieform.Maßeinheit_3 = "°";
            Geometrieform.Btn4_Name = "Fläche";
            Geometrieform.Maßeinheit_4 = "m²";
            Geometrieform.Btn5_Name = "Umfang";
            Geometrieform.Maßeinheit_5 = "m";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Kreisausschnitt.png";
            Geometrieform.Title = "Kreisausschnitt";
            Geometrieform.AnzahlButtons = 2;
            // Btn5 is used here, so ZuNutzendeButtons is 5; AnzahlButtons stays 2 for the two
            // names Berechnung takes.
            Geometrieform.ZuNutzendeButtons = 5;

            Radius = 0d;
            Winkel = 0d;
            Ausschnitt = 0d;
            Fläche = 0d;
            Umfang = 0d;
            Message = string.Empty;
        }

        /// <summary>
        /// Ten branches cover every unordered pair of the five buttons. A pair matching none of
        /// them, such as one name twice, runs no handler, and ÜbergabeAnGlobal republishes the
        /// previous values.
        /// </summary>
        public void Berechnung(string first, string second)
        {
            //Außenmaße__________________________________________________________________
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
        //Übergabe an die Globalen Variablen
        public void ÜbergabeAnGlobal()
        {
            // Slot mapping: Btn1 radius, Btn2 arc, Btn3 angle, Btn4 area, Btn5 perimeter, the
            // order in which Initialize labels them.
            Geometrieform.Btn1_number = Radius;
            Geometrieform.Btn2_number = Ausschnitt;
            Geometrieform.Btn3_number = Winkel;
            Geometrieform.Btn4_number = Fläche;
            Geometrieform.Btn5_number = Umfang;

            Geometrieform.Message = Message;
        }
        //Radius und Ausschnitt
        public void btn1_btn2()
        {
            Radius = Geometrieform.Btn1_number;
            Ausschnitt = Geometrieform.Btn2_number;

            // Angle in degrees from arc and radius: r = 2, b = π gives 90°. A radius of 0 divides
            // by zero and yields Infinity or NaN, not an exception.
            Winkel = 180 * Ausschnitt / (Math.PI * Radius);
            Umfang = Ausschnitt + 2 * Radius;
            // Area is the full-circle area scaled by α/360; r = 2 at 90° gives π, with perimeter π
            // + 4 ≈ 7.142.
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel/360;
            Message = "";
        }

        //Radius und Winkel
        public void btn1_btn3()
        {
            Radius = Geometrieform.Btn1_number;
            Winkel = Geometrieform.Btn3_number;

            Ausschnitt = Winkel * Math.PI * Radius / 180;
            Umfang = Ausschnitt + 2 * Radius;
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }

        //Radius und Fläche
        public void btn1_btn4()
        {
            Radius = Geometrieform.Btn1_number;
            Fläche = Geometrieform.Btn4_number;

            // Inverts the area formula for the angle, then uses it for the arc; r = 2 and area π
            // give 90° and arc π.
            Winkel = Fläche * 360  / (Math.Pow(Radius, 2) * Math.PI);
            Ausschnitt = Winkel * Math.PI * Radius / 180;
            Umfang = Ausschnitt + 2 * Radius;
            Message = "";
        }

        //Radius und Umfang
        public void btn1_btn5()
        {
            Radius = Geometrieform.Btn1_number;
            Umfang = Geometrieform.Btn5_number;

            // The arc is what remains of the perimeter after the two radii; r = 2 and U = π + 4
            // give b = π. A perimeter below 2r yields a negative arc and angle, which are passed
            // on unchecked.
            Ausschnitt = Umfang - 2 * Radius;
            Winkel = 180 * Ausschnitt / (Math.PI * Radius);
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }

        //Ausschnitt und Winkel
        public void btn2_btn3()
        {
            Winkel = Geometrieform.Btn3_number;
            Ausschnitt = Geometrieform.Btn2_number;

            // r = 180·b/(α·π); b = π at 90° gives r = 2. An angle of 0 divides by zero.
            Radius = Ausschnitt * 180 / (Winkel * Math.PI);
            Umfang = Ausschnitt + 2 * Radius;
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }
        //Ausschnitt und Fläche
        public void btn2_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Ausschnitt = Geometrieform.Btn2_number;

            // Solved from A = b·r/2: b = π and A = π give r = 2 and 90°.
            Radius = 2 * Fläche / Ausschnitt;
            Winkel = 180 * Ausschnitt / (Math.PI * Radius);
            Umfang = Ausschnitt + 2 * Radius;
            Message = "";

        }
        //Ausschnitt und Umfang
        public void btn2_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Ausschnitt = Geometrieform.Btn2_number;

            // Removing the arc from the perimeter leaves the two radii: U = π + 4 with b = π gives
            // r = 2.
            Radius = (Umfang - Ausschnitt)/2;
            Winkel = 180 * Ausschnitt / (Math.PI * Radius);
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }

        //Winkel und Fläche
        public void btn3_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Winkel = Geometrieform.Btn3_number;

            // r = √(360·A/(α·π)); area π at 90° gives r = 2. A negative ratio makes Math.Sqrt
            // return NaN.
            Radius = Math.Sqrt(Fläche * 360/ (Winkel * Math.PI));

            Ausschnitt = Winkel * Math.PI * Radius / 180;
            Umfang = Ausschnitt + 2 * Radius;
            // Area is recomputed from the derived radius, so it may differ from the entered value
            // by rounding.
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }
        //Winkel und Umfang
        public void btn3_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Winkel = Geometrieform.Btn3_number;

            // Substituting r = 180·b/(α·π) into U = b + 2r gives U = b·(1 + 360/(α·π)), solved
            // here for b. 90° and U = π + 4 give b = π, then r = 2 and area π.
            Ausschnitt = Umfang / (360 / (Winkel * Math.PI) + 1);
            Radius = (Umfang - Ausschnitt) / 2;
            Fläche = Math.Pow(Radius, 2) * Math.PI * Winkel / 360;
            Message = "";
        }

        //Fläche und Umfang
        public void btn4_btn5()
        {
            Fläche = Geometrieform.Btn4_number;
            Umfang = Geometrieform.Btn5_number;
            // No handler solves from area and perimeter; only Message is set, so radius, arc and
            // angle keep their previous values and are republished with the two new inputs.
            Message = "Tut mir leid !!!      Mit nur Umfang und Fläche kann ich nichts anfangen!";



        }
        #endregion
    }
}
