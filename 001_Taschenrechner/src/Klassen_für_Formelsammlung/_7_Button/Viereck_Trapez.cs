using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._7_Button
{
    /// <summary>
    /// Isosceles trapezoid with the parallel sides a and c, height h, the two equal legs s, middle
    /// line m, area A and perimeter U. a, c and h give the rest; any other three inputs only get
    /// the message.
    /// </summary>
    class Viereck_Trapez
    {
        double a;
        double c;
        double h;
        double s;
        double m;
        double A;
        double U;

        public string Message { get; set; }

        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Seite (a)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Seite (c)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.Btn4_Name = "Schenkel (s)";
            Geometrieform.Maßeinheit_4 = "m";
            Geometrieform.Btn5_Name = "Mittellinie (m)";
            Geometrieform.Maßeinheit_5 = "m";
            Geometrieform.Btn6_Name = "Fläche";
            Geometrieform.Maßeinheit_6 = "m²";
            Geometrieform.Btn7_Name = "Umfang";
            Geometrieform.Maßeinheit_7 = "m";
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Trapez.png";
            Geometrieform.Title = "Trapez";
            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 7;

            a = c = h = s = m = A = U = 0.0;
            Message = string.Empty;
        }

        /// <summary>
        /// The three buttons may come in any order.
        /// </summary>
        public void Berechnung(string btn1, string btn2, string btn3)
        {
            GlobalAnKlasse();
            string[] Auswahl = { btn1, btn2, btn3 };
            Array.Sort(Auswahl);
            if (string.Join(",", Auswahl) == "btn1,btn2,btn3") btn1_2_3();
            else Message = "Da kann ich auch nicht mehr berechnen...";
            ÜbergabeAnGlobal();
        }

        private void GlobalAnKlasse()
        {
            a = Geometrieform.Btn1_number;
            c = Geometrieform.Btn2_number;
            h = Geometrieform.Btn3_number;
            s = Geometrieform.Btn4_number;
            m = Geometrieform.Btn5_number;
            A = Geometrieform.Btn6_number;
            U = Geometrieform.Btn7_number;
        }

        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = a;
            Geometrieform.Btn2_number = c;
            Geometrieform.Btn3_number = h;
            Geometrieform.Btn4_number = s;
            Geometrieform.Btn5_number = m;
            Geometrieform.Btn6_number = A;
            Geometrieform.Btn7_number = U;
            Geometrieform.Message = Message;
        }

        /// <summary>
        /// Example a = 10, c = 4, h = 4: s = 5, m = 7, A = 28, U = 24.
        /// </summary>
        public void btn1_2_3()
        {
            s = Math.Sqrt(h * h + Math.Pow((a - c) / 2, 2));
            m = (a + c) / 2;
            A = m * h;
            U = a + c + 2 * s;
            Message = "";
        }
    }
}
