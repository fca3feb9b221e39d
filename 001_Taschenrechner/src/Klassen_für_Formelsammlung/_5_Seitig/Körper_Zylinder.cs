/*
 * Solves a circular cylinder from pairs of diameter, height, volume, lateral area and total
 * surface, exchanging values through the static Geometrieform fields. Initialize labels five slots
 * and zeroes this instance. Berechnung then runs the handler for the two button names in either
 * order and calls ÜbergabeAnGlobal to write all five values and Message back. Solving handlers
 * work through three private intermediates (radius r, base area g and base circumference u), so
 * that volume = g·h, lateral area = u·h and surface = 2g plus the lateral area. Two pairs are not
 * solved and only set Message.
 */
#region Using Directives
using System;
using System.Globalization;

#endregion Using Directives

namespace Taschenrechner.Klassen_für_Formelsammlung._5_Seitig
{
    class Körper_Zylinder
    {
        #region Fields

        // Eigenschaften
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;  // Kulturformat bestimmen

        /// <summary>
        /// Radius, base area and base circumference; each solving handler sets them anew before
        /// use, so no value is read across calls.
        /// </summary>
        private double r;
        private double g;
        private double u;
        #endregion
        #region Properties

        public double Durchmesser { get; set; }
        public double Höhe { get; set; }
        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }
        public string Message { get; set; }





        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Durchmesser (d)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Volumen";
            Geometrieform.Maßeinheit_3 = "m³";
            Geometrieform.Btn4_Name = "Mantel";
            Geometrieform.Maßeinheit_4 = "m²";
            Geometrieform.Btn5_Name = "Oberfläche";
            Geometrieform.Maßeinheit_5 = "m²";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Zylinder.png";
            Geometrieform.Title = "Zylinder";
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 5;

