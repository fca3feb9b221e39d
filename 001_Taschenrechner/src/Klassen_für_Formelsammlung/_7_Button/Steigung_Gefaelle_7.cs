using System;
using Taschenrechner.TrigonoFunkt;


namespace Taschenrechner.Klassen_für_Formelsammlung._7_Button
{
    /// <summary>
    /// Solves a slope triangle from two of seven values. V is run per unit rise (1:n), so percent
    /// is 100/V and per mille is 1000/V.
    /// </summary>
    class Steigung_Gefaelle_7
    {
        #region Variablen allgemein

        /// <summary>
        /// InvariantCulture always uses '.' as decimal separator.
        /// </summary>
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;


        Double h; // Höhe
        Double l; // Länge
        Double d; // Diagonale
        Double V; // Verhältniszahl
        Double pro; // Neigung in Prozent
        Double grad; // Neigung in Grad
        Double mille; // Neigung in Promille

        #endregion

        #region Eigenschaften allgemein

        public double Höhe { get; set; } // in m

        public double Länge { get; set; } // in m

        public double Diagonale { get; set; } // in m

        public double Verhältniszahl { get; set; } // in 1/n

        public double Neigung_Prozent { get; set; } // in %

        public double Neigung_Promille { get; set; } // in ‰

        public double Neigung_Grad { get; set; } // in °

        public string Message { get; set; }

        #endregion

        #region Mathematische Funktion Bogenmaß

        private UmrechnungVonBogenmaß Winkelfunktion = new UmrechnungVonBogenmaß();

        #endregion


        #region Methoden

        /// <summary>
        /// The button order must match the mapping in GlobalAnKlasse and ÜbergabeAnGlobal and the
        /// "btnN" keys in Berechnung. Only properties are reset; the fields keep the last results.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Länge (l)";
            Geometrieform.Maßeinheit_2 = "m";

            Geometrieform.Btn3_Name = "Diagonale";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Verhältniszahl";
            Geometrieform.Maßeinheit_4 = "1/n";

            Geometrieform.Btn5_Name = "Neigung in %"; // Steigung in Prozent (m/1)
            Geometrieform.Maßeinheit_5 = "%";

            Geometrieform.Btn6_Name = "Neigung in ‰"; // Steigung in Promille (m/1000)
            Geometrieform.Maßeinheit_6 = "‰";

            Geometrieform.Btn7_Name = "Neigung in °"; // Steigung in Grad
            Geometrieform.Maßeinheit_7 = "°";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Steigungsdreieck.png";

            Geometrieform.Title = "Gefälle und Steigung";

            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 7;

            Höhe = 0;
            Länge = 0;
            Diagonale = 0;
            Verhältniszahl = 0;
            Neigung_Prozent = 0;
            Neigung_Promille = 0;
            Neigung_Grad = 0;
            Message = string.Empty;
        }

        // Routine zur Berechnung
        public void Berechnung(string btn1, string btn2)
        {
            // Pairs are dispatched both ways round. The same button twice or an unknown name runs
            // no solver.
            switch (btn1)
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
                    else if (btn2 == "btn7") btn5_7();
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
            // Runs even when no solver matched. In that case the previous fields and Message are
            // published.
            ÜbergabeAnGlobal();
        }


        #region Rechenprozesse

        // überträgt die berechneten Werte an die Geometrieform
        public void ÜbergabeAnGlobal()
        {
            // For the message-only pairs the fields still hold what GlobalAnKlasse read, so the
            // inputs are shown unchanged.
            Höhe = h;
            Länge = l;
            Diagonale = d;
            Verhältniszahl = V;
            Neigung_Prozent = pro;
            Neigung_Promille = mille;
            Neigung_Grad = grad;

            Geometrieform.Btn1_number = Höhe;
            Geometrieform.Btn2_number = Länge;
            Geometrieform.Btn3_number = Diagonale;
            Geometrieform.Btn4_number = Verhältniszahl;
            Geometrieform.Btn5_number = Neigung_Prozent;
            Geometrieform.Btn6_number = Neigung_Promille;
            Geometrieform.Btn7_number = Neigung_Grad;
            Geometrieform.Message = Message;
        }

        // Datenübergabe zur Berechnung
        // überträgt die Variblen aus den Textboxen zur expliziten Berechnungsfunktion
        private void GlobalAnKlasse()
        {
            Höhe = Geometrieform.Btn1_number;
            Länge = Geometrieform.Btn2_number;
            Diagonale = Geometrieform.Btn3_number;
            Verhältniszahl = Geometrieform.Btn4_number;
            Neigung_Prozent = Geometrieform.Btn5_number;
            Neigung_Promille = Geometrieform.Btn6_number;
            Neigung_Grad = Geometrieform.Btn7_number;

            h = Höhe;
            l = Länge;
            d = Diagonale;
            V = Verhältniszahl;
            pro = Neigung_Prozent;
            mille = Neigung_Promille;
            grad = Neigung_Grad;
        }

        // setzt alle Werte auf den übergebenen Wert und überträgt sie an die Geometrieform
        private void ÜbergabeAnGlobal(Double input)
        {
            Höhe = input;
            Länge = input;
            Diagonale = input;
            Verhältniszahl = input;
            Neigung_Prozent = input;
            Neigung_Promille = input;
            Neigung_Grad = input;

            Geometrieform.Btn1_number = Höhe;
            Geometrieform.Btn2_number = Länge;
            Geometrieform.Btn3_number = Diagonale;
            Geometrieform.Btn4_number = Verhältniszahl;
            Geometrieform.Btn5_number = Neigung_Prozent;
            Geometrieform.Btn6_number = Neigung_Promille;
            Geometrieform.Btn7_number = Neigung_Grad;
            Geometrieform.Message = Message;
        }


