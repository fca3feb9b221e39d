/*
 * Solves a square pyramid from pairs of base edge, height, volume, surface area and lateral area,
 * sharing inputs and results through the static Geometrieform fields. Initialize labels five slots
 * and zeroes this instance. Berechnung then picks the handler for the two button names in either
 * order and finally calls ÜbergabeAnGlobal, which writes all five values and Message back. Every
 * solving handler goes through the slant height of a side face, ha, with lateral area 2·b·ha and
 * surface b² plus that. Four pairs, each combining height or volume with a surface measure, are
 * not solved; they only reset their inputs and set Message.
 */
#region Using Directives

using System;
using System.Globalization;

#endregion Using Directives

namespace Taschenrechner.Klassen_für_Formelsammlung._5_Seitig
{
    class Körper_Pyramide
    {
        #region Fields

        // Eigenschaften
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;  

        /// <summary>
        /// Slant height of a side face, from the pyramid height and half the base edge by
        /// Pythagoras; it carries a value between the steps of one handler.
        /// </summary>
        private double ha; //Höhe-ha
        /// <summary>
        /// Base diagonal, b·√2, set by several handlers alongside the other values.
        /// </summary>
        private double diago;
        /// <summary>
        /// Base area b², shared between the steps of one handler.
        /// </summary>
        private double g;
        #endregion


        #region Properties

        public double Breite { get; set; }
        public double Höhe { get; set; }
        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }
        public string Message { get; set; }





        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Breite (b)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Volumen";
            Geometrieform.Maßeinheit_3 = "m³";
            Geometrieform.Btn4_Name = "Oberfläche";
            Geometrieform.Maßeinheit_4 = "m²";
            Geometrieform.Btn5_Name = "Mantel";
            Geometrieform.Maßeinheit_5 = "m²";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Pyramide.png";
            Geometrieform.Title = "Pyramide";
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 5;

