/*
 * Solves an ellipse from any two of four values (height diameter, width diameter, area and
 * perimeter), all exchanged through the static Geometrieform fields. Initialize writes labels,
 * units, image and title into Geometrieform and zeroes this instance. Berechnung is then called
 * with the names of the two buttons that were filled in, and runs the handler for that pair in
 * either order. The handler reads its inputs from Geometrieform.BtnN_number and derives the rest,
 * and ÜbergabeAnGlobal writes all four values and Message back to the same fields.
 */
#region Using Directives


using System;
using System.Globalization;
#endregion Using Directives

namespace Taschenrechner.Klassen_für_Formelsammlung._4_seitig
{
    class Kreis_Ellipse
    {
        #region Fields

        // Eigenschaften
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;  // Kulturformat bestimmen

        #endregion
        #region Properties

        public double Breitedurchmesser { get; set; }
        public double Höhendurchmesser { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }
        public string Message { get; set; }



        public void Initialize()
        {

            Geometrieform.Btn1_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Breite (b)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Fläche";
            Geometrieform.Maßeinheit_3 = "m²";
            Geometrieform.Btn4_Name = "Umfang";
            Geometrieform.Maßeinheit_4 = "m";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Ellipse.png";
            Geometrieform.Title = "Kreis Ellipse";
            // ZuNutzendeButtons counts the four value slots this class maps to Btn1..Btn4;
            // AnzahlButtons is 2 here, the number of button names Berechnung takes.
            Geometrieform.ZuNutzendeButtons = 4;
            Geometrieform.AnzahlButtons = 2;

            Höhendurchmesser = 0d;
            Breitedurchmesser = 0d;
            Fläche = 0d;
            Umfang = 0d;
            Message = string.Empty;
        }

        /// <summary>
        /// Each branch accepts its pair in either order. A pair that matches no branch, such as the
        /// same name twice, runs no handler, yet ÜbergabeAnGlobal still publishes the values left
        /// from the previous call.
        /// </summary>
        public void Berechnung(string first, string second)
        {
            //Außenmaße__________________________________________________________________

            if((first == "btn1" && second == "btn2") || (first == "btn2" && second == "btn1"))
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

            else if ((first == "btn2" && second == "btn3") || (first == "btn3" && second == "btn2"))
            {
                btn2_btn3();
            }

            else if ((first == "btn2" && second == "btn4") || (first == "btn4" && second == "btn2"))
            {
                btn2_btn4();
            }

            else if ((first == "btn3" && second == "btn4") || (first == "btn4" && second == "btn3"))
            {
                btn3_btn4();
            }
            ÜbergabeAnGlobal();
        }
        //Übergabe an die Globalen Variablen
        public void ÜbergabeAnGlobal()
        {
            // Slot mapping is fixed: Btn1 height, Btn2 width, Btn3 area, Btn4 perimeter, the same
            // order in which Initialize labels them.
            Geometrieform.Btn1_number = Höhendurchmesser;
            Geometrieform.Btn2_number = Breitedurchmesser;
            Geometrieform.Btn3_number = Fläche;
            Geometrieform.Btn4_number = Umfang;

            Geometrieform.Message = Message;
        }
        //Höhe und Breite
        public void btn1_btn2()
        {
            Höhendurchmesser = Geometrieform.Btn1_number;
            Breitedurchmesser = Geometrieform.Btn2_number;

            // Area is π·h·b/4, that is π times both semi-axes; h = 2, b = 4 gives 2π ≈ 6.283.
            Fläche = Höhendurchmesser * Breitedurchmesser * Math.PI /4;
            // Perimeter is taken as π times the mean diameter, an approximation that is exact only
            // when h equals b; h = 2, b = 4 gives 3π ≈ 9.425. The other handlers invert this same
            // formula, so their results agree with it.
            Umfang = (Höhendurchmesser + Breitedurchmesser) / 2 * Math.PI;

            Message = "";
        }

        //Höhe und Fläche
        public void btn1_btn3()
        {
            Höhendurchmesser = Geometrieform.Btn1_number;
            Fläche = Geometrieform.Btn3_number;

            // Inverts the area formula; a height of 0 divides by zero and, since the math is in
            // double, yields Infinity or NaN rather than an exception.
            Breitedurchmesser = Fläche *4 / (Höhendurchmesser * Math.PI);
            Umfang = (Höhendurchmesser + Breitedurchmesser) / 2 * Math.PI;
            Message = "";
        }

        //Höhe und Umfang
        public void btn1_btn4()
        {
            Höhendurchmesser = Geometrieform.Btn1_number;
            Umfang = Geometrieform.Btn4_number;

            // Inverts the mean-diameter perimeter as b = (2U − hπ)/π; U = 3π and h = 2 give b = 4.
            // A perimeter below hπ/2 gives a negative width, which is passed on unchecked.
            Breitedurchmesser = (2 * Umfang - Höhendurchmesser * Math.PI) / Math.PI;
            Fläche = Höhendurchmesser * Breitedurchmesser * Math.PI / 4;
            Message = "";
        }

        //Breite und Fläche
        public void btn2_btn3()
        {
            Fläche = Geometrieform.Btn3_number;
            Breitedurchmesser = Geometrieform.Btn2_number;

            Höhendurchmesser = Fläche * 4 / (Breitedurchmesser * Math.PI);
            Umfang = (Höhendurchmesser + Breitedurchmesser) / 2 * Math.PI;
            Message = "";
        }
        //Breite und Umfang
        public void btn2_btn4()
        {
            Umfang = Geometrieform.Btn4_number;
            Breitedurchmesser = Geometrieform.Btn2_number;

            // Mirror of btn1_btn4 with the roles of height and width swapped.
            Höhendurchmesser = (2 * Umfang - Breitedurchmesser * Math.PI) / Math.PI;
            Fläche = Höhendurchmesser * Breitedurchmesser * Math.PI / 4;
            Message = "";
        }

        //Fläche und Umfang
        public void btn3_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Umfang = Geometrieform.Btn3_number;
            Fläche = 0d;
            Umfang = 0d;
            // No handler solves from area and perimeter alone; the pair is reported through
            // Message and both values are reset to 0.
            Message = "Mit Fläche und Umfang kann ich nichts anfangen!";



        }
        #endregion
    }
}
