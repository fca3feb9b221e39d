/*
 * Computes the missing measurements of a right circular cone from any two of five known ones:
 * diameter, height, volume, mantle and total surface. Initialize fills the shared static
 * Geometrieform with labels, units, picture and title, and zeros this class's properties.
 * Berechnung receives the identifiers of the two entered buttons and picks the matching pair
 * method in either order. ÜbergabeAnGlobal then publishes the results. Each pair method first
 * pulls the current values from Geometrieform into private fields via GlobalAnKlasse, derives the
 * rest with cone formulas and sets Message, so Geometrieform is both the source and the
 * destination of every calculation.
 */
using System;
using System.Windows;

namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    class Körper_Kegel
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        private double pi = Math.PI;
        /// <summary>
        /// Working copies: GlobalAnKlasse loads d, h, V, M and O from Geometrieform, the pair
        /// methods overwrite the unknown ones, and ÜbergabeAnGlobal copies them back. r and s hold
        /// the radius (d / 2) and the slant height as intermediates.
        /// </summary>
        private double s, u, d, r, h, V, O, M, B;

        public double Durchmesser { get; set; }
        public double Höhe { get; set; }
        public double Volumen { get; set; }
        public double Mantel { get; set; }
        public double Oberfläche { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Resets only the public properties; the private fields keep values from earlier
        /// calculations until the next GlobalAnKlasse call overwrites them.
        /// </summary>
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
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Kegel.png";
            Geometrieform.Title = "Kegel";
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 5;

            Durchmesser = 0;
            Höhe = 0;
            Volumen = 0;
            Mantel = 0;
            Oberfläche = 0;
            Message = string.Empty;
        }
        /// <summary>
        /// btn1 and btn2 name the two buttons holding known values, and each unordered pair maps to
        /// one method, so btn3 with btn1 runs btn1_3 just as btn1 with btn3 does. An unknown
        /// identifier, or the same one twice, runs nothing. The fields are still published,
        /// carrying the previous calculation's values, which are zero before the first one.
        /// </summary>
        public void Berechnung(String btn1, String btn2)
        {
            switch (btn1)
            {
                case ("btn1"):
                    if (btn2 == "btn2")
                    {
                        btn1_2();
                    }
                    else if (btn2 == "btn3")
                    {
                        btn1_3();
                    }
                    else if (btn2 == "btn4")
                    {
                        btn1_4();
                    }
                    else if (btn2 == "btn5")
                    {
                        btn1_5();
                    }
                    break;
                case ("btn2"):
                    if (btn2 == "btn1")
                    {
                        btn1_2();
                    }
                    else if (btn2 == "btn3")
                    {
                        btn2_3();
                    }
                    else if (btn2 == "btn4")
                    {
                        btn2_4();
                    }
                    else if (btn2 == "btn5")
                    {
                        btn2_5();
                    }
                    break;
                case ("btn3"):
                    if (btn2 == "btn1")
                    {
                        btn1_3();
                    }
                    else if (btn2 == "btn2")
                    {
                        btn2_3();
                    }
                    else if (btn2 == "btn4")
                    {
                        btn3_4();
                    }
                    else if (btn2 == "btn5")
                    {
                        btn3_5();
                    }

                    break;
                case ("btn4"):
                    if (btn2 == "btn1")
                    {
                        btn1_4();
                    }
                    else if (btn2 == "btn2")
                    {
                        btn2_4();
                    }
                    else if (btn2 == "btn3")
                    {
                        btn3_4();
                    }
                    else if (btn2 == "btn5")
                    {
                        btn4_5();
                    }

                    break;
                case ("btn5"):
                    if (btn2 == "btn1")
                    {
                        btn1_5();
                    }
                    else if (btn2 == "btn2")
                    {
                        btn2_5();
                    }
                    else if (btn2 == "btn3")
                    {
                        btn3_5();
                    }
                    else if (btn2 == "btn4")
                    {
                        btn4_5();
                    }
                    break;
                default:
                    break;
            }

            ÜbergabeAnGlobal();
        }
        /// <summary>
        /// Copies the private fields into the properties and then into Geometrieform's number slots
        /// in button order 1 to 5, together with Message.
        /// </summary>
        public void ÜbergabeAnGlobal()
        {
            Durchmesser = d;
            Höhe = h;
            Volumen = V;
            Oberfläche = O;
            Mantel = M;

            Geometrieform.Btn1_number = Durchmesser;
            Geometrieform.Btn2_number = Höhe;
            Geometrieform.Btn3_number = Volumen;
            Geometrieform.Btn4_number = Mantel;
            Geometrieform.Btn5_number = Oberfläche;
            Geometrieform.Message = Message;
        }
        /// <summary>
        /// Reads button slots 1 to 5 into the properties and then into the private fields, so every
        /// pair method starts from the values currently held in Geometrieform, including results of
        /// an earlier calculation.
        /// </summary>
        void GlobalAnKlasse()
        {
            Durchmesser = Geometrieform.Btn1_number;
            Höhe = Geometrieform.Btn2_number;
            Volumen = Geometrieform.Btn3_number;
            Mantel = Geometrieform.Btn4_number;
            Oberfläche = Geometrieform.Btn5_number;

            d = Durchmesser;
            h = Höhe;
            V = Volumen;
            O = Oberfläche;
            M = Mantel;
        }
        /// <summary>
        /// Writes one value into all five quantities and slots; for example, input 0 sets every
        /// displayed number to zero.
        /// </summary>
        void ÜbergabeAnGlobal(Double input)
        {
            Durchmesser = input;
            Höhe = input;
            Volumen = input;
            Oberfläche = input;
            Mantel = input;

            Geometrieform.Btn1_number = Durchmesser;
            Geometrieform.Btn2_number = Höhe;
            Geometrieform.Btn3_number = Volumen;
            Geometrieform.Btn4_number = Mantel;
            Geometrieform.Btn5_number = Oberfläche;
            Geometrieform.Message = Message;
        }
        public void btn1_2()
        {
            GlobalAnKlasse();
            //D & h

            r = d / 2;
            // Slant height by Pythagoras: with d = 6 and h = 4, r = 3 and s = 5, giving O = 24π ≈
            // 75.40, V = 12π ≈ 37.70 and M = 15π ≈ 47.12, while d and h stay as entered.
            s = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(h, 2));

            O = Math.PI * r * (r + s);
            V = pi * Math.Pow(r, 2) * h / 3;
            M = pi * s * r;
            Message = "";
        }
        public void btn1_3()
        {
            GlobalAnKlasse();
            //D & V

            r = d / 2;
            u = 2 * r * pi;
            // Solves V = πr²h/3 for h: d = 6 and V = 12π give h = 36π / 9π = 4, then s = 5, O =
            // 24π and M = 15π. With d = 0 the double division yields infinity or NaN rather than
            // an exception.
            h = (3 * V) / (pi * (Math.Pow(r, 2)));
            s = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(h, 2));

            O = pi * r * (r + s);
            B = pi * Math.Pow(r, 2);
            M = pi * s * r;
            Message = "";
        }
        public void btn1_4()
        {
            GlobalAnKlasse();
            //D & M

            r = d / 2;
            u = 2 * r * pi;
            B = pi * Math.Pow(r, 2);
            // Total surface is mantle plus base, and s then follows from M = πrs. With d = 6 and M
            // = 15π, B = 9π, O = 24π, s = 15π / 3π = 5, h = √(25 − 9) = 4 and V = 12π. If s is
            // smaller than r, Math.Sqrt returns NaN for h and V.
            O = M + B;
            s = (O - pi * Math.Pow(r, 2)) / (pi * r);
            h = Math.Sqrt(Math.Pow(s, 2) - Math.Pow(r, 2));
            V = pi * Math.Pow(r, 2) * h / 3;
            Message = "";
        }
        public void btn1_5()
        {
            GlobalAnKlasse();
            //D & O

            r = d / 2;
            u = 2 * r * pi;
            B = pi * Math.Pow(r, 2);
            // O − πr² is the mantle, and dividing by πr gives s: d = 6 and O = 24π give s = 5, h =
            // 4, V = 12π and M = 15π.
            s = (O - pi * Math.Pow(r, 2)) / (pi * r);
            h = Math.Sqrt(Math.Pow(s, 2) - Math.Pow(r, 2));
            V = pi * Math.Pow(r, 2) * h / 3;
            M = pi * s * r;
            Message = "";
        }
        public void btn2_3()
        {
            GlobalAnKlasse();
            //h & V

            r = Math.Sqrt(3 * V / (h * pi));
            // r above inverts V = πr²h/3: h = 4 and V = 12π give r = √(36π / 4π) = 3, so d = 6, s
            // = 5, O = 24π and M = 15π.
            d = 2 * r;
            u = 2 * r * pi;
            s = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(h, 2));
            O = pi * r * (r + s);
            B = pi * Math.Pow(r, 2);
            M = pi * s * r;

            Message = "";
        }
        /// <summary>
        /// Height with mantle is not computed; only the message is set, and Berechnung then writes
        /// the loaded values back unchanged.
        /// </summary>
        public void btn2_4()
        {
            GlobalAnKlasse();
            //h & M

            Message = "Leider kann ich da nichts berechnen!";
        }
        public void btn2_5()
        {
            GlobalAnKlasse();
            //h & O

            r = O / (Math.Sqrt(pi) * Math.Sqrt(Math.Pow(h, 2) * pi + 2 * O));
            // The radius above solves O = πr² + πr√(r² + h²) for r: h = 4 and O = 24π give 24π /
            // (√π · √(16π + 48π)) = 24π / 8π = 3, hence d = 6, V = 12π, s = 5 and M = 15π.
            d = 2 * r;

            V = pi * Math.Pow(r, 2) * h / 3;
            s = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(h, 2));
            M = pi * s * r;

            Message = "";
        }
        /// <summary>
        /// Volume with mantle, and in btn3_5 volume with total surface, only report that there is
        /// no unique solution and leave every value as loaded.
        /// </summary>
        public void btn3_4()
        {
            GlobalAnKlasse();
            //V & M

            Message = "Dafür gibt es keine eindeutige Lösung!";
        }
        public void btn3_5()
        {
            GlobalAnKlasse();
            //V & O

            Message = "Dafür gibt es keine eindeutige Lösung!";
        }
        public void btn4_5()
        {
            GlobalAnKlasse();
            //M & O

            B = O - M;
            // The base is total surface minus mantle, so r = √(B/π): M = 15π and O = 24π give B =
            // 9π and r = 3.
            r = Math.Sqrt(B / pi);
            d = 2 * r;
            // Height from O and r: √(24π) · √(24π − 18π) / 3π = √(144π²) / 3π = 4, then V = 12π.
            // If M exceeds O, B is negative and r, d, h and V become NaN.
            h = (Math.Sqrt(O) * Math.Sqrt(O - 2 * pi * Math.Pow(r, 2))) / (pi * r);

            V = pi * Math.Pow(r, 2) * h / 3;
            Message = "";
        }
    }
}