        #endregion

        #region Berechnungsprozesse

        public void btn1_2() // h - l
        {
            GlobalAnKlasse();

            d = Math.Sqrt((Math.Pow(l, 2) + Math.Pow(h, 2)));
            // h = 1 m and l = 50 m give V = 50, 2 %, 20 ‰, about 1.146° and d ≈ 50.01 m. h = 0
            // makes V infinite, and pro and mille then come out as 0.
            V = (l / h);
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            // Math.Atan2 also copes with l = 0 and gives 90° instead of dividing by zero.
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn1_3() // h - d
        {
            GlobalAnKlasse();

            // Needs d ≥ h, otherwise the root is negative and NaN spreads to every value.
            l = Math.Sqrt(Math.Pow(d, 2) - Math.Pow(h, 2));
            V = (l/h);
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn1_4() // h - V
        {
            GlobalAnKlasse();

            // h = 1 m and V = 50 give l = 50 m.
            l = h * V;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn1_5() // h - %
        {
            GlobalAnKlasse();

            // pro = 2 gives V = 50. pro = 0 makes V infinite, and l follows as infinite.
            V = 100 / pro;
            mille = ((1 / V) * 1000);  // Steigung in Promille (m/1000)
            l = (V * h);
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn1_6() // h - ‰
        {
            GlobalAnKlasse();

            // mille = 20 gives V = 50; mille = 0 makes V infinite.
            V = 1000 / mille;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            l = V * h;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn1_7() // h - °
        {
            GlobalAnKlasse();

            // h = 1 and grad = 1.146° give l ≈ 50 m. grad = 0 makes tan 0 = 0 and l infinite.
            l = h / Math.Tan(Winkelfunktion.vonDEGzuRAD(grad));
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l/h;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }


        public void btn2_3() // l - d
        {
            GlobalAnKlasse();

            // Needs d ≥ l, otherwise the result is NaN.
            h = Math.Sqrt(Math.Pow(d, 2) - Math.Pow(l, 2));
            V = l / h;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn2_4() // l -V
        {
            GlobalAnKlasse();

            // l = 50 m and V = 50 give h = 1 m; V = 0 makes h infinite.
            h = l / V;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));

            Message = "";
        }

        public void btn2_5() // l - %
        {
            GlobalAnKlasse();

            // l = 50 m and pro = 2 give h = 1 m.
            h = pro * l / 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l/h;
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }

        public void btn2_6() // l - ‰
        {
            GlobalAnKlasse();

            // l = 50 m and mille = 20 give h = 1 m.
            h = mille * l / 1000;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l/h;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%

            Message = "";
        }

        public void btn2_7() // l - °
        {
            GlobalAnKlasse();

            // l = 50 m and grad = 1.146° give h ≈ 1 m.
            h = Math.Tan(Winkelfunktion.vonDEGzuRAD(grad)) * l;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l / h;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }



        // The incline gives the ratio, and with l = h * V the diagonal gives h = d / √(1 + V²).
        public void btn3_4() // Diagonale - V
        {
            GlobalAnKlasse();

            h = d / Math.Sqrt(1 + Math.Pow(V, 2));
            l = h * V;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn3_5() // Diagonale - %
        {
            GlobalAnKlasse();

            V = 100 / pro;
            h = d / Math.Sqrt(1 + Math.Pow(V, 2));
            l = h * V;
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn3_6() // Diagonale - ‰
        {
            GlobalAnKlasse();

            V = 1000 / mille;
            h = d / Math.Sqrt(1 + Math.Pow(V, 2));
            l = h * V;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l)); // Steigung in Grad (°)

            Message = "";
        }

        public void btn3_7() // Diagonale - °
        {
            GlobalAnKlasse();

            h = d * Math.Sin(Winkelfunktion.vonDEGzuRAD(grad));
            l = d * Math.Cos(Winkelfunktion.vonDEGzuRAD(grad));
            V = l / h;
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }


        public void btn4_5() // V - %
        {
            GlobalAnKlasse();

            // The inclines are derived from V; the lengths stay as GlobalAnKlasse read them. V =
            // 50 gives 1.146°.
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan(1 / V)); // Steigung in Grad (°)
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }


        public void btn4_6() // V - ‰
        {
            GlobalAnKlasse();

            grad = Winkelfunktion.vonRADzuDEG(Math.Atan(1 / V)); // Steigung in Grad (°)
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%

            Message = "";
        }

        public void btn4_7() // V - °
        {
            GlobalAnKlasse();

            // The entered degree value is replaced by the one derived from V.
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan(1 / V)); // Steigung in Grad (°)
            pro = (1 / V) * 100; // Steigung in Prozent (m/1), Kehrwert Verhältniszahl (1:n) * 100%
            mille = (1 / V) * 1000; // Steigung in Promille (m/1000)

            Message = "";
        }


        public void btn5_6() // % - ‰
        {
            GlobalAnKlasse();

            // Percent, per mille and degrees all express the same ratio, so two of them fix no
            // length.
            Message = "Mehr bekomm ich so nicht heraus!";
        }

        public void btn5_7() // % - °
        {
            GlobalAnKlasse();

            Message = "Mehr bekomm ich so nicht heraus!";
        }

        public void btn6_7() // ‰ - °
        {
            GlobalAnKlasse();

            Message = "Mehr bekomm ich so nicht heraus!";
        }

        private void Messageangabe()
        {
        }


        private void Messageangabe(String Ausgabe)
        {
        }

        #endregion


        #endregion
    }
}
