/*
 * Solves a rectangle from any two of length, width, area and perimeter. Initialize labels four
 * fields in Geometrieform and zeroes the values. Berechnung maps the unordered pair of entered
 * field identifiers to one of six solvers, which read their inputs from Geometrieform and derive
 * the remaining values. ÜbergabeAnGlobal then writes all four values plus the message back. After
 * each solve, Messageangabe sets a warning when any value is zero or negative, except for area
 * with perimeter, which gets a fixed message.
 */
namespace Taschenrechner.Klassen_für_Formelsammlung._4_seitig
{
    class Viereck_Rechteck
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        public double Länge { get; set; }
        public double Breite { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }

        public string Message { get; set; }

        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Breite (b)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Fläche";
            Geometrieform.Maßeinheit_3 = "m²";
            Geometrieform.Btn4_Name = "Umfang";
            Geometrieform.Maßeinheit_4 = "m";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Rechteck.png";
            Geometrieform.Title = "Rechteck";
            Geometrieform.AnzahlButtons = 2;
            // Two inputs define the rectangle, while four fields are shown.
            Geometrieform.ZuNutzendeButtons = 4;

            Länge = 0.0;
            Breite = 0.0;
            Fläche = 0.0;
            Umfang = 0.0;

            Message = string.Empty;
        }

        public void Berechnung(string first, string second)
        {
            // Either order of a pair selects the same solver, since && binds tighter than ||. Any
            // other pair runs no solver, and the last values are republished.
            if ((first == "btn1" && second == "btn2") || first == "btn2" && second == "btn1")
            {
                //für L & B gilt Messageangabe
                btn1_btn2();
            }
            else if ((first == "btn1" && second == "btn3") || first == "btn3" && second == "btn1")
            {
                btn1_btn3();
            }
            else if ((first == "btn1" && second == "btn4") || first == "btn4" && second == "btn1")
            {
                btn1_btn4();
            }
            else if ((first == "btn2" && second == "btn3") || first == "btn3" && second == "btn2")
            {
                btn2_btn3();
            }
            else if ((first == "btn2" && second == "btn4") || first == "btn4" && second == "btn2")
            {
                btn2_btn4();
            }
            else if ((first == "btn3" && second == "btn4") || first == "btn4" && second == "btn3")
            {
                btn3_btn4();
            }

            ÜbergabeAnGlobal();
        }

        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Fläche;
            Geometrieform.Btn4_number = Umfang;
            Geometrieform.Message = Message;
        }

        public void btn1_btn2()
        {
            // btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn2 = Seite b
            Breite = Geometrieform.Btn2_number;

            // l = 4 and b = 3 give area 12 and perimeter 2·4 + 2·3 = 14.
            Fläche = Länge * Breite;
            Umfang = 2 * Länge + 2 * Breite;
            Messageangabe();
        }
        public void btn1_btn3()
        {
            //btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn3 = Fläche
            Fläche = Geometrieform.Btn3_number;

            // An area of 12 with l = 4 gives b = 3 and perimeter 14.
            Breite = Fläche / Länge;
            Umfang = 2 * Länge + 2 * Breite;
            Messageangabe();
        }

        public void btn1_btn4()
        {
            //btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn4 = Umfang
            Umfang = Geometrieform.Btn4_number;

            // Solves the perimeter formula 2l + 2b for b: a perimeter of 14 with l = 4 gives b =
            // 3. A perimeter below 2l gives a negative width, which Messageangabe flags.
            Breite = (Umfang - 2 * Länge) / 2;
            Fläche = Länge * Breite;
            Messageangabe();
        }

        public void btn2_btn3()
        {
            //btn3 = Fläche
            Fläche = Geometrieform.Btn3_number;

            //btn2 = Seite b
            Breite = Geometrieform.Btn2_number;

            // An area of 12 with b = 3 gives l = 4 and perimeter 14.
            Länge = Fläche / Breite;
            Umfang = 2 * Länge + 2 * Breite;
            Messageangabe();
        }

        public void btn2_btn4()
        {
            //btn4 = Umfang
            Umfang = Geometrieform.Btn4_number;

            //btn2 = Seite b
            Breite = Geometrieform.Btn2_number;

            // A perimeter of 14 with b = 3 gives l = 4 and area 12.
            Länge = (Umfang - 2 * Breite) / 2;
            Fläche = Länge * Breite;
            Messageangabe();
        }

        public void btn3_btn4()
        {
            // No sides are derived from area and perimeter. Both are reset to zero, Länge and
            // Breite keep whatever they held, and the string overload replaces the sign check with
            // a fixed message.
            Fläche = 0.0;
            Umfang = 0.0;
            Messageangabe("Daraus kann ich nichts berechnen...");
        }

        private void Messageangabe()
        {
            // Any value of zero or below triggers the warning. For example, perimeter 6 with l = 4
            // gives b = (6 − 8) / 2 = −1 and area −4.
            if (Länge <= 0.0 || Breite <= 0.0 || Fläche <= 0.0 || Umfang <= 0.0)
                Message = "Da kommt ein negatives Ergebnis raus! Also nicht sinnvoll...";
            else
                Message = "";
        }

        /// <summary>
        /// This overload is used when a solver supplies its own message and the sign check does not
        /// apply.
        /// </summary>
        private void Messageangabe(string Ausgabe)
        {
            Message = Ausgabe;
        }
    }
}
