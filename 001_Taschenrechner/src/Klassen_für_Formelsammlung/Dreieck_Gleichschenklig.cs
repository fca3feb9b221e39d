/*
 * Solves an isosceles triangle from any two known values held in Geometrieform, where Länge is the
 * base, Seite each of the two equal sides and Breite the height to the base. Initialize writes
 * labels, units, picture and button counts into static members of Geometrieform and zeroes the
 * fields. Berechnung takes the ids of two pressed buttons in either order and runs the matching
 * solver. The solver reads its inputs from Geometrieform.BtnN_number and derives the other values.
 * ÜbergabeAnGlobal then copies all five values and Message back to Geometrieform.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung
{
    class Dreieck_Gleichschenklig
    {
        /// <summary>
        /// Current triangle values, all 0 after Initialize; a solver overwrites the two inputs and,
        /// for solvable pairs, derives the other three.
        /// </summary>
        public double Länge { get; set; }
        public double Seite { get; set; }
        public double Breite { get; set; }
        public double Umfang { get; set; }
        public double Fläche { get; set; }

        /// <summary>
        /// Empty after a solved pair; otherwise holds the text saying why the chosen pair cannot be
        /// used.
        /// </summary>
        public string Message { get; set; }
        public static System.Globalization.CultureInfo cultInfo =
                      System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Buttons 1 to 5 stand for Länge, Breite, Seite, Fläche and Umfang, the same order the
        /// solvers and ÜbergabeAnGlobal use.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Breite (b)";
            Geometrieform.Maßeinheit_2 = "m";

            Geometrieform.Btn3_Name = "Seite (s)";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Fläche";
            Geometrieform.Maßeinheit_4 = "m\xb2"; //m^2

            Geometrieform.Btn5_Name = "Umfang";
            Geometrieform.Maßeinheit_5 = "m";

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Dreieck_gleichschenklig.png";
            Geometrieform.Title = "Dreieck Gleichschenklig";
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 5;

            Länge = 0;
            Seite = 0;
            Breite = 0;
            Umfang = 0;
            Fläche = 0;
            Message = string.Empty;
        }
        /// <summary>
        /// Either order of the two ids selects the same solver. An unmatched pair, such as the same
        /// button twice, runs no solver, yet the current fields are still published.
        /// </summary>
        public void Berechnung(string first, string second)
        {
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

        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Seite;
            Geometrieform.Btn4_number = Fläche;
            Geometrieform.Btn5_number = Umfang;
            Geometrieform.Message = Message;
        }

        /*Länge 1, Breite 2*/
        public void btn1_btn2()
        {
            Länge = Geometrieform.Btn1_number;
            Breite = Geometrieform.Btn2_number;

            // Länge 6 and Breite 4 give Fläche 12, Seite √(16+9) = 5 and Umfang 16.
            Fläche = Breite * Länge / 2;
            Seite = Math.Sqrt(Math.Pow(Breite, 2) + Math.Pow(Länge / 2, 2));
            Umfang = Länge + 2 * Seite;

            Message = "";
        }

        /*Länge 1, Seite 3*/
        public void btn1_btn3()
        {
            Länge = Geometrieform.Btn1_number;
            Seite = Geometrieform.Btn3_number;

            // Länge 6 and Seite 5 give Umfang 16, Breite √(25−9) = 4 and Fläche 12; a Seite below
            // Länge/2 makes Math.Sqrt return NaN.
            Umfang = Länge + 2 * Seite;
            Breite = Math.Sqrt(Math.Pow(Seite, 2) - Math.Pow(Länge / 2, 2));
            Fläche = Länge * Breite / 2;

            Message = "";
        }

        /*Länge 1, Fläche 4*/
        public void btn1_btn4()
        {
            Länge = Geometrieform.Btn1_number;
            Fläche = Geometrieform.Btn4_number;

            // Länge 6 and Fläche 12 give Breite 4, Seite 5 and Umfang 16; Länge 0 yields infinity
            // or NaN, not an exception.
            Breite = Fläche * 2 / Länge;
            Seite = Math.Sqrt(Math.Pow(Breite, 2) + 0.25 * Math.Pow(Länge, 2));
            Umfang = Länge + 2 * Seite;

            Message = "";
        }

        /*Länge 1, Umfang 5*/
        public void btn1_btn5()
        {
            Länge = Geometrieform.Btn1_number;
            Umfang = Geometrieform.Btn5_number;

            // Umfang 16 and Länge 6 give Seite 5, Breite 4 and Fläche 12.
            Seite = (Umfang - Länge) / 2;
            Breite = Math.Sqrt(Math.Pow(Seite, 2) - 0.25 * Math.Pow(Länge, 2));
            Fläche = Länge * Breite / 2;

            Message = "";
        }

        /*Breite und Seite*/
        public void btn2_btn3()
        {
            Seite = Geometrieform.Btn3_number;
            Breite = Geometrieform.Btn2_number;

            // Solves Seite² = Breite² + (Länge/2)² for Länge: Breite 4 and Seite 5 give √(100−64)
            // = 6.
            Länge = Math.Sqrt(Math.Pow(Seite, 2) * 4 - Math.Pow(Breite, 2) * 4);
            Umfang = Länge + 2 * Seite;
            Fläche = Länge * Breite / 2;

            Message = "";
        }

        /*Breite und Fläche*/
        public void btn2_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Breite = Geometrieform.Btn2_number;

            // Breite 4 and Fläche 12 give Länge 6, Seite 5 and Umfang 16.
            Länge = Fläche * 2 / Breite;
            Seite = Math.Sqrt(Math.Pow(Breite, 2) + 0.25 * Math.Pow(Länge, 2));
            Umfang = Länge + 2 * Seite;

            Message = "";
        }

        /*Breite und Umfang*/
        public void btn2_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Breite = Geometrieform.Btn2_number;
            // Squaring Umfang − Länge = 2√(Breite² + Länge²/4) gives Länge = (Umfang² −
            // 4·Breite²)/(2·Umfang): Breite 4 and Umfang 16 give 192/32 = 6.
            Länge = (-4 * Math.Pow(Breite, 2) + Math.Pow(Umfang, 2)) / (2 * Umfang);

            Seite = Math.Sqrt(Math.Pow(Breite, 2) + 0.25 * Math.Pow(Länge, 2));
            Fläche = Länge * Breite / 2;

            Message = "";
        }

        /*Seite und Fläche*/
        public void btn3_btn4()
        {
            Fläche = Geometrieform.Btn4_number;
            Seite = Geometrieform.Btn3_number;

            // Fläche and Seite are reset to 0, while Länge, Breite and Umfang keep their earlier
            // values and are still published.
            Fläche = 0;
            Seite = 0;

            Message = "Mit Fläche und Seite kann ich nichts anfangen!";
        }

        /*Seite und Umfang*/
        public void btn3_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Seite = Geometrieform.Btn3_number;

            // Umfang 16 and Seite 5 give Länge 6, Breite 4 and Fläche 12.
            Länge = Umfang - 2 * Seite;
            Breite = Math.Sqrt(Math.Pow(Seite, 2) - 0.25 * Math.Pow(Länge, 2));
            Fläche = Länge * Breite / 2;

            Message = "";
        }

        /*Fläche und Umfang*/
        public void btn4_btn5()
        {
            Umfang = Geometrieform.Btn5_number;
            Fläche = Geometrieform.Btn4_number;

            // Umfang and Fläche become 0, and only Message is set.
            Umfang = 0;
            Fläche = 0;

            Message = "Mit Fläche und Umfang kann ich nichts anfangen!";
        }

    }
}
