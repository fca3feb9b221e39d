/*
 * Computes the missing measures of a triangle from any three of six values: sides a, b and c, the
 * height on c, the area and the perimeter. All of these are read from and written back to the
 * static members of Geometrieform. Berechnung takes the three chosen button names, matches them in
 * any order to one method, and that method runs in a fixed order. It first loads all six form
 * values into private fields through GlobalAnKlasse, then derives the rest with the law of
 * cosines, Heron's formula or by splitting c at the foot of the height, then sets Message and
 * publishes the results through ÜbergabeAnGlobal. Seven of the combinations only report that there
 * are too many ways to solve them.
 */
using System;
using System.Globalization;


namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    /// <summary>
    /// Every calculation reads its inputs from Geometrieform, so the form values must be set before
    /// Berechnung or any btn method is called.
    /// </summary>
    class Dreieck_Spitzwinklig
    {
        /// <summary>
        /// Angles are kept in whatever unit the last method stored: some methods keep the radians
        /// from Math.Asin, others pass the value through Winkelfunktion first.
        /// </summary>
        private double alpha;
        private double beta;
        private double gamma;
        private double ha;
        private double hb;
        private double hc;
        private double a;
        private double b;
        private double c;
        private double A;
        /// <summary>
        /// s and calc are the semi-perimeter used in Heron's formula; calc is also reused as a
        /// scratch length in btn1_4_6.
        /// </summary>
        private double s;
        private double U;
        private double calc;

        public double Seite_a { get; set; }
        public double Seite_b { get; set; }
        public double Seite_c { get; set; }
        public double Höhe_hc { get; set; }
        public double Umfang { get; set; }
        public double Fläche { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Every angle conversion in this class goes through this one instance.
        /// </summary>
        private Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß Winkelfunktion = new Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß();

        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Labels the six form fields, sets their units, image and title, and zeroes the public
        /// properties. The private working fields are not reset here; they are only refreshed when
        /// GlobalAnKlasse loads the form values.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Seite (a)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Seite (b)";
            Geometrieform.Maßeinheit_2 = "m";

            Geometrieform.Btn3_Name = "Seite (c)";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_4 = "m";

            Geometrieform.Btn5_Name = "Fläche";
            Geometrieform.Maßeinheit_5 = "m²";

            Geometrieform.Btn6_Name = "Umfang";
            Geometrieform.Maßeinheit_6 = "m";

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Dreieck_Spitzwinklig.png";
            Geometrieform.Title = "Dreieck Spitzwinklig";

            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 6;

            // Zeroing these properties does not touch Geometrieform's numbers; those change only
            // when ÜbergabeAnGlobal runs.
            Seite_a = 0;
            Seite_b = 0;
            Seite_c = 0;
            Höhe_hc = 0;
            Umfang = 0;
            Fläche = 0;
            Message = String.Empty;

        }

        /// <summary>
        /// Tests an unordered pair: with erster "btn2" and zweiter "btn3", both ("btn2","btn3") and
        /// ("btn3","btn2") return true.
        /// </summary>
        private static bool Kombination(string x, string y, string erster, string zweiter)
        {
            return (x == erster && y == zweiter) || (x == zweiter && y == erster);
        }

        /// <summary>
        /// btn1 picks the case, and btn2 and btn3 are matched in either order, so every ordering of
        /// the same three buttons reaches the same method. For example ("btn5","btn1","btn3") runs
        /// btn1_3_5.
        /// </summary>
        public void Berechnung(string btn1, string btn2, string btn3)
        {
            switch (btn1)
            {
                case "btn1":
                    if (Kombination(btn2, btn3, "btn2", "btn3")) btn1_2_3();
                    else if (Kombination(btn2, btn3, "btn2", "btn4")) btn1_2_4();
                    else if (Kombination(btn2, btn3, "btn2", "btn5")) btn1_2_5();
                    else if (Kombination(btn2, btn3, "btn2", "btn6")) btn1_2_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn4")) btn1_3_4();
                    else if (Kombination(btn2, btn3, "btn3", "btn5")) btn1_3_5();
                    else if (Kombination(btn2, btn3, "btn3", "btn6")) btn1_3_6();
                    else if (Kombination(btn2, btn3, "btn4", "btn5")) btn1_4_5();
                    else if (Kombination(btn2, btn3, "btn4", "btn6")) btn1_4_6();
                    else if (Kombination(btn2, btn3, "btn5", "btn6")) btn1_5_6();
                    // If a name is unknown or repeated, no branch matches and no method runs. The
                    // values already in the fields are then written back to the form unchanged.
                    break;
                case "btn2":
                    if (Kombination(btn2, btn3, "btn1", "btn3")) btn1_2_3();
                    else if (Kombination(btn2, btn3, "btn1", "btn4")) btn1_2_4();
                    else if (Kombination(btn2, btn3, "btn1", "btn5")) btn1_2_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn6")) btn1_2_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn4")) btn2_3_4();
                    else if (Kombination(btn2, btn3, "btn3", "btn5")) btn2_3_5();
                    else if (Kombination(btn2, btn3, "btn3", "btn6")) btn2_3_6();
                    else if (Kombination(btn2, btn3, "btn4", "btn5")) btn2_4_5();
                    else if (Kombination(btn2, btn3, "btn4", "btn6")) btn2_4_6();
                    else if (Kombination(btn2, btn3, "btn5", "btn6")) btn2_5_6();
                    break;
                case "btn3":
                    if (Kombination(btn2, btn3, "btn1", "btn2")) btn1_2_3();
                    else if (Kombination(btn2, btn3, "btn1", "btn4")) btn1_3_4();
                    else if (Kombination(btn2, btn3, "btn1", "btn5")) btn1_3_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn6")) btn1_3_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn4")) btn2_3_4();
                    else if (Kombination(btn2, btn3, "btn2", "btn5")) btn2_3_5();
                    else if (Kombination(btn2, btn3, "btn2", "btn6")) btn2_3_6();
                    else if (Kombination(btn2, btn3, "btn4", "btn5")) btn3_4_5();
                    else if (Kombination(btn2, btn3, "btn4", "btn6")) btn3_4_6();
                    else if (Kombination(btn2, btn3, "btn5", "btn6")) btn3_5_6();
                    break;
                case "btn4":
                    if (Kombination(btn2, btn3, "btn1", "btn2")) btn1_2_4();
                    else if (Kombination(btn2, btn3, "btn1", "btn3")) btn1_3_4();
                    else if (Kombination(btn2, btn3, "btn1", "btn5")) btn1_4_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn6")) btn1_4_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn3")) btn2_3_4();
                    else if (Kombination(btn2, btn3, "btn2", "btn5")) btn2_4_5();
                    else if (Kombination(btn2, btn3, "btn2", "btn6")) btn2_4_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn5")) btn3_4_5();
                    else if (Kombination(btn2, btn3, "btn3", "btn6")) btn3_4_6();
                    else if (Kombination(btn2, btn3, "btn5", "btn6")) btn4_5_6();
                    break;
                case "btn5":
                    if (Kombination(btn2, btn3, "btn1", "btn2")) btn1_2_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn3")) btn1_3_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn4")) btn1_4_5();
                    else if (Kombination(btn2, btn3, "btn1", "btn6")) btn1_5_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn3")) btn2_3_5();
                    else if (Kombination(btn2, btn3, "btn2", "btn4")) btn2_4_5();
                    else if (Kombination(btn2, btn3, "btn2", "btn6")) btn2_5_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn4")) btn3_4_5();
                    else if (Kombination(btn2, btn3, "btn3", "btn6")) btn3_5_6();
                    else if (Kombination(btn2, btn3, "btn4", "btn6")) btn4_5_6();
                    break;
                case "btn6":
                    if (Kombination(btn2, btn3, "btn1", "btn2")) btn1_2_6();
                    else if (Kombination(btn2, btn3, "btn1", "btn3")) btn1_3_6();
                    else if (Kombination(btn2, btn3, "btn1", "btn4")) btn1_4_6();
                    else if (Kombination(btn2, btn3, "btn1", "btn5")) btn1_5_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn3")) btn2_3_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn4")) btn2_4_6();
                    else if (Kombination(btn2, btn3, "btn2", "btn5")) btn2_5_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn4")) btn3_4_6();
                    else if (Kombination(btn2, btn3, "btn3", "btn5")) btn3_5_6();
                    else if (Kombination(btn2, btn3, "btn4", "btn5")) btn4_5_6();
                    break;
            }
            // Runs after every case, including one that matched nothing. When a method did run, it
            // has already published its results, so this call writes the same values again.
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Copies the private working fields into the public properties and then into
        /// Geometrieform. This is the only path by which computed results reach the form.
        /// </summary>
        public void ÜbergabeAnGlobal()
        {
            Seite_a = a;
            Seite_b = b;
            Seite_c = c;
            Höhe_hc = hc;
            Fläche = A;
            Umfang = U;

            Geometrieform.Btn1_number = Seite_a;
            Geometrieform.Btn2_number = Seite_b;
            Geometrieform.Btn3_number = Seite_c;
            Geometrieform.Btn4_number = Höhe_hc;
            Geometrieform.Btn5_number = Fläche;
            Geometrieform.Btn6_number = Umfang;
            Geometrieform.Message = Message;
        }

        /// <summary>
        /// Loads the form's six numbers into the properties and the working fields. Each btn method
        /// calls this first, so a calculation always starts from the current form values and never
        /// from leftovers of an earlier run.
        /// </summary>
        private void GlobalAnKlasse()
        {
            Seite_a = Geometrieform.Btn1_number;
            Seite_b = Geometrieform.Btn2_number;
            Seite_c = Geometrieform.Btn3_number;
            Höhe_hc = Geometrieform.Btn4_number;
            Fläche = Geometrieform.Btn5_number;
            Umfang = Geometrieform.Btn6_number;

            a = Seite_a;
            b = Seite_b;
            c = Seite_c;
            hc = Höhe_hc;
            A = Fläche;
            U = Umfang;
        }

        /// <summary>
        /// Writes the same single value into all six properties and form numbers, together with the
        /// current Message.
        /// </summary>
        private void ÜbergabeAnGlobal(double input)
        {
            Seite_a = input;
            Seite_b = input;
            Seite_c = input;
            Höhe_hc = input;
            Fläche = input;
            Umfang = input;

            Geometrieform.Btn1_number = Seite_a;
            Geometrieform.Btn2_number = Seite_b;
            Geometrieform.Btn3_number = Seite_c;
            Geometrieform.Btn4_number = Höhe_hc;
            Geometrieform.Btn5_number = Fläche;
            Geometrieform.Btn6_number = Umfang;
            Geometrieform.Message = Message;
        }

        public void btn1_2_3()
        {
            GlobalAnKlasse();
            // Law of cosines with both sides halved: cos β = (a² + c² − b²)/(2ac). For a=3, b=4,
            // c=5 this gives (4.5 − 8 + 12.5)/15 = 0.6.
            beta = Winkelfunktion.vonDEGzuRAD(Math.Acos((0.5 * Math.Pow(a, 2) - 0.5 * Math.Pow(b, 2) + 0.5 * Math.Pow(c, 2)) / (a * c)));
            alpha = Winkelfunktion.vonDEGzuRAD(Math.Acos((-0.5 * Math.Pow(a, 2) + 0.5 * Math.Pow(b, 2) + 0.5 * Math.Pow(c, 2)) / (b * c)));
            // The third angle comes from the angle sum of 180.
            gamma = 180 - alpha - beta;
            // The height on c is the leg opposite α in the right triangle formed by side b and the
            // foot of the height, so hc = b·sin α.
            hc = b * Math.Sin(Winkelfunktion.vonRADzuDEG(alpha));
            U = a + b + c;
            A = hc * c / 2;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_2_4()
        {
            GlobalAnKlasse();
            // sin α = hc/b and sin β = hc/a, because hc is opposite both angles in the two right
            // triangles on either side of the foot. Math.Asin only returns acute angles.
            alpha = Winkelfunktion.vonRADzuDEG(Math.Asin(hc / b));
            beta = Winkelfunktion.vonRADzuDEG(Math.Asin(hc / a));
            gamma = 180 - alpha - beta;
            // With γ known, c follows from the law of cosines on sides a and b.
            c = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) - 2 * a * b * Math.Cos(Winkelfunktion.vonDEGzuRAD(gamma)));
            A = hc * c / 2;
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_2_5()
        {
            GlobalAnKlasse();
            // The height on a comes from the area, ha = 2A/a. Since ha = b·sin γ, the angle γ
            // follows from it.
            ha = 2 * A / a;
            gamma = Winkelfunktion.vonRADzuDEG(Math.Asin(ha / b));
            c = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2) - 2 * a * b * Math.Cos(Winkelfunktion.vonDEGzuRAD(gamma)));
            hc = 2 * A / c;
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_2_6()
        {
            GlobalAnKlasse();
            // The perimeter leaves exactly one unknown side, c = U − a − b. For U=12, a=3, b=4
            // this gives c=5.
            c = U - a - b;
            alpha = Winkelfunktion.vonRADzuDEG(Math.Acos((Math.Pow(b, 2) + Math.Pow(c, 2) - Math.Pow(a, 2)) / (2 * b * c)));
            hc = b * Math.Sin(Winkelfunktion.vonDEGzuRAD(alpha));
            A = hc * c / 2;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// The foot of hc splits c into d next to B and e next to A. Then b is the hypotenuse over
        /// hc and e. For a=5, hc=4, c=6: d=3, e=3, b=5, A=12, U=16.
        /// </summary>
        public void btn1_3_4()
        {
            GlobalAnKlasse();
            A = hc * c / 2;
            // If hc > a, the square root gets a negative value and returns NaN, which
            // Messageangabe then flags.
            double d = Math.Sqrt(Math.Pow(a, 2) - Math.Pow(hc, 2));
            double e = c - d;
            b = Math.Sqrt(Math.Pow(hc, 2) + Math.Pow(e, 2));
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_3_5()
        {
            GlobalAnKlasse();
            // The area gives the height on c, after which the method uses the same split of c as
            // btn1_3_4.
            ha = 2 * A / a;
            hc = 2 * A / c;
            double d = Math.Sqrt(Math.Pow(a, 2) - Math.Pow(hc, 2));
            double e = c - d;
            b = Math.Sqrt(Math.Pow(hc, 2) + Math.Pow(e, 2));
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_3_6()
        {
            GlobalAnKlasse();
            // For a=3, c=5, U=12: b=4 and calc=6, so A = √(6·3·2·1) = 6 and hc = 12/5 = 2.4.
            b = U - a - c;
            calc = U / 2;
            A = Math.Sqrt(calc * (calc - a) * (calc - b) * (calc - c));
            hc = 2 * A / c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_4_5()
        {
            GlobalAnKlasse();
            // The area and the height give c = 2A/hc, after which the method uses the same split
            // of c as btn1_3_4.
            c = 2 * A / hc;
            double d = Math.Sqrt(Math.Pow(a, 2) - Math.Pow(hc, 2));
            double e = c - d;
            b = Math.Sqrt(Math.Pow(hc, 2) + Math.Pow(e, 2));
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn1_4_6()
        {
            GlobalAnKlasse();
            // Math.Asin returns radians, which Math.Cos takes directly. c splits at the foot of hc
            // into p = a·cos β and q with b² = hc² + q²; with b + c = U − a (calc = U − a − p) this
            // gives q = (calc² − hc²) / (2·calc).
            beta = Math.Asin(hc / a);
            calc = U - a - a * Math.Cos(beta);
            c = a * Math.Cos(beta) + (calc * calc - hc * hc) / (2 * calc);
            A = hc * c / 2;
            // Once c is known, the perimeter gives the last side.
            b = U - a - c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Each combination that ends in Messageangabe with text computes nothing. The loaded
        /// values are written back unchanged together with the message.
        /// </summary>
        public void btn1_5_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn2_3_4()
        {
            GlobalAnKlasse();
            // sin α = hc/b. The radians from Math.Asin go straight into Math.Cos for the law of
            // cosines on sides b and c.
            alpha = Math.Asin(hc / b);
            a = Math.Sqrt(Math.Pow(b, 2) + Math.Pow(c, 2) - 2 * b * c * Math.Cos(alpha));
            U = a + b + c;
            A = hc * c / 2;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn2_3_5()
        {
            GlobalAnKlasse();
            // The area first gives hc = 2A/c, and then the method follows the same route as
            // btn2_3_4.
            hc = A * 2 / c;
            alpha = Math.Asin(hc / b);
            a = Math.Sqrt(Math.Pow(b, 2) + Math.Pow(c, 2) - 2 * b * c * Math.Cos(alpha));
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn2_3_6()
        {
            GlobalAnKlasse();
            // The perimeter gives the missing side, and Heron's formula gives the area. For b=4,
            // c=5, U=12: a=3, s=6, A=6, hc=2.4.
            a = U - b - c;
            s = U / 2;
            A = Math.Sqrt(s * (s - a) * (s - b) * (s - c));
            hc = 2 * A / c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn2_4_5()
        {
            GlobalAnKlasse();
            c = 2 * A / hc;
            // The height on b is c·sin α, so sin α = hb/c once hb = 2A/b is known.
            hb = 2 * A / b;
            alpha = Math.Asin(hb / c);
            a = Math.Sqrt(Math.Pow(b, 2) + Math.Pow(c, 2) - 2 * b * c * Math.Cos(alpha));
            U = a + b + c;
            Messageangabe();
            ÜbergabeAnGlobal();
        }

        public void btn2_4_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn2_5_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn3_4_5()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn3_4_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn3_5_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        public void btn4_5_6()
        {
            GlobalAnKlasse();
            Messageangabe("Mit dem Ansatz gibt es zu viele Berechnungsmöglichkeiten!");
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Flags a result when the height on c exceeds side a or b, which no triangle allows
        /// because hc = b·sin α ≤ b. It also flags any NaN from an out-of-range Asin, Acos or
        /// square root. Otherwise it clears the message.
        /// </summary>
        private void Messageangabe()
        {
            if (hc > a || hc > b
                || double.IsNaN(a) || double.IsNaN(b) || double.IsNaN(c)
                || double.IsNaN(hc) || double.IsNaN(A) || double.IsNaN(U))
                Message = "Uuups, da ist wohl ein Fehler entstanden!!";
            else
                Message = "";
        }

        /// <summary>
        /// Sets a fixed message without checking any values.
        /// </summary>
        private void Messageangabe(string Ausgabe)
        {
            Message = Ausgabe;
        }
    }
}
