/*
 * Solves a rhombus from any two of side length, height, area and perimeter, using area = l·h and
 * perimeter = 4·l. Initialize labels four fields in Geometrieform and zeroes the values.
 * Berechnung maps the unordered pair of entered field identifiers to one of six solvers, each of
 * which reads its two inputs from Geometrieform and derives the rest. ÜbergabeAnGlobal then
 * publishes all four values and the message. Five solvers set a warning when the height exceeds
 * the side, because a rhombus's height cannot be longer than its side.
 */
namespace Taschenrechner.Klassen_für_Formelsammlung._4_seitig
{
    class Viereck_Raute
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        public double Länge { get; set; }
        public double Höhe { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }

        public string Message { get; set; }

        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Fläche";
            Geometrieform.Maßeinheit_3 = "m²";
            Geometrieform.Btn4_Name = "Umfang";
            Geometrieform.Maßeinheit_4 = "m";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Raute.png";
            Geometrieform.Title = "Raute";
            Geometrieform.ZuNutzendeButtons = 4;
            // Two inputs define the rhombus, while four fields are shown.
            Geometrieform.AnzahlButtons = 2;

            Länge = 0.0;
            Höhe = 0.0;
            Fläche = 0.0;
            Umfang = 0.0;
            Message = string.Empty;
        }

        public void Berechnung(string first, string second)
        {
            // && binds tighter than ||, so each test reads as the pair in one order or the pair in
            // the other order. Identifiers outside these six pairs run no solver, and the previous
            // values are republished.
            if ((first == "btn1" && second == "btn2") || first == "btn2" && second == "btn1") 
            {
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
            Geometrieform.Btn2_number = Höhe;
            Geometrieform.Btn3_number = Fläche;
            Geometrieform.Btn4_number = Umfang;
            Geometrieform.Message = Message;
        }

        public void btn1_btn2()
        {
            // btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn2 = Höhe
            Höhe = Geometrieform.Btn2_number;

            // l = 5 and h = 4 give area 20 and perimeter 20.
            Fläche = Länge * Höhe;
            Umfang = 4 * Länge;
           
            // The height is the side times the sine of an interior angle, so it cannot exceed the
            // side. With l = 3 and h = 4 the warning is set, and the area and perimeter are still
            // published.
            if (Höhe > Länge) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"l\"- Seite sein.";
            else Message = "";
        }
        public void btn1_btn3()
        {
            //btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn3 = Fläche
            Fläche = Geometrieform.Btn3_number;

            // An area of 20 with l = 5 gives h = 4. l = 0 makes the division yield infinity or
            // NaN.
            Höhe = Fläche / Länge;
            Umfang = 4 * Länge;
            
            if (Höhe > Länge) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"l\"- Seite sein.";
            else Message = "";
        }

        public void btn1_btn4()
        {
            //btn1 = Seite a
            Länge = Geometrieform.Btn1_number;

            //btn4 = Umfang
            Umfang = Geometrieform.Btn4_number;

            // Side and perimeter alone do not fix the height, since the perimeter is just 4·l.
            // Both inputs are therefore cleared to zero and only a message is shown, while Höhe
            // and Fläche keep their previous values.
            Umfang = 0.0;
            Länge = 0.0;
            Message = "Sorry, da bekomm ich nur Müll raus...      :-( ";
        }

        public void btn2_btn3()
        {
            //btn3 = Fläche
            Fläche = Geometrieform.Btn3_number;

            //btn2 = Höhe
            Höhe = Geometrieform.Btn2_number;

            // An area of 20 with h = 4 gives l = 5 and perimeter 20.
            Länge = Fläche / Höhe;
            Umfang = 4 * Länge;

            if (Höhe > Länge) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"l\"- Seite sein.";
            else Message = "";
        }

        public void btn2_btn4()
        {
            //btn4 = Umfang
            Umfang = Geometrieform.Btn4_number;

            //btn2 = Höhe
            Höhe = Geometrieform.Btn2_number;

            // A perimeter of 20 gives l = 5; with h = 4 the area is 20.
            Länge = Umfang / 4;
            Fläche = Länge * Höhe;

            if (Höhe > Länge) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"l\"- Seite sein.";
            else Message = "";
        }

        public void btn3_btn4()
        {
            //btn3 = Fläche
            Fläche = Geometrieform.Btn3_number;

            //btn4 = Umfang
            Umfang = Geometrieform.Btn4_number;

            // A perimeter of 20 gives l = 5, and an area of 20 then gives h = 4 before the check
            // below compares them.
            Länge = Umfang / 4;
            Höhe = Fläche / Länge;
            if (Höhe > Länge) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"l\"- Seite sein.";
            else Message = "";
        }
    }
}
