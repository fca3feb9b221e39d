/*
 * Solves a circular segment from two of seven quantities: radius, arc, centre angle, height,
 * chord, area and segment perimeter. Initialize labels the seven form fields and zeroes the
 * properties. Berechnung maps the two chosen button ids, in either order, to one btnX_Y method and
 * then calls ÜbergabeAnGlobal. Each btnX_Y first calls GlobalAnKlasse to copy all seven form
 * numbers into the properties and the short fields, computes the missing fields from the two given
 * ones, and sets Message. ÜbergabeAnGlobal copies the fields back into the properties and the
 * form, so pairs without a formula return their inputs unchanged with the message.
 */
using System;
using Taschenrechner.TrigonoFunkt;

namespace Taschenrechner.Klassen_für_Formelsammlung._7_Button
{
    /// <summary>
    /// The static Geometrieform members are the shared state: GlobalAnKlasse reads them and
    /// ÜbergabeAnGlobal writes them, while the short fields carry the values between those two
    /// steps.
    /// </summary>
    class Kreis_Kreisabschnitt
    {
        #region Variablen allgemein

        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        // Pi = 3,141592653589793
        Double pi = System.Math.PI;

        // Variablen für Formeln
        Double r; // Radius
        Double b; // Bogen
        /// <summary>
        /// Only btn3_4 sets d: the line from a chord end to the arc's midpoint.
        /// </summary>
        Double d;
        Double alpha; // Winkel am Mittelpunkt
        Double beta;
        /// <summary>
        /// h is the distance from the centre to the chord, r − a; it is computed but never sent to
        /// the form, whose height field carries a.
        /// </summary>
        Double h;
        Double a; // Abstand der Sehnenmitte zur Kreiseinfassung (Höhe des Kreisabschnitts)
        Double s; // Sehne
        Double B; // Kreisabschnitt
        Double A; // Fläche des kompletten Kreises
        /// <summary>
        /// C is r²(π − α/2 + sin α/2) with α in radians, so B = A − C reduces to r²(α − sin α)/2,
        /// the segment area.
        /// </summary>
        Double C; // Kreissektor
        Double U; // Umfang des Kreisabschnitts
        Double u; // Umfang des Kreises




        #endregion

        #region Eigenschaften allgemein

        public double Radius { get; set; } // in m

        public double Ausschnitt { get; set; } // in m

        public double Winkel { get; set; } // in °

        /// <summary>
        /// Höhe maps to field a, the segment height, not to field h.
        /// </summary>
        public double Höhe { get; set; } // in m

        public double Sehnenlänge { get; set; } // in m

        public double Fläche { get; set; } // in (m²)

        public double Umfang { get; set; } // in (m)

        public string Message { get; set; }

        #endregion

        #region Mathematische Funktion Trigonometrische Funktion

        // Berechnungsklasse für trigonometrische Funktionen
        private UmrechnungVonBogenmaß Winkelfunktion = new UmrechnungVonBogenmaß();

        #endregion

        #region Methoden

        /// <summary>
        /// Zeroes the properties but not the short fields; those are overwritten by GlobalAnKlasse
        /// on the next calculation.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Radius (r)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Ausschnitt (b)";
            Geometrieform.Maßeinheit_2 = "m";

            Geometrieform.Btn3_Name = "Winkel (α)";
            Geometrieform.Maßeinheit_3 = "°";

            Geometrieform.Btn4_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_4 = "m";

            Geometrieform.Btn5_Name = "Sehnenlänge (s)";
            Geometrieform.Maßeinheit_5 = "m";

            Geometrieform.Btn6_Name = "Fläche";
            Geometrieform.Maßeinheit_6 = "m²";

            Geometrieform.Btn7_Name = "Umfang";
            Geometrieform.Maßeinheit_7 = "m";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Kreisabschnitt.png";

            Geometrieform.Title = "Kreisabschnitt";

            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 7;

            Radius = 0;
            Ausschnitt = 0;
            Winkel = 0;
            Höhe = 0;
            Sehnenlänge = 0;
            Fläche = 0;
            Umfang = 0;
            Message = string.Empty;
        }