            Breite = 0d;
            Volumen = 0d;
            Höhe = 0d;
            Mantel = 0d;
            Oberfläche = 0d;
            Message = string.Empty;
        }

        /// <summary>
        /// Branches accept each pair in either order, and since their conditions exclude one
        /// another, the order in which they are tested does not matter. A pair matching none, such
        /// as one name twice, runs no handler and republishes the previous values.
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
            // Slot mapping: Btn1 edge, Btn2 height, Btn3 volume, Btn4 surface, Btn5 lateral area,
            // the same order as the labels in Initialize. Apart from btn1_btn2, handlers also call
            // this method themselves, so the call from Berechnung writes the same values a second
            // time.
            Geometrieform.Btn1_number = Breite;
            Geometrieform.Btn2_number = Höhe;
            Geometrieform.Btn3_number = Volumen;
            Geometrieform.Btn4_number = Oberfläche;
            Geometrieform.Btn5_number = Mantel;

            Geometrieform.Message = Message;
        }
        //Breite und Höhe
        public void btn1_btn2()
        {
            Breite = Geometrieform.Btn1_number;
            Höhe = Geometrieform.Btn2_number;

            // ha = √(h² + (b/2)²); b = 6, h = 4 gives ha = 5.
            ha = Math.Sqrt(Math.Pow(Höhe, 2) + Math.Pow(Breite / 2, 2));

            // With b = 6, h = 4: volume 36·4/3 = 48, lateral area 2·6·5 = 60, surface 36 + 60 =
            // 96.
            Volumen = Math.Pow(Breite, 2) * Höhe / 3;
            Mantel = 2 * Breite * ha;
            Oberfläche = Math.Pow(Breite, 2) + 2 * Breite * ha;


            Message = string.Empty;
        }

        //Breite und Volumen
        public void btn1_btn3()
        {
            Breite = Geometrieform.Btn1_number;
            Volumen = Geometrieform.Btn3_number;

            g = Math.Pow(Breite, 2);
            // h = 3V/b²; b = 6 and V = 48 give h = 4. An edge of 0 divides by zero and yields
            // Infinity or NaN.
            Höhe = 3 * Volumen / g;

            ha = Math.Sqrt(Math.Pow(Höhe, 2) + Math.Pow(Breite, 2) / 4);
            diago = Math.Sqrt(2 * Math.Pow(Breite, 2));

            Mantel = 2 * Breite * ha;
            Oberfläche = g + Mantel;

            Message = string.Empty;

            ÜbergabeAnGlobal();
        }

        //Breite und Oberfläche
        public void btn1_btn4()
        {
            Breite = Geometrieform.Btn1_number;
            Oberfläche = Geometrieform.Btn4_number;

            g = Math.Pow(Breite, 2);
            // Lateral area is the surface minus the base; b = 6, O = 96 gives 60.
            Mantel = -g + Oberfläche;

            diago = Math.Sqrt(2 * Math.Pow(Breite, 2));

            // Lateral area 2·b·ha is solved for ha, then Pythagoras is run backwards for h: ha =
            // 5, b = 6 gives h = √(25 − 9) = 4 and volume 48. When ha is below b/2 the root
            // argument is negative and Math.Sqrt returns NaN.
            ha = 0.5 * Mantel / Breite;
            Höhe = Math.Sqrt(-0.25 * Math.Pow(Breite, 2) + Math.Pow(ha, 2));
            Volumen = g * Höhe / 3;

            Message = string.Empty;

            ÜbergabeAnGlobal();
        }

        //Breite und Mantel
        public void btn1_btn5()
        {
            Breite = Geometrieform.Btn1_number;
            Mantel = Geometrieform.Btn5_number;

            g = Math.Pow(Breite, 2);
            Oberfläche = g + Mantel;

            diago = Math.Sqrt(2 * Math.Pow(Breite, 2));

            // Same back-solving as btn1_btn4, starting from the lateral area directly.
            ha = 0.5 * Mantel / Breite;
            Höhe = Math.Sqrt(-0.25 * Math.Pow(Breite, 2) + Math.Pow(ha, 2));
            Volumen = Math.Pow(Breite, 2) * Höhe / 3;

            Message = string.Empty;

            ÜbergabeAnGlobal();
        }

        //Höhe und Volumen
        public void btn2_btn3()
        {
            Höhe = Geometrieform.Btn2_number;
            Volumen = Geometrieform.Btn3_number;

            // b² = 3V/h; h = 4 and V = 48 give b² = 36 and b = 6.
            g = 3 * Volumen / Höhe;
            Breite = Math.Sqrt(g);

            ha = Math.Sqrt(Math.Pow(Höhe, 2) + Math.Pow(Breite, 2) / 4); //Höhe der Seitenflächen                    
            diago = Math.Sqrt(2 * Math.Pow(Breite, 2));

            Mantel = 2 * Breite * ha;
            Oberfläche = g + Mantel;

            Message = string.Empty;

            ÜbergabeAnGlobal();
        }

        //Höhe und Oberfläche
        public void btn2_btn4()
        {
            Höhe = Geometrieform.Btn2_number;
            Oberfläche = Geometrieform.Btn4_number;

            // This pair is not solved: both inputs are reset to 0 and only Message is set, so the
            // other three values stay as they were and are republished.
            Höhe = 0d;
            Oberfläche = 0d;

            Message = "aus Höhe und Mantel bekomm ich nichts sinnvolles raus...";

            ÜbergabeAnGlobal();
        }

        //Höhe und Mantel
        public void btn2_btn5()
        {
            Höhe = Geometrieform.Btn2_number;
            Mantel = Geometrieform.Btn5_number;

            Höhe = 0d;
            Mantel = 0d;

            Message = "aus Höhe und Mantel bekomm ich nichts sinnvolles raus...";

            ÜbergabeAnGlobal();
        }

        //Volumen und Oberfläche
        public void btn3_btn4()
        {
            Volumen = Geometrieform.Btn3_number;
            Oberfläche = Geometrieform.Btn4_number;

            Volumen = 0d;
            Oberfläche = 0d;

            Message = "aus Volumen und Mantel bekomm ich nichts sinnvolles raus...";

            ÜbergabeAnGlobal();
        }

        //Volumen und Mantel
        public void btn3_btn5()
        {
            Volumen = Geometrieform.Btn3_number;
            Mantel = Geometrieform.Btn5_number;

            Volumen = 0d;
            Mantel = 0d;

            Message = "aus Volumen und Mantel bekomm ich nichts sinnvolles raus...";

            ÜbergabeAnGlobal();
        }

        //Oberfläche und Mantel
        public void btn4_btn5()
        {
            Oberfläche = Geometrieform.Btn4_number;
            Mantel = Geometrieform.Btn5_number;

            // Base area is surface minus lateral area; O = 96, M = 60 give b² = 36 and b = 6, then
            // ha = 5, h = 4 and V = 48 as in btn1_btn4.
            g = Oberfläche - Mantel;

            Breite = Math.Sqrt(g);
            diago = Math.Sqrt(2 * Math.Pow(Breite, 2));

            ha = 0.5 * Mantel / Breite;
            Höhe = Math.Sqrt(-0.25 * Math.Pow(Breite, 2) + Math.Pow(ha, 2));
            Volumen = Math.Pow(Breite, 2) * Höhe / 3;

            Message = string.Empty;

            ÜbergabeAnGlobal();
        }
        #endregion
    }
}
