/*
 * Computes the dimensions of a rectangular box from three of six values: the three edges, the
 * volume, the lateral area and the total surface area. All values pass through the static
 * Geometrieform. Initialize writes the labels, units, image and title there. Each calculation
 * method first pulls all six numbers from it, derives the missing ones into private fields, and
 * then sets Message through Fehlerausgabe. Berechnung picks the calculation from three button
 * identifiers and always pushes the fields back to Geometrieform at the end. Seven combinations
 * cannot be solved by these formulas, so they only set a not-possible message.
 */
using System;
using Taschenrechner.Klassen_für_Formelsammlung._6_Button;

namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    /// <summary>
    /// Keeps its state twice: in the public properties and in the short private fields. The two are
    /// synced only through GlobalAnKlasse and the parameterless ÜbergabeAnGlobal.
    /// </summary>
    class Körper_Quader
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Länge, Breite and Höhe map to Geometrieform Btn1 to Btn3 and to the fields a, b and c.
        /// </summary>
        public double Länge { get; set; }
        public double Breite { get; set; }
        public double Höhe { get; set; }

        /// <summary>
        /// Volumen, Mantel and Oberfläche map to Btn4, Btn5 and Btn6 and to the fields V, M and O,
        /// in that order.
        /// </summary>
        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }


        /// <summary>
        /// These are the working copies every formula uses. a, b and c are the edges, V is the
        /// volume, O the total surface and M the lateral area 2c(a+b). k is the edge sum 4(a+b+c),
        /// d the space diagonal and W the square-root term of the quadratic solutions. Initialize
        /// does not reset these fields, so they keep the last calculation's values until
        /// GlobalAnKlasse overwrites them.
        /// </summary>
        double a, b, c, O, V, M, k, d, W;

        /// <summary>
        /// Empty after a calculation with all six values positive. Otherwise it holds the
        /// not-possible text or the negative-value text from Fehlerausgabe, and both
        /// ÜbergabeAnGlobal overloads copy it to Geometrieform.Message.
        /// </summary>
        public string Message { get; set; }


        /// <summary>
        /// Must run before the first Berechnung so the form shows this shape's labels. The button
        /// numbers used here follow the same order as ÜbergabeAnGlobal: Btn5 is the lateral area
        /// and Btn6 the total surface, not the other way round.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Breite (b)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.Btn4_Name = "Volumen";
            Geometrieform.Maßeinheit_4 = "m³";
            Geometrieform.Btn5_Name = "Mantel";
            Geometrieform.Maßeinheit_5 = "m²";
            Geometrieform.Btn6_Name = "Oberfläche";
            Geometrieform.Maßeinheit_6 = "m²";


            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Quader.png";

            Geometrieform.Title = "Quader";

            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 6;

            // Resets only the properties and Message; the private working fields keep whatever
            // they held.
            Länge = 0;
            Breite = 0;
            Höhe = 0;

            Volumen = 0;
            Mantel = 0;
            Oberfläche = 0;

            Message = String.Empty;
        }


        /// <summary>
        /// The three arguments are the identifiers of the filled-in buttons, in any order. btn1
        /// picks the case, and the other two are matched in both orders. Each case covers the 10
        /// pairs of the remaining five identifiers, so every one of the 20 sets of three distinct
        /// identifiers reaches exactly one method named after its sorted numbers. Duplicate or
        /// unknown identifiers match no branch, and no method runs.
        /// </summary>
        public void Berechnung(String btn1, String btn2, String btn3)
        {
            // For example, (btn4, btn1, btn6) enters case btn4, matches the btn1/btn6 branch and
            // runs btn1_4_6, the same method that (btn1, btn6, btn4) reaches through case btn1.
            switch (btn1)
            {
                case "btn1":
                    if (btn2 == "btn2" && btn3 == "btn3" || 
                        btn2 == "btn3" && btn3 == "btn2") 
                            btn1_2_3();
                    else if (btn2 == "btn2" && btn3 == "btn4" || 
                        btn2 == "btn4" && btn3 == "btn2") 
                            btn1_2_4();
                    else if (btn2 == "btn2" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn2") 
                            btn1_2_5();
                    else if (btn2 == "btn2" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn2") 
                            btn1_2_6();
                    else if (btn2 == "btn3" && btn3 == "btn4" || 
                        btn2 == "btn4" && btn3 == "btn3") 
                            btn1_3_4();
                    else if (btn2 == "btn3" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn3") 
                            btn1_3_5();
                    else if (btn2 == "btn3" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn3") 
                            btn1_3_6();
                    else if (btn2 == "btn4" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn4") 
                            btn1_4_5();
                    else if (btn2 == "btn4" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn4") 
                            btn1_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn5") 
                            btn1_5_6();
                    break;

                case "btn2":
                    if (btn2 == "btn3" && btn3 == "btn1" || 
                        btn2 == "btn1" && btn3 == "btn3") 
                            btn1_2_3();
                    else if (btn2 == "btn4" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn4") 
                            btn1_2_4();
                    else if (btn2 == "btn5" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn5") 
                            btn1_2_5();
                    else if (btn2 == "btn6" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn6") 
                            btn1_2_6();                    
                    else if (btn2 == "btn3" && btn3 == "btn4" ||
                        btn2 == "btn4" && btn3 == "btn3") 
                            btn2_3_4();                    
                    else if (btn2 == "btn3" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn3") 
                            btn2_3_5();                    
                    else if (btn2 == "btn3" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn3") 
                            btn2_3_6();                    
                    else if (btn2 == "btn4" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn4") 
                            btn2_4_5();                    
                    else if (btn2 == "btn4" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn4") 
                            btn2_4_6();                    
                    else if (btn2 == "btn5" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn5") 
                            btn2_5_6();                    
                    break;

                case "btn3":
                    if (btn2 == "btn2" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn2") 
                            btn1_2_3();
                    else if (btn2 == "btn1" && btn3 == "btn4" ||
                        btn2 == "btn4" && btn3 == "btn1") 
                            btn1_3_4();
                    else if (btn2 == "btn1" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn1") 
                            btn1_3_5();
                    else if (btn2 == "btn1" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn1") 
                            btn1_3_6();
                    else if (btn2 == "btn2" && btn3 == "btn4" ||
                        btn2 == "btn4" && btn3 == "btn2") 
                            btn2_3_4();
                    else if (btn2 == "btn2" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn2") 
                            btn2_3_5();
                    else if (btn2 == "btn2" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn2") 
                            btn2_3_6();
                    else if (btn2 == "btn4" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn4") 
                            btn3_4_5();
                    else if (btn2 == "btn4" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn4") 
                            btn3_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn5") 
                            btn3_5_6();
                    break;

                case "btn4":
                    if (btn2 == "btn2" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn2") 
                            btn1_2_4();
                    else if (btn2 == "btn3" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn3") 
                            btn1_3_4();
                    else if (btn2 == "btn1" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn1") 
                            btn1_4_5();
                    else if (btn2 == "btn1" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn1") 
                            btn1_4_6();
                    else if (btn2 == "btn3" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn3") 
                            btn2_3_4();
                    else if (btn2 == "btn2" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn2") 
                            btn2_4_5();
                    else if (btn2 == "btn2" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn2") 
                            btn2_4_6();
                    else if (btn2 == "btn3" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn3") 
                            btn3_4_5();
                    else if (btn2 == "btn3" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn3") 
                            btn3_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn5") 
                            btn4_5_6();
                    break;

                case "btn5":
                    if (btn2 == "btn2" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn2")
                        btn1_2_5();
                    else if (btn2 == "btn3" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn3") 
                            btn1_3_5();
                    else if (btn2 == "btn4" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn4") 
                            btn1_4_5();
                    else if (btn2 == "btn1" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn1") 
                            btn1_5_6();
                    else if (btn2 == "btn3" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn3") 
                            btn2_3_5();
                    else if (btn2 == "btn4" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn4") 
                            btn2_4_5();
                    else if (btn2 == "btn2" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn2") 
                            btn2_5_6();
                    else if (btn2 == "btn4" && btn3 == "btn3" ||
                        btn2 == "btn3" && btn3 == "btn4") 
                            btn3_4_5();
                    else if (btn2 == "btn3" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn3") 
                            btn3_5_6();
                    else if (btn2 == "btn4" && btn3 == "btn6" ||
                        btn2 == "btn6" && btn3 == "btn4") 
                            btn4_5_6();
                    break;

                case "btn6":
                    if (btn2 == "btn2" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn2") 
                            btn1_2_6();
                    else if (btn2 == "btn3" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn3") 
                            btn1_3_6();
                    else if (btn2 == "btn4" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn4") 
                            btn1_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn1" ||
                        btn2 == "btn1" && btn3 == "btn5") 
                            btn1_5_6();
                    else if (btn2 == "btn3" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn3") 
                            btn2_3_6();
                    else if (btn2 == "btn4" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn4") 
                            btn2_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn2" ||
                        btn2 == "btn2" && btn3 == "btn5") 
                            btn2_5_6();
                    else if (btn2 == "btn4" && btn3 == "btn3" ||
                        btn2 == "btn3" && btn3 == "btn4") 
                            btn3_4_6();
                    else if (btn2 == "btn5" && btn3 == "btn3" ||
                        btn2 == "btn3" && btn3 == "btn5") 
                            btn3_5_6();
                    else if (btn2 == "btn4" && btn3 == "btn5" ||
                        btn2 == "btn5" && btn3 == "btn4") 
                            btn4_5_6();// Leider Nicht möglich
                    break;
            }


            // Runs even when no branch matched. In that case the fields still hold what the last
            // calculation left, and those values are written to the properties and the form.
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Copies the working fields into the properties and then into the form. The fields must
        /// therefore already hold the results when this runs. It also carries out the cross-mapping
        /// of O to Btn6 and M to Btn5.
        /// </summary>
        public void ÜbergabeAnGlobal()
        {
            Länge = a;
            Breite = b;
            Höhe = c;

            Volumen = V;
            Oberfläche = O;
            Mantel = M;



            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Höhe;

            Geometrieform.Btn4_number = Volumen;
            Geometrieform.Btn5_number = Mantel;
            Geometrieform.Btn6_number = Oberfläche;

            Geometrieform.Message = Message;
        }

        /// <summary>
        /// Does the reverse of ÜbergabeAnGlobal. It reads all six form values, including the ones
        /// the chosen method will overwrite. Any value a method does not recompute therefore keeps
        /// the user's input; btn1_3_5, for instance, leaves M as entered.
        /// </summary>
        void GlobalAnKlasse()
        {
            Länge = Geometrieform.Btn1_number;
            Breite = Geometrieform.Btn2_number;
            Höhe = Geometrieform.Btn3_number;

            Volumen = Geometrieform.Btn4_number;
            Mantel = Geometrieform.Btn5_number;
            Oberfläche = Geometrieform.Btn6_number;


            a = Länge;
            b = Breite;
            c = Höhe;

            V = Volumen;
            O = Oberfläche;
            M = Mantel;
        }

        /// <summary>
        /// Writes one value into all six properties and form numbers, and btn1_4_5 passes 0 to it.
        /// Message is copied as it stands, so Fehlerausgabe has to run first. Berechnung's later
        /// parameterless call then writes the working fields over these numbers.
        /// </summary>
        void ÜbergabeAnGlobal(Double input)
        {
            Länge = input;
            Breite = input;
            Höhe = input;

            Volumen = input;
            Mantel = input;
            Oberfläche = input;


            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Höhe;

            Geometrieform.Btn4_number = Volumen;
            Geometrieform.Btn5_number = Mantel;
            Geometrieform.Btn6_number = Oberfläche;

            Geometrieform.Message = Message;
        }





        /// <summary>
        /// With all three edges given, only the derived values are computed. For a=2, b=3, c=4 this
        /// gives V=24, O=2·(6+12+8)=52 and M=2·12+2·8=40. These numbers are reused in the examples
        /// below.
        /// </summary>
        public void btn1_2_3()
        {
            GlobalAnKlasse();
            V = a * b * c;
            O = 2 * (a * b + b * c + a * c);
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn1_2_4()
        {
            GlobalAnKlasse();
            // c = V/(ab), so 24/(2·3) = 4. An a or b of 0 yields an infinite or NaN double rather
            // than an exception, and Fehlerausgabe then flags the zero edge.
            c = V / (a * b);
            // k is the total edge length and d the space diagonal. Both stay in the fields and are
            // not passed to the form.
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            O = 2 * (a * b + b * c + a * c);
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn1_2_5()
        {
            GlobalAnKlasse();
            // From M = 2c(a+b) it follows that c = M/(2(a+b)). With M=40, a=2 and b=3 this gives
            // 40/10 = 4.
            c = M / ((b + a) * 2);
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            O = 2 * (a * b + b * c + a * c);
            V = a * b * c;

            Fehlerausgabe("");
        }

        public void btn1_2_6()
        {
            GlobalAnKlasse();
            // From O = 2ab + 2c(a+b) it follows that c = (O − 2ab)/(2(a+b)). O=52 gives (52 −
            // 12)/10 = 4.
            c = (O - 2 * a * b) / (2 * (a + b));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            V = a * b * c;
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn1_3_4()
        {
            GlobalAnKlasse();
            // b = V/(ac), so 24/(2·4) = 3.
            b = V / (a * c);
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            O = 2 * (a * b + b * c + a * c);
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn1_3_5()
        {
            GlobalAnKlasse();
            // From M = 2c(a+b) it follows that b = M/(2c) − a, so 40/8 − 2 = 3. This method
            // computes neither k nor d, and M keeps the entered value.
            b = M / (2 * c) - a;
            O = 2 * (a * b + b * c + a * c);
            V = a * b * c;

            Fehlerausgabe("");
        }

        public void btn1_3_6()
        {
            GlobalAnKlasse();
            // b = (O − 2ac)/(2(a+c)), so (52 − 16)/12 = 3.
            b = (O - 2 * a * c) / (2 * (a + c));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            V = a * b * c;
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");

        }

        public void btn1_4_5()
        {
            GlobalAnKlasse();
            // Edge a, volume and lateral area only set the not-possible text, which becomes the
            // negative-value text if a loaded value is not positive. The method then zeroes the
            // six outputs through the overload.
            Fehlerausgabe("Leider Nicht Möglich");
            ÜbergabeAnGlobal(0);
        }

        public void btn1_4_6()
        {
            GlobalAnKlasse();
            // With a known, bc = V/a, and from O = 2(a(b+c) + bc) it follows that b + c = (aO −
            // 2V)/(2a²). b and c are therefore the two roots of a quadratic, and W is 2a² times
            // the square root of its discriminant. For a=2, V=24 and O=52 the radicand is −3072 +
            // 10816 − 9984 + 2304 = 64, so W = 8.
            W = Math.Sqrt((-16 * Math.Pow(a, 3) * V + Math.Pow(a, 2) * Math.Pow(O, 2) - 4 * a * O * V + 4 * Math.Pow(V, 2)));
            // The + root goes to b and the − root to c, so b ≥ c whenever W is real. The example
            // gives b = (104 − 48 + 8)/16 = 4 and c = 48/16 = 3, the two edges swapped against the
            // input above. A negative radicand makes W NaN, which spreads to b, c, k, d and M, and
            // NaN fails every <= 0 test in Fehlerausgabe.
            b = (a * O - 2 * V + W) / (4 * Math.Pow(a, 2));
            c = (a * O - 2 * V - W) / (4 * Math.Pow(a, 2));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        /// <summary>
        /// Edge a, lateral area and total surface only set the message. The fields keep what
        /// GlobalAnKlasse loaded, and Berechnung writes them back unchanged.
        /// </summary>
        public void btn1_5_6()
        {
            GlobalAnKlasse();         
            Fehlerausgabe("Leider Nicht Möglich");
        }

        public void btn2_3_4()
        {
            GlobalAnKlasse();
            // a = V/(bc), so 24/12 = 2.
            a = V / (b * c);
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            O = 2 * (a * b + b * c + a * c);
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn2_3_5()
        {
            GlobalAnKlasse();
            // a = M/(2c) − b, so 40/8 − 3 = 2. Like btn1_3_5, this method leaves k, d and M
            // untouched.
            a = M / (2 * c) - b;
            O = 2 * (a * b + b * c + a * c);
            V = a * b * c;

            Fehlerausgabe("");
        }

        public void btn2_3_6()
        {
            GlobalAnKlasse();
            // a = (O − 2bc)/(2(b+c)), so (52 − 24)/14 = 2.
            a = (O - 2 * b * c) / (2 * (b + c));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            V = a * b * c;
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn2_4_5()
        {
            // Edge b, volume and lateral area only set the message, and the loaded values are
            // written back unchanged.
            GlobalAnKlasse();    
            Fehlerausgabe("Leider Nicht Möglich");
        }

        public void btn2_4_6()
        {
            GlobalAnKlasse();
            // Same root formula with b as the known edge; the +W root goes to a.
            W = Math.Sqrt((-16 * Math.Pow(b, 3) * V + Math.Pow(b, 2) * Math.Pow(O, 2) - 4 * b * O * V + 4 * Math.Pow(V, 2)));
            // For b=3, V=24 and O=52 the radicand is −10368 + 24336 − 14976 + 2304 = 1296, so W =
            // 36. That gives a = (156 − 48 + 36)/36 = 4 and c = (156 − 48 − 36)/36 = 2, and the
            // product is 24 again.
            a = (b * O - 2 * V + W) / (4 * Math.Pow(b, 2));
            c = (b * O - 2 * V - W) / (4 * Math.Pow(b, 2));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            M = 2 * (b * c) + 2 * (c * a);
            Fehlerausgabe("");
        }

        public void btn2_5_6()
        {
            // Edge b with both areas has no solving formula here, so only the message is set.
            GlobalAnKlasse();
            Fehlerausgabe("Leider Nicht Möglich");
        }

        public void btn3_4_5()
        {
            // Edge c, volume and lateral area only set the message, and the loaded values stay as
            // entered.
            GlobalAnKlasse();
            Fehlerausgabe("Leider Nicht Möglich");
        }

        public void btn3_4_6()
        {
            GlobalAnKlasse();
            // Uses the same construction with c known, but here the + root goes to a and the −
            // root to b. For c=4, V=24 and O=52 the radicand is 1024, so W = 32, a = 192/64 = 3
            // and b = 128/64 = 2.
            W = Math.Sqrt((-16 * Math.Pow(c, 3) * V + Math.Pow(c, 2) * Math.Pow(O, 2) - 4 * c * O * V + 4 * Math.Pow(V, 2)));
            b = (c * O - 2 * V - W) / (4 * Math.Pow(c, 2));
            a = (c * O - 2 * V + W) / (4 * Math.Pow(c, 2));
            k = 4 * (a + b + c);
            d = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) + Math.Pow(c, 2));
            M = 2 * (b * c) + 2 * (c * a);

            Fehlerausgabe("");
        }

        public void btn3_5_6()
        {
            // Edge c with both areas only sets the message.
            GlobalAnKlasse();
            Fehlerausgabe("Leider Nicht Möglich");
        }

        public void btn4_5_6()
        {
            // All three given values are derived quantities, so no edge is available to start from
            // and only the message is set.
            GlobalAnKlasse();
            Fehlerausgabe("Leider Nicht Möglich");
        }

        /// <summary>
        /// Receives the text the caller wants shown. It checks the six working fields after the
        /// calculation and replaces that text with the negative-value warning when any edge, V, O
        /// or M is zero or negative. A not-possible text is therefore also replaced when any loaded
        /// value is not positive. k and d are not checked.
        /// </summary>
        void Fehlerausgabe(string message)
        {
            if (a <= 0 || b <= 0 || c <= 0 || V <= 0 || O <= 0 || M <= 0)
            {
                message = "Da kommen Werte kleiner wie 0 raus und das kann nicht sein...\n Überdenk deine Berechnung!";
            }
            Message = message;
        }
    }
}