        // Routine zur Berechnung
        public void Berechnung(string btn1, string btn2)
        {
            // The dispatch is symmetric: btn2 with btn1 runs the same method as btn1 with btn2.
            // Equal or unknown ids match no branch, so GlobalAnKlasse is not called and
            // ÜbergabeAnGlobal then writes the fields and Message left from the previous
            // calculation, zeros on a fresh instance.
            switch(btn1)
            {
                case "btn1":
                    if (btn2 == "btn2") btn1_2();
                    else if (btn2 == "btn3") btn1_3();
                    else if (btn2 == "btn4") btn1_4();
                    else if (btn2 == "btn5") btn1_5();
                    else if (btn2 == "btn6") btn1_6();
                    else if (btn2 == "btn7") btn1_7();
                    else { }
                    break;
                case "btn2":
                    if (btn2 == "btn1") btn1_2();
                    else if (btn2 == "btn3") btn2_3();
                    else if (btn2 == "btn4") btn2_4();
                    else if (btn2 == "btn5") btn2_5();
                    else if (btn2 == "btn6") btn2_6();
                    else if (btn2 == "btn7") btn2_7();
                    else { }
                    break;
                case "btn3":
                    if (btn2 == "btn1") btn1_3();
                    else if (btn2 == "btn2") btn2_3();
                    else if (btn2 == "btn4") btn3_4();
                    else if (btn2 == "btn5") btn3_5();
                    else if (btn2 == "btn6") btn3_6();
                    else if (btn2 == "btn7") btn3_7();
                    else { }
                    break;
                case "btn4":
                    if (btn2 == "btn1") btn1_4();
                    else if (btn2 == "btn2") btn2_4();
                    else if (btn2 == "btn3") btn3_4();
                    else if (btn2 == "btn5") btn4_5();
                    else if (btn2 == "btn6") btn4_6();
                    else if (btn2 == "btn7") btn4_7();
                    else { }
                    break;
                case "btn5":
                    if (btn2 == "btn1") btn1_5();
                    else if (btn2 == "btn2") btn2_5();
                    else if (btn2 == "btn3") btn3_5();
                    else if (btn2 == "btn4") btn4_5();
                    else if (btn2 == "btn6") btn5_6();
                    else if (btn2 == "btn7") btn5_7();
                    else { }
                    break;
                case "btn6":
                    if (btn2 == "btn1") btn1_6();
                    else if (btn2 == "btn2") btn2_6();
                    else if (btn2 == "btn3") btn3_6();
                    else if (btn2 == "btn4") btn4_6();
                    else if (btn2 == "btn5") btn5_6();
                    else if (btn2 == "btn7") btn6_7();
                    else { }
                    break;
                case "btn7":
                    if (btn2 == "btn1") btn1_7();
                    else if (btn2 == "btn2") btn2_7();
                    else if (btn2 == "btn3") btn3_7();
                    else if (btn2 == "btn4") btn4_7();
                    else if (btn2 == "btn5") btn5_7();
                    else if (btn2 == "btn6") btn6_7();
                    else { }
                    break;
                default: break;
            }
            ÜbergabeAnGlobal();
        }


        #region Rechenprozesse

        // überträgt die berechneten Werte an die Geometrieform
        public void ÜbergabeAnGlobal()
        {
            // Fields win over properties here: any field a btnX_Y method did not compute still
            // holds the value GlobalAnKlasse read, so the user's entry goes back unchanged.
            Radius = r;
            Ausschnitt = b;
            Winkel = alpha;
            Höhe = a;
            Fläche = B;
            Sehnenlänge = s;
            Umfang = U;

            Geometrieform.Btn1_number = Radius;
            Geometrieform.Btn2_number = Ausschnitt;
            Geometrieform.Btn3_number = Winkel;
            Geometrieform.Btn4_number = Höhe;
            Geometrieform.Btn5_number = Sehnenlänge;
            Geometrieform.Btn6_number = Fläche;
            Geometrieform.Btn7_number = Umfang;
            Geometrieform.Message = Message;
        }


