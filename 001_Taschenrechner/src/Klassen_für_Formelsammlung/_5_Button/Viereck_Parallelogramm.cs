/*
 * Solves a parallelogram from three of five values held in Geometrieform's Btn1_number to
 * Btn5_number slots: Länge a, Breite b, Höhe ha, Fläche A and Umfang U. Initialize writes labels,
 * units, image, title and button counts into Geometrieform and zeroes the properties. Berechnung
 * maps the three chosen button ids, in any order, to the one handler for that set. Each handler
 * first pulls all five numbers into the private fields with GlobalAnKlasse, then derives what it
 * can and sets Message. Berechnung then calls ÜbergabeAnGlobal to copy the fields back through the
 * properties into Geometrieform. Six of the ten handlers derive nothing and only set a message, so
 * the entered numbers go back unchanged.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._5_Button
{
    class Viereck_Parallelogramm
    {
        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;


        double beta;
        /// <summary>
        /// a, b, ha, A and U are the working copies the formulas read and write. GlobalAnKlasse
        /// fills them from Geometrieform and ÜbergabeAnGlobal publishes them, so a handler's result
        /// reaches Geometrieform only through these fields.
        /// </summary>
        double a;
        double b;
        double ha;
        double A;
        double U;
        double hb;


        //------------------------------------------------------
        // Properties
        //------------------------------------------------------
        public double Länge { get; set; }
        public double Breite { get; set; }
        public double Höhe { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }
        public string Message { get; set; }





        //------------------------------------------------------
        // Methoden 
        //------------------------------------------------------

        public void Initialize()
        {
            // Slot order 1 to 5 is Länge, Breite, Höhe, Fläche, Umfang, and GlobalAnKlasse and
            // ÜbergabeAnGlobal use the same order.
            Geometrieform.Btn1_Name = "Länge (l)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Breite (b)";
            Geometrieform.Maßeinheit_2 = "m"; ;

            Geometrieform.Btn3_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Fläche ";
            Geometrieform.Maßeinheit_4 = "m²";

            Geometrieform.Btn5_Name = "Umfang";
            Geometrieform.Maßeinheit_5 = "m";

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Parallelogramm.png";

            Geometrieform.Title = "Paralellogramm";

            // AnzahlButtons is 3, the number of button ids Berechnung takes; ZuNutzendeButtons is
            // 5, the number of slots this class fills.
            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 5;


            // Only the properties are zeroed here. The private fields keep the values of an
            // earlier calculation until the next GlobalAnKlasse call overwrites them.
            Länge = 0.0;
            Breite = 0.0;
            Höhe = 0.0;
            Fläche = 0.0;
            Umfang = 0.0;

            Message = string.Empty;
        }

        //---------------------------------------
        // Berechnung
        //---------------------------------------
        public void Berechnung(string btn1, string btn2, string btn3)
        {

            // Button 1 mit BUTTON 2 und 3
            if (btn1 == "btn1" & btn2 == "btn2" & btn3 == "btn3")
            { btn1_2_3(); }
            else if (btn1 == "btn1" & btn2 == "btn3" & btn3 == "btn2")
            { btn1_2_3(); }
            //---
            else if (btn1 == "btn1" & btn2 == "btn2" & btn3 == "btn4")
            { btn1_2_4(); }
            else if (btn1 == "btn1" & btn2 == "btn4" & btn3 == "btn2")
            { btn1_2_4(); }
            //---
            else if (btn1 == "btn1" & btn2 == "btn2" & btn3 == "btn5")
            { btn1_2_5(); }
            else if (btn1 == "btn1" & btn2 == "btn5" & btn3 == "btn2")
            { btn1_2_5(); }
            //---
            else if (btn1 == "btn1" & btn2 == "btn3" & btn3 == "btn4")
            { btn1_3_4(); }
            else if (btn1 == "btn1" & btn2 == "btn4" & btn3 == "btn3")
            { btn1_3_4(); }
            //---
            else if (btn1 == "btn1" & btn2 == "btn3" & btn3 == "btn5")
            { btn1_3_5(); }
            else if (btn1 == "btn1" & btn2 == "btn5" & btn3 == "btn3")
            { btn1_3_5(); }
            //---
            else if (btn1 == "btn1" & btn2 == "btn4" & btn3 == "btn5")
            { btn1_4_5(); }
            else if (btn1 == "btn1" & btn2 == "btn5" & btn3 == "btn4")
            { btn1_4_5(); }
            //------------------------------
            // Button 2 als erster Button
            else if (btn1 == "btn2" & btn2 == "btn1" & btn3 == "btn3")
            { btn1_2_3(); }
            else if (btn1 == "btn2" & btn2 == "btn3" & btn3 == "btn1")
            { btn1_2_3(); }
            //---
            else if (btn1 == "btn2" & btn2 == "btn1" & btn3 == "btn4")
            { btn1_2_4(); }
            else if (btn1 == "btn2" & btn2 == "btn4" & btn3 == "btn1")
            { btn1_2_4(); }
            //---
            else if (btn1 == "btn2" & btn2 == "btn1" & btn3 == "btn5")
            { btn1_2_5(); }
            else if (btn1 == "btn2" & btn2 == "btn5" & btn3 == "btn1")
            { btn1_2_5(); }
            //---
            else if (btn1 == "btn2" & btn2 == "btn3" & btn3 == "btn4")
            { btn2_3_4(); }
            else if (btn1 == "btn2" & btn2 == "btn4" & btn3 == "btn3")
            { btn2_3_4(); }
            //---
            else if (btn1 == "btn2" & btn2 == "btn3" & btn3 == "btn5")
            { btn2_3_5(); }
            else if (btn1 == "btn2" & btn2 == "btn5" & btn3 == "btn3")
            { btn2_3_5(); }
            //---
            else if (btn1 == "btn2" & btn2 == "btn4" & btn3 == "btn5")
            { btn2_4_5(); }
            else if (btn1 == "btn2" & btn2 == "btn5" & btn3 == "btn4")
            { btn2_4_5(); }
            //------------------------------
            // Button 3 als erster Button
            else if (btn1 == "btn3" & btn2 == "btn2" & btn3 == "btn1")
            { btn1_2_3(); }
            else if (btn1 == "btn3" & btn2 == "btn1" & btn3 == "btn2")
            { btn1_2_3(); }
            //---
            else if (btn1 == "btn3" & btn2 == "btn1" & btn3 == "btn4")
            { btn1_3_4(); }
            else if (btn1 == "btn3" & btn2 == "btn4" & btn3 == "btn1")
            { btn1_3_4(); }
            //---
            else if (btn1 == "btn3" & btn2 == "btn1" & btn3 == "btn5")
            { btn1_3_5(); }
            else if (btn1 == "btn3" & btn2 == "btn5" & btn3 == "btn1")
            { btn1_3_5(); }
            //---
            else if (btn1 == "btn3" & btn2 == "btn2" & btn3 == "btn4")
            { btn2_3_4(); }
            else if (btn1 == "btn3" & btn2 == "btn4" & btn3 == "btn2")
            { btn2_3_4(); }
            //---
            else if (btn1 == "btn3" & btn2 == "btn2" & btn3 == "btn5")
            { btn2_3_5(); }
            else if (btn1 == "btn3" & btn2 == "btn5" & btn3 == "btn2")
            { btn2_3_5(); }
            //---
            else if (btn1 == "btn3" & btn2 == "btn4" & btn3 == "btn5")
            { btn3_4_5(); }
            else if (btn1 == "btn3" & btn2 == "btn5" & btn3 == "btn4")
            { btn3_4_5(); }
            //------------------------------
            // Button 4 als erster Button
            else if (btn1 == "btn4" & btn2 == "btn2" & btn3 == "btn1")
            { btn1_2_4(); }
            else if (btn1 == "btn4" & btn2 == "btn1" & btn3 == "btn2")
            { btn1_2_4(); }
            //---
            else if (btn1 == "btn4" & btn2 == "btn3" & btn3 == "btn1")
            { btn1_3_4(); }
            else if (btn1 == "btn4" & btn2 == "btn1" & btn3 == "btn3")
            { btn1_3_4(); }
            //---
            else if (btn1 == "btn4" & btn2 == "btn1" & btn3 == "btn5")
            { btn1_4_5(); }
            else if (btn1 == "btn4" & btn2 == "btn5" & btn3 == "btn1")
            { btn1_4_5(); }
            //---
            else if (btn1 == "btn4" & btn2 == "btn3" & btn3 == "btn2")
            { btn2_3_4(); }
            else if (btn1 == "btn4" & btn2 == "btn2" & btn3 == "btn3")
            { btn2_3_4(); }
            //---
            else if (btn1 == "btn4" & btn2 == "btn2" & btn3 == "btn5")
            { btn2_4_5(); }
            else if (btn1 == "btn4" & btn2 == "btn5" & btn3 == "btn2")
            { btn2_4_5(); }
            //---
            else if (btn1 == "btn4" & btn2 == "btn3" & btn3 == "btn5")
            { btn3_4_5(); }
            else if (btn1 == "btn4" & btn2 == "btn5" & btn3 == "btn3")
            { btn3_4_5(); }
            //------------------------------
            // Button 5 als erster Button
            else if (btn1 == "btn5" & btn2 == "btn2" & btn3 == "btn1")
            { btn1_2_5(); }
            else if (btn1 == "btn5" & btn2 == "btn1" & btn3 == "btn2")
            { btn1_2_5(); }
            //---
            else if (btn1 == "btn5" & btn2 == "btn3" & btn3 == "btn1")
            { btn1_3_5(); }
            else if (btn1 == "btn5" & btn2 == "btn1" & btn3 == "btn3")
            { btn1_3_5(); }
            //---
            else if (btn1 == "btn5" & btn2 == "btn4" & btn3 == "btn1")
            { btn1_4_5(); }
            else if (btn1 == "btn5" & btn2 == "btn1" & btn3 == "btn4")
            { btn1_4_5(); }
            //---
            else if (btn1 == "btn5" & btn2 == "btn3" & btn3 == "btn2")
            { btn2_3_5(); }
            else if (btn1 == "btn5" & btn2 == "btn2" & btn3 == "btn3")
            { btn2_3_5(); }
            //---
            else if (btn1 == "btn5" & btn2 == "btn4" & btn3 == "btn2")
            { btn2_4_5(); }
            else if (btn1 == "btn5" & btn2 == "btn2" & btn3 == "btn4")
            { btn2_4_5(); }
            //---
            else if (btn1 == "btn5" & btn2 == "btn4" & btn3 == "btn3")
            { btn3_4_5(); }
            else if (btn1 == "btn5" & btn2 == "btn3" & btn3 == "btn4")
            { btn3_4_5(); }

            // The branch chain above covers every ordering of three different ids from btn1 to
            // btn5 and sends it to the handler named for that set; for example btn4, btn1, btn3
            // runs btn1_3_4. Ids that repeat or fall outside btn1 to btn5 match no branch, so
            // nothing is computed and this call republishes whatever the fields already hold. The
            // call runs after every handler, including those that do not publish themselves, such
            // as btn1_2_3.
            ÜbergabeAnGlobal();
        }

        //-------------------------------------------------------------------
        // Übergabe von Klassen an Globale Werte
        //-------------------------------------------------------------------
        public void ÜbergabeAnGlobal()
        {
            // Fields go into the properties first and the properties into Geometrieform next, so
            // after this call all three agree.
            Länge = a;
            Breite = b;
            Höhe = ha;
            Fläche = A;
            Umfang = U;

            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Höhe;
            Geometrieform.Btn4_number = Fläche;
            Geometrieform.Btn5_number = Umfang;

            // Message travels with the numbers. A handler that found ha greater than b passes its
            // warning here while its values are still published.
            Geometrieform.Message = Message;
        }

        //-------------------------------------------------------------------            
        // Übertrage globale Werte in Klassen
        //-------------------------------------------------------------------
        private void GlobalAnKlasse()
        {
            // All five slots are read, not just the three entered, so any value a handler does not
            // compute is published back as Geometrieform held it.
            Länge = Geometrieform.Btn1_number;
            Breite = Geometrieform.Btn2_number;
            Höhe = Geometrieform.Btn3_number;
            Fläche = Geometrieform.Btn4_number;
            Umfang = Geometrieform.Btn5_number;

            // The formulas use these fields; the properties are only the step in between.
            a = Länge;
            b = Breite;
            ha = Höhe;
            A = Fläche;
            U = Umfang;
        }


        private void ÜbergabeAnGlobal(double input)
        {
            Länge = input;
            Breite = input;
            Höhe = input;
            Fläche = input;
            Umfang = input;

            Geometrieform.Btn1_number = Länge;
            Geometrieform.Btn2_number = Breite;
            Geometrieform.Btn3_number = Höhe;
            Geometrieform.Btn4_number = Fläche;
            Geometrieform.Btn5_number = Umfang;

            Geometrieform.Message = Message;
        }

        //-------------------------------------------------------------------
        // Berechnung entsprechend dem Eingang der Variablen
        //-------------------------------------------------------------------
        public void btn1_2_3()
        {
            // Area is base a times its height ha, and the perimeter is 2a + 2b: a = 5, b = 3, ha =
            // 2 give A = 10 and U = 16. ha > b only sets the warning, and the values are still
            // computed. Publishing is left to Berechnung's closing ÜbergabeAnGlobal.
            GlobalAnKlasse();
            // Buttons 1, 2 und 3.......a, b, ha

            if (ha > b) Message = "Unmöglich! Deine Höhe darf nicht größer deiner \"b\"- Seite sein.";
            else Message = "";

            // Fläche
            A = a * ha;

            // Umfang
            U = 2 * a + 2 * b;

        }

        /// <summary>
        /// Recovers the height from area and base (A = 10, a = 5 give ha = 2); the perimeter needs
        /// only a and b.
        /// </summary>
        public void btn1_2_4()
        {
            GlobalAnKlasse();
            // Buttons 1, 2 und 4.......a, b, A

            // Höhe
            ha = A / a;
            hb = A / b;

            beta = Math.Asin(hb / a);


            // Umfang
            U = 2 * a + 2 * b;

            // The same ha > b check as btn1_2_3, run here on the ha just derived from A.
            if (ha > b) Message = "Unmöglich! So ist deine Höhe größer deiner \"b\"- Seite.";
            else Message = "";

            // Publishes here as well. Berechnung publishes the same fields again right after,
            // which leaves the result as it is.
            ÜbergabeAnGlobal();
        }

        /// <summary>
        /// No value is derived for a, b and U. After Berechnung publishes, Geometrieform shows the
        /// entered numbers again together with this message; btn1_3_4, btn1_3_5, btn1_4_5, btn2_4_5
        /// and btn3_4_5 behave the same way.
        /// </summary>
        public void btn1_2_5()
        {
            GlobalAnKlasse();
            // Buttons 1, 2 und 5.......a, b, U

            Message = "Da kann ich auch nicht mehr berechnen...";
        }

        public void btn1_3_4()
        {
            GlobalAnKlasse();
            // Buttons 1, 3 und 4.......a, ha, A


            Message = "Da kann ich auch nicht mehr berechnen...";
        }

        public void btn1_3_5()
        {
            GlobalAnKlasse();
            // Buttons 1, 3 und 5.......a, ha, U

            Message = "Da kann ich auch nicht mehr berechnen...";
        }

        public void btn1_4_5()
        {
            GlobalAnKlasse();
            // Buttons 1, 4 und 5.......a, A, U

            Message = "Da kann ich auch nicht mehr berechnen...";
        }

        /// <summary>
        /// Base from area and height: A = 10 and ha = 2 give a = 5, and with b = 3 the perimeter is
        /// 16.
        /// </summary>
        public void btn2_3_4()
        {
            GlobalAnKlasse();
            // Buttons 2, 3 und 4.......b, ha, A

            a = A / ha;
            hb = A / b;


            // Umfang
            U = 2 * a + 2 * b;

            // The check uses the entered ha and b, neither of which this handler changes.
            if (ha > b) Message = "Unmöglich! So ist deine Höhe größer deiner \"b\"- Seite.";
            else Message = "";
        }

        /// <summary>
        /// Base from perimeter: U = 16 and b = 3 give a = (16 − 6) / 2 = 5, then A = 5 · ha. A U
        /// below 2b yields a negative a, which is passed on as it is.
        /// </summary>
        public void btn2_3_5()
        {
            GlobalAnKlasse();
            // Buttons 2, 3 und 5.......b, ha, U

            a = (U - 2 * b) / 2;

            // Fläche
            A = a * ha;

            if (ha > b) Message = "Unmöglich! So ist deine Höhe größer deiner \"b\"- Seite.";
            else Message = "";
        }

        public void btn2_4_5()
        {
            GlobalAnKlasse();
            // Buttons 2, 4 und 5.......b, A, U

            Message = "Da kann ich auch nicht mehr berechnen...";
        }

        public void btn3_4_5()
        {
            GlobalAnKlasse();
            // Buttons 3, 4 und 5.......ha, A, U

            Message = "Da kann ich auch nicht mehr berechnen...";
        }
    }
}