            Durchmesser = 0d;
            Volumen = 0d;
            Höhe = 0d;
            Mantel = 0d;
            Oberfläche = 0d;
            Message = string.Empty;
        }

        /// <summary>
        /// Each branch accepts its pair in either order; a pair matching none runs no handler and
        /// republishes the previous values.
        /// </summary>
        public void Berechnung(string first, string second)
        {
            //Außenmaße__________________________________________________________________

            if ((first == "btn1" && second == "btn3") || (first == "btn3" && second == "btn1"))
            {
                btn1_btn3();
            }

            else if ((first == "btn1" && second == "btn2") || (first == "btn2" && second == "btn1"))
            {
                btn1_btn2();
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
            // Slot mapping: Btn1 diameter, Btn2 height, Btn3 volume, Btn4 lateral area, Btn5
            // surface.
            Geometrieform.Btn1_number = Durchmesser;
            Geometrieform.Btn2_number = Höhe;
            Geometrieform.Btn3_number = Volumen;
            Geometrieform.Btn4_number = Mantel;
            Geometrieform.Btn5_number = Oberfläche;

            Geometrieform.Message = Message;
        }
        //Durchmesser und Höhe
        public void btn1_btn2()
        {
            Durchmesser = Geometrieform.Btn1_number;
            Höhe = Geometrieform.Btn2_number;

            r = Durchmesser / 2;
            g = Math.PI * Math.Pow(r, 2); //Grundfläche
            u = 2 * Math.PI * r; //Umfang


            // With d = 2, h = 3: r = 1, g = π, u = 2π, so volume 3π ≈ 9.425, lateral area 6π ≈
            // 18.850 and surface 8π ≈ 25.133.
            Volumen = g * Höhe;
            Mantel = u * Höhe;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Durchmesser und Volumen
        public void btn1_btn3()
        {
            Durchmesser = Geometrieform.Btn1_number;
            Volumen = Geometrieform.Btn3_number;

            r = Durchmesser / 2;
            g = Math.PI * Math.Pow(r, 2); //Grundfläche
            u = 2 * Math.PI * r; //Umfang

            // h = V/g; d = 2 and V = 3π give h = 3. A diameter of 0 makes g zero, and the division
            // yields Infinity or NaN.
            Höhe = Volumen / g;
            Mantel = u * Höhe;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Durchmesser und Mantel
        public void btn1_btn4()
        {
            Durchmesser = Geometrieform.Btn1_number;
            Mantel = Geometrieform.Btn4_number;

            r = Durchmesser / 2;
            g = Math.PI * Math.Pow(r, 2); //Grundfläche
            u = 2 * Math.PI * r; //Umfang

            Höhe = Mantel / u;
            Volumen = g * Höhe;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Durchmesser und Oberfläche
        public void btn1_btn5()
        {
            Durchmesser = Geometrieform.Btn1_number;
            Oberfläche = Geometrieform.Btn5_number;

            r = Durchmesser / 2;
            g = Math.PI * Math.Pow(r, 2); //Grundfläche
            u = 2 * Math.PI * r; //Umfang

            // Both end faces are removed from the surface first; d = 2, O = 8π gives a lateral
            // area of 6π and h = 3. A surface below 2g leaves a negative height, which is passed
            // on unchecked.
            Mantel = Oberfläche - 2 * g;
            Höhe = Mantel / u;
            Volumen = g * Höhe;
            Message = string.Empty;
        }

        //Höhe und Volumen
        public void btn2_btn3()
        {
            Höhe = Geometrieform.Btn2_number;
            Volumen = Geometrieform.Btn3_number;

            // g = V/h, then r = √(g/π); h = 3 and V = 3π give g = π and r = 1.
            g = Volumen / Höhe;
            r = Math.Sqrt(g / Math.PI);
            Durchmesser = 2 * r;

            u = 2 * Math.PI * r;
            Mantel = u * Höhe;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Höhe und Mantel
        public void btn2_btn4()
        {
            Höhe = Geometrieform.Btn2_number;
            Mantel = Geometrieform.Btn4_number;

            // u = M/h and r = u/(2π); h = 3 and M = 6π give u = 2π and r = 1.
            u = Mantel / Höhe;
            r = 0.5 * u / Math.PI;
            g = Math.PI * Math.Pow(r, 2);
            Durchmesser = 2 * r;
            Volumen = g * Höhe;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Höhe und Oberfläche
        public void btn2_btn5()
        {
            Höhe = Geometrieform.Btn2_number;
            Oberfläche = Geometrieform.Btn5_number;

            // Not solved: only Message is set, so diameter, volume and lateral area keep their
            // previous values and are republished beside the two new inputs.
            Message = "aus Höhe und Oberfläche bekomm ich nichts sinnvolles raus...";
        }

        //Volumen und Mantel
        public void btn3_btn4()
        {
            Volumen = Geometrieform.Btn3_number;
            Mantel = Geometrieform.Btn4_number;

            // V/M = π·r²·h / (2π·r·h) = r/2, so r = 2V/M regardless of height; V = 3π and M = 6π
            // give r = 1, then h = 3.
            r = 2 * Volumen / Mantel;
            g = Math.PI * Math.Pow(r, 2);
            Durchmesser = 2 * r;
            u = 2 * Math.PI * r;
            Höhe = Mantel / u;
            Oberfläche = 2 * g + Mantel;
            Message = string.Empty;
        }

        //Volumen und Oberfläche
        public void btn3_btn5()
        {
            Volumen = Geometrieform.Btn3_number;
            Oberfläche = Geometrieform.Btn5_number;

            // Like btn2_btn5, this pair only sets Message and leaves the other values from the
            // last call.
            Message = "aus Volumen und Mantel bekomm ich nichts sinnvolles raus...";
        }

        //Mantel und Oberfläche
        public void btn4_btn5()
        {
            Mantel = Geometrieform.Btn4_number;
            Oberfläche = Geometrieform.Btn5_number;

            // Surface minus lateral area is the two end faces, halved for one base; O = 8π, M = 6π
            // give g = π, r = 1, h = 3 and V = 3π.
            g = (Oberfläche - Mantel) / 2;
            r = Math.Sqrt(g / Math.PI);
            Durchmesser = 2 * r;
            u = 2 * Math.PI * r;
            Höhe = Mantel / u;
            Volumen = g * Höhe;
            Message = string.Empty;
        }
        #endregion
    }
}