        // Datenübergabe zur Berechnung
        // überträgt die Variblen aus den Textboxen zur expliziten Berechnungsfunktion
        private void GlobalAnKlasse()
        {
            // All seven form values are read, not just the two inputs, so fields a method does not
            // recompute keep what the form held.
            Radius = Geometrieform.Btn1_number;
            Ausschnitt = Geometrieform.Btn2_number;
            Winkel = Geometrieform.Btn3_number;
            Höhe = Geometrieform.Btn4_number;
            Sehnenlänge = Geometrieform.Btn5_number;
            Fläche = Geometrieform.Btn6_number;
            Umfang = Geometrieform.Btn7_number;

            r = Radius;
            b = Ausschnitt;
            alpha = Winkel;
            a = Höhe;
            B = Fläche;
            s = Sehnenlänge;
            U = Umfang;
        }

        // setzt alle Werte auf den übergebenen Wert und überträgt sie an die Geometrieform
        private void ÜbergabeAnGlobal(Double input)
        {
            // Puts one number into all seven properties and form fields and leaves the short
            // fields untouched.
            Radius = input;
            Ausschnitt = input;
            Winkel = input;
            Höhe = input;
            Sehnenlänge = input;
            Fläche = input;
            Umfang = input;

            Geometrieform.Btn1_number = Radius;
            Geometrieform.Btn2_number = Ausschnitt;
            Geometrieform.Btn3_number = Winkel;
            Geometrieform.Btn4_number = Höhe;
            Geometrieform.Btn5_number = Sehnenlänge;
            Geometrieform.Btn6_number = Fläche;
            Geometrieform.Btn7_number = Umfang;
            Geometrieform.Message = Message;
        }


        #endregion

        #region Berechnungsprozesse

