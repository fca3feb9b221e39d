/*
 * Computes a frustum with square top and bottom faces: from three of its six quantities (side
 * lengths a and b, height, volume, lateral area, total surface) it derives the others. Values go
 * in and out through static members of Geometrieform. Initialize sets up labels, units, image and
 * title, then Berechnung takes the ids of the three picked buttons in any order and calls the
 * btnX_Y_Z method named after those ids in ascending order. Each such method first loads the
 * inputs into the private fields with GlobalAnKlasse, computes, then publishes through
 * ÜbergabeAnGlobal. Only the four combinations that contain both side lengths have a formula; all
 * others set the message "Leider Nicht Möglich".
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    class Körper_Pyramidenstumpf
    {
        /// <summary>
        /// Invariant culture, so text formatted or parsed with it uses '.' as the decimal separator
        /// whatever the user's locale.
        /// </summary>
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Working copies of the six quantities plus the slant height hs. GlobalAnKlasse fills them
        /// from Geometrieform, the btn methods compute on them, and ÜbergabeAnGlobal() copies them
        /// back out. They keep their values between calls.
        /// </summary>
        double a;
        // Länge1
        double b;
        // Länge2
        double h;
        // Höhe
        double hs;
        // Höhe_Schrägfläche 
        double M;
        // Mantel 
        double O;
        // Oberfläche
        double V;
        // Volumen

        public double Länge1 { get; set; }
        public double Länge2 { get; set; }
        public double Höhe { get; set; }
        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }
        /// <summary>
        /// Status text published with the results: empty after one of the four calculations,
        /// "Leider Nicht Möglich" after any other combination.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Prepares the shared Geometrieform state for this body: six button labels with units, the
        /// picture and the title, and it resets the public properties. It zeroes only the
        /// properties, not the private fields, and writes none of the BtnN_number values.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge1 (a)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Länge2 (b)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.Btn4_Name = "Volumen";
            Geometrieform.Maßeinheit_4 = "m³";
            Geometrieform.Btn5_Name = "Mantel";
            Geometrieform.Maßeinheit_5 = "m²";
            Geometrieform.Btn6_Name = "Oberfläche";
            Geometrieform.Maßeinheit_6 = "m²";

            // WPF pack URI that points to an image resource compiled into the application's
            // assembly.
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Pyramidenstumpf.png";
            Geometrieform.Title = "Pyramidenstumpf";
            // 3 matches the three button ids that Berechnung accepts, and 6 the number of buttons
            // labelled above.
            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 6;

            Länge1 = 0;
            Länge2 = 0;
            Höhe = 0;
            Volumen = 0;
            Mantel = 0;
            Oberfläche = 0;

            Message = string.Empty;
        }

        /// <summary>
        /// Dispatches on the three selected button ids. The outer switch fixes the first id, and
        /// each inner test accepts the other two in either order, so all six orderings of a set
        /// such as btn4, btn1, btn2 reach btn1_2_4. Ids that match no branch, including a repeated
        /// id as in btn1, btn1, btn3, run no calculation.
        /// </summary>
        public void Berechnung(string btn1, string btn2, string btn3)
        {
            switch (btn1)
            {
                // With btn1 first, the other two ids choose among the ten methods whose names
                // start with 1.
                case "btn1":
                    if ((btn2 == "btn2" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn2"))
                    {
                        btn1_2_3();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn2"))
                    {
                        btn1_2_4();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn2"))
                    {
                        btn1_2_5();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn2"))
                    {
                        btn1_2_6();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn3"))
                    {
                        btn1_3_4();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn3"))
                    {
                        btn1_3_5();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn3"))
                    {
                        btn1_3_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn4"))
                    {
                        btn1_4_5();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn4"))
                    {
                        btn1_4_6();
                    }
                    else if ((btn2 == "btn5" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn5"))
                    {
                        btn1_5_6();
                    }
                    break;

                // Combinations that also contain btn1 reuse the btn1_… methods, because method
                // names list the ids in ascending order.
                case "btn2":
                    if ((btn2 == "btn1" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn1"))
                    {
                        btn1_2_3();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn1"))
                    {
                        btn1_2_4();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn1"))
                    {
                        btn1_2_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn1"))
                    {
                        btn1_2_6();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn3"))
                    {
                        btn2_3_4();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn3"))
                    {
                        btn2_3_5();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn3"))
                    {
                        btn2_3_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn4"))
                    {
                        btn2_4_5();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn4"))
                    {
                        btn2_4_6();
                    }
                    else if ((btn2 == "btn5" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn5"))
                    {
                        btn2_5_6();
                    }
                    break;


                case "btn3":
                    if ((btn2 == "btn1" && btn3 == "btn2") || (btn2 == "btn2" && btn3 == "btn1"))
                    {
                        btn1_2_3();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn1"))
                    {
                        btn1_3_4();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn1"))
                    {
                        btn1_3_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn1"))
                    {
                        btn1_3_6();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn2"))
                    {
                        btn2_3_4();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn2"))
                    {
                        btn2_3_5();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn2"))
                    {
                        btn2_3_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn4"))
                    {
                        btn3_4_5();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn4"))
                    {
                        btn3_4_6();
                    }
                    else if ((btn2 == "btn5" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn5"))
                    {
                        btn3_5_6();
                    }
                    break;


                // One test here checks btn3/btn2 before btn2/btn3, but both orders are still
                // covered.
                case "btn4":
                    if ((btn2 == "btn1" && btn3 == "btn2") || (btn2 == "btn2" && btn3 == "btn1"))
                    {
                        btn1_2_4();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn1"))
                    {
                        btn1_3_4();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn1"))
                    {
                        btn1_4_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn1"))
                    {
                        btn1_4_6();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn2") || (btn2 == "btn2" && btn3 == "btn3"))
                    {
                        btn2_3_4();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn2"))
                    {
                        btn2_4_5();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn2"))
                    {
                        btn2_4_6();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn3"))
                    {
                        btn3_4_5();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn3"))
                    {
                        btn3_4_6();
                    }
                    else if ((btn2 == "btn5" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn5"))
                    {
                        btn4_5_6();
                    }
                    break;


                case "btn5":
                    if ((btn2 == "btn1" && btn3 == "btn2") || (btn2 == "btn2" && btn3 == "btn1"))
                    {
                        btn1_2_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn1"))
                    {
                        btn1_3_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn1"))
                    {
                        btn1_4_5();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn1"))
                    {
                        btn1_5_6();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn2"))
                    {
                        btn2_3_5();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn2"))
                    {
                        btn2_4_5();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn2"))
                    {
                        btn2_5_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn4"))
                    {
                        btn3_4_5();
                    }
                    else if ((btn2 == "btn3" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn3"))
                    {
                        btn3_5_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn6") || (btn2 == "btn6" && btn3 == "btn4"))
                    {
                        btn4_5_6();
                    }
                    break;


                case "btn6":
                    if ((btn2 == "btn1" && btn3 == "btn2") || (btn2 == "btn2" && btn3 == "btn1"))
                    {
                        btn1_2_6();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn1"))
                    {
                        btn1_3_6();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn1"))
                    {
                        btn1_4_6();
                    }
                    else if ((btn2 == "btn1" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn1"))
                    {
                        btn1_5_6();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn2"))
                    {
                        btn2_3_6();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn4") || (btn2 == "btn4" && btn3 == "btn2"))
                    {
                        btn2_4_6();
                    }
                    else if ((btn2 == "btn2" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn2"))
                    {
                        btn2_5_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn4"))
                    {
                        btn3_4_6();
                    }
                    else if ((btn2 == "btn5" && btn3 == "btn3") || (btn2 == "btn3" && btn3 == "btn5"))
                    {
                        btn3_5_6();
                    }
                    else if ((btn2 == "btn4" && btn3 == "btn5") || (btn2 == "btn5" && btn3 == "btn4"))
                    {
                        btn4_5_6();
                    }
                    break;
            }

            // Publishes the fields again after whichever method ran. When no branch matched, they
            // still hold the values of the previous call (or 0 before any), and Message keeps its
            // old text. After a "Leider Nicht Möglich" method the fields still hold the inputs
            // read by GlobalAnKlasse, so those values reach Geometrieform, while Message stays
            // set.
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Copies the fields to the properties and then to Geometrieform. Btn5 carries Mantel and
        /// Btn6 Oberfläche, in the same order as the labels set in Initialize.
        /// </summary>
        public void ÜbergabeAnGlobal()
        {
            Länge1 = a;
            Länge2 = b;
            Höhe = h;
            Volumen = V;
            Oberfläche = O;
            Mantel = M;

            Geometrieform.Btn1_number = Länge1;
            Geometrieform.Btn2_number = Länge2;
            Geometrieform.Btn3_number = Höhe;
            Geometrieform.Btn4_number = Volumen;
            Geometrieform.Btn5_number = Mantel;
            Geometrieform.Btn6_number = Oberfläche;
            Geometrieform.Message = Message;
        }

        /// <summary>
        /// Reverse of ÜbergabeAnGlobal(): pulls the six BtnN_number values into the properties and
        /// from there into the fields, so every calculation starts from the current entries. hs is
        /// not loaded; each formula that needs it computes it again.
        /// </summary>
        void GlobalAnKlasse()
        {
            Länge1 = Geometrieform.Btn1_number;
            Länge2 = Geometrieform.Btn2_number;
            Höhe = Geometrieform.Btn3_number;
            Volumen = Geometrieform.Btn4_number;
            Mantel = Geometrieform.Btn5_number;
            Oberfläche = Geometrieform.Btn6_number;


            a = Länge1;
            b = Länge2;
            h = Höhe;
            V = Volumen;
            O = Oberfläche;
            M = Mantel;
        }

        /// <summary>
        /// Overload that writes one value to all six properties and to every BtnN_number, plus
        /// Message. The fields a to M are left as they are. The methods without a formula call it
        /// with 0.
        /// </summary>
        private void ÜbergabeAnGlobal(double input)
        {
            Länge1 = input;
            Länge2 = input;
            Höhe = input;
            Volumen = input;
            Oberfläche = input;
            Mantel = input;

            Geometrieform.Btn1_number = Länge1;
            Geometrieform.Btn2_number = Länge2;
            Geometrieform.Btn3_number = Höhe;
            Geometrieform.Btn4_number = Volumen;
            Geometrieform.Btn5_number = Mantel;
            Geometrieform.Btn6_number = Oberfläche;
            Geometrieform.Message = Message;
        }

        /// <summary>
        /// Side lengths and height given. The slant height is the hypotenuse of h and half the
        /// difference of the sides, the lateral area is four trapezoids, 2(a+b)·hs, and the volume
        /// is h/3·(a²+b²+√(a²b²)). Example a=4, b=2, h=3: hs=√(1+9)≈3.162, M≈37.95,
        /// V=1·(16+4+8)=28, O≈37.95+20=57.95.
        /// </summary>
        public void btn1_2_3()
        {
            GlobalAnKlasse();

            hs = Math.Sqrt(Math.Pow((a - b) / 2, 2) + Math.Pow(h, 2));
            M = 2 * (a + b) * hs;
            // Math.Sqrt(a²·b²) equals |a·b|, the geometric mean of the two base areas.
            V = h / 3 * (Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Sqrt(Math.Pow(a, 2) * Math.Pow(b, 2)));
            O = M + Math.Pow(a, 2) + Math.Pow(b, 2);
            Message = "";
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Side lengths and volume given: the volume formula is solved for h, then the rest follows
        /// as in btn1_2_3. Example a=4, b=2, V=28: h=84/(16+4+8)=3.
        /// </summary>
        public void btn1_2_4()
        {
            GlobalAnKlasse();

            // With a and b both 0 the divisor is 0, so h becomes infinity or NaN instead of an
            // exception, and the values after it follow suit.
            h = V * 3 / (Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Sqrt((Math.Pow(a, 2)) * (Math.Pow(b, 2))));
            hs = Math.Sqrt(Math.Pow((a - b) / 2, 2) + Math.Pow(h, 2));
            M = 2 * (a + b) * hs;
            O = M + Math.Pow(a, 2) + Math.Pow(b, 2);
            Message = "";
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Side lengths and lateral area given: hs comes from M=2(a+b)·hs, then h by Pythagoras.
        /// Example a=4, b=2, M≈37.95: hs≈3.162, h=√(10−1)=3, V=28.
        /// </summary>
        public void btn1_2_5()
        {
            GlobalAnKlasse();

            hs = M / (2 * (a + b));
            // If hs is smaller than |a−b|/2, the radicand is negative and Math.Sqrt returns NaN,
            // which then carries into V.
            h = Math.Sqrt(Math.Pow(hs, 2) - (Math.Pow((a - b) / 2, 2)));
            V = h / 3 * (Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Sqrt(Math.Pow(a, 2) * Math.Pow(b, 2)));
            O = M + Math.Pow(a, 2) + Math.Pow(b, 2);
            Message = "";
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Side lengths and total surface given: subtracting both base areas leaves the lateral
        /// area, after which the steps match btn1_2_5. Example a=4, b=2, O≈57.95: M≈37.95,
        /// hs≈3.162, h=3, V=28.
        /// </summary>
        public void btn1_2_6()
        {
            GlobalAnKlasse();

            M = O - (Math.Pow(a, 2) + Math.Pow(b, 2));
            hs = M / (2 * (a + b));
            h = Math.Sqrt(Math.Pow(hs, 2) - (Math.Pow((a - b) / 2, 2)));
            V = h / 3 * (Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Sqrt(Math.Pow(a, 2) * Math.Pow(b, 2)));
            Message = "";
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Combination without a formula: the inputs are loaded, Message is set to "Leider Nicht
        /// Möglich" and all published values become 0 through the overload. Every method from here
        /// to the end follows these same three steps.
        /// </summary>
        public void btn1_3_4()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            // The overload zeroes the properties and Geometrieform but leaves the fields just
            // loaded by GlobalAnKlasse as they are.
            ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// Side a, height and lateral area, without b, are reported the same way.
        /// </summary>
        public void btn1_3_5()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn1_3_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn1_4_5()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn1_4_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn1_5_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// From here on no combination includes a; b with height and volume is also not solved.
        /// </summary>
        public void btn2_3_4()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn2_3_5()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn2_3_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn2_4_5()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn2_4_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn2_5_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// Height, volume and lateral area without any side length: reported as not possible.
        /// </summary>
        public void btn3_4_5()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn3_4_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        public void btn3_5_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// Only volume, lateral area and surface; Berechnung reaches it from the btn4, btn5 and
        /// btn6 cases.
        /// </summary>
        public void btn4_5_6()
        {
            GlobalAnKlasse();

            Message = "Leider Nicht Möglich";
            ÜbergabeAnGlobal(0);
        }
    }
}