        public void btn1_2() // r - b
        {
            // Every btnX_Y starts with this call, so the formulas below always work on the current
            // form values.
            GlobalAnKlasse();

            // Example r = 5, b = 5: α = 1 rad ≈ 57.3°, s = 10·sin(0.5) ≈ 4.79, a ≈ 0.61.
            alpha = Winkelfunktion.vonRADzuDEG((b/r));

            s = (2*r*Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2));
            // This is r − √(r² − s²/4), the smaller of the two heights for a chord, so a never
            // exceeds r here; a chord longer than 2r makes the root NaN.
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            U = s + b;
            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn1_3() // r - alpha
        {
            GlobalAnKlasse();

            // b = r·α with α in radians; r = 5, α = 90° gives b ≈ 7.85 and s ≈ 7.07.
            b = r * Winkelfunktion.vonDEGzuRAD(alpha);

            s = (2 * r * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2));
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            U = s + b;
            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha)) / 2 + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn1_4() // r - h
        {
            GlobalAnKlasse();

            // Here a is the entered height. Example r = 5, a = 2: h = 3, s = 2·√(2·8) = 8, α =
            // 2·acos(0.6) ≈ 106.26°. A height above 2r makes the root NaN.
            h = r - a;
            s = 2 * Math.Sqrt(a * (2 * r - a));
            // Until the next line alpha holds radians. From cos(α/2) = h/r it runs over 0°..360°,
            // so a height above r gives the larger segment.
            alpha = 2 * Math.Acos(h / r);
            alpha = Winkelfunktion.vonRADzuDEG(alpha);

            b = r * Winkelfunktion.vonDEGzuRAD(alpha);
            U = s + b;
            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn1_5() // r - s
        {
            GlobalAnKlasse();

            // Example r = 5, s = 8: a = (10 − 6)/2 = 2, h = 3, α = 2·asin(0.8) ≈ 106.26°, b ≈
            // 9.27, U ≈ 17.27, B ≈ 11.18.
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            // Asin returns at most 90°, so α from a chord is at most 180° and this pair always
            // gives the smaller segment.
            alpha = Winkelfunktion.vonRADzuDEG(2 * Math.Asin(s / (2 * r)));
            b = r * Winkelfunktion.vonDEGzuRAD(alpha);
            U = s + b;
            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn1_6() // r - B
        {
            GlobalAnKlasse();
            // No formula for this pair: only the message changes, and Berechnung writes the read
            // values back unchanged.
            Message = "Leider nicht möglich.";
        }

        public void btn1_7() // r - U
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn2_3() // b - alpha
        {
            GlobalAnKlasse();

            // Inverts b = r·α. Example b ≈ 9.27, α ≈ 106.26° gives r ≈ 5; α = 0 divides by zero.
            r = b / Winkelfunktion.vonDEGzuRAD(alpha);
            s = 2 * r * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2);

            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            U = s + b;
            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn2_4() // b - h
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn2_5() // b - s
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn2_6() // b - B
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn2_7() // b - U
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn3_4() // alpha - h
        {
            GlobalAnKlasse();

            beta = pi - ((Winkelfunktion.vonDEGzuRAD(alpha)) / 2);
            // The line from a chord end to the arc midpoint meets the chord at α/4, so d = a /
            // sin(α/4) and the half chord is √(d² − a²). Example α ≈ 106.26°, a = 2: d ≈ 4.47, s =
            // 2·√(20 − 4) = 8.
            d = a / Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 4);
            s = 2 * Math.Sqrt((Math.Pow(d, 2) - (Math.Pow(a, 2))));

            // From (r − a)² + (s/2)² = r²: a = 2, s = 8 gives r = 80/16 = 5. A height of 0 divides
            // by zero.
            r = ((4 * Math.Pow(a, 2)) + (s * s)) / (8 * a);

            h = r  - a;
            b = r * Winkelfunktion.vonDEGzuRAD(alpha); // in m
            U = s + b; // in m
            u = 2 * pi * r;

            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn3_5() // alpha - s
        {
            GlobalAnKlasse();

            // From s = 2r·sin(α/2): s = 8, α ≈ 106.26° gives r = 8/1.6 = 5.
            r = s / (2 * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2));
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            b = r * Winkelfunktion.vonDEGzuRAD(alpha); // in m
            U = s + b; // in m
            u = 2 * pi * r;

            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn3_6() // alpha - B
        {
            GlobalAnKlasse();

            // Inverts B = r²(α − sin α)/2: B ≈ 11.18, α ≈ 106.26° gives r ≈ 5. α = 0 divides by
            // zero.
            r = Math.Sqrt(B / ((Winkelfunktion.vonDEGzuRAD(alpha) / 2) - (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2));
            b = r * Winkelfunktion.vonDEGzuRAD(alpha); // in m

            s = 2 * r * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2);
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;
            U = s + b; // in m
            // A and C are not recomputed in this method, and B stays the entered area.
            Message = "";
        }

        public void btn3_7() // alpha - U
        {
            GlobalAnKlasse();

            // Solves U = 2r·sin(α/2) + r·α for r: U ≈ 17.27, α ≈ 106.26° gives r ≈ 17.27/3.455 ≈
            // 5, and then s = U − b ≈ 8.
            r = (U) / (2 * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha) / 2) + Winkelfunktion.vonDEGzuRAD(alpha));
            b = r * Winkelfunktion.vonDEGzuRAD(alpha); // in m

            s = U - b;
            a = ((2 * r) - Math.Sqrt((4 * Math.Pow(r, 2)) - (Math.Pow(s, 2)))) / 2;
            h = r - a;

            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }

        public void btn4_5() // h - s
        {
            GlobalAnKlasse();

            // Same radius formula as in btn3_4, here taken from the entered height a and chord s.
            r = ((4 * Math.Pow(a, 2)) + (s * s)) / (8 * a);
            h = r - a;

            // As in btn1_4, so a height above r gives an angle above 180°.
            alpha = 2 * Math.Acos(h / r);
            alpha = Winkelfunktion.vonRADzuDEG(alpha);

            b = r * Winkelfunktion.vonDEGzuRAD(alpha); // in m
            U = s + b; // in m

            A = pi * Math.Pow(r, 2);
            C = Math.Pow(r, 2) * (pi - (Winkelfunktion.vonDEGzuRAD(alpha) / 2) + (Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha))) / 2);
            B = A - C;
            Message = "";
        }
        
        public void btn4_6() // h - B
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn4_7() // h - U
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn5_6() // s - B
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn5_7() // s - U
        {
            GlobalAnKlasse();
            Message = "Leider nicht möglich.";
        }

        public void btn6_7() // B - U
        {
            GlobalAnKlasse();
            // The last pair without a formula: the entered area and perimeter return unchanged
            // with the message.
            Message = "Leider nicht möglich.";
        }





        #endregion


        #endregion



    }
}
