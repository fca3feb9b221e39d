/*
 * Relates the rise h, run l and diagonal d of a slope triangle to three measures of steepness: the
 * ratio V = l / h (1:n), the percent pro = 100 / V and the angle grad. Initialize writes labels,
 * units, image, title and button counts for six slots into Geometrieform and zeroes the
 * properties. Berechnung sends a pair of different ids from btn1 to btn6, in either order, to the
 * handler for that pair. Each handler loads all six slots into the fields with GlobalAnKlasse,
 * derives the rest from its two inputs and sets Message. Berechnung finishes with
 * ÜbergabeAnGlobal, which writes the fields back through the properties into Geometrieform.
 */
using System;

namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{

    class Steigung_Gefälle
    {


        public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// h, l, d, V, pro and grad are what the formulas work on. GlobalAnKlasse fills them and
        /// ÜbergabeAnGlobal publishes them.
        /// </summary>
        double h;
        double l;
        double d;
        double V;
        double pro;
        double grad;



        //------------------------------------------------------
        // Properties
        //------------------------------------------------------
        public double Höhe { get; set; }
        public double Länge { get; set; }
        public double Diagonale { get; set; }
        public double Verhältniszahl { get; set; }
        public double Neigung_Prozent { get; set; }
        public double Neigung_Grad { get; set; }

        public string Message { get; set; }


        /// <summary>
        /// Its vonDEGzuRAD wraps grad before each Math.Tan, Math.Sin or Math.Cos call, and its
        /// vonRADzuDEG wraps each Math.Atan or Math.Atan2 result before that result becomes grad.
        /// </summary>
        TrigonoFunkt.UmrechnungVonBogenmaß Winkelfunktion = new TrigonoFunkt.UmrechnungVonBogenmaß();



        //------------------------------------------------------
        // Methoden 
        //------------------------------------------------------



        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_1 = "m";

            Geometrieform.Btn2_Name = "Länge (l)";
            Geometrieform.Maßeinheit_2 = "m"; ;

            Geometrieform.Btn3_Name = "Diagonale";
            Geometrieform.Maßeinheit_3 = "m";

            Geometrieform.Btn4_Name = "Verhältniszahl";
            Geometrieform.Maßeinheit_4 = "1/n";

            Geometrieform.Btn5_Name = "Neigung in %";
            Geometrieform.Maßeinheit_5 = "%";

            Geometrieform.Btn6_Name = "Neigung in °";
            Geometrieform.Maßeinheit_6 = "°";

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Steigungsdreieck.png";
            Geometrieform.Title = "Gefälle und Steigung";

            // AnzahlButtons 2 is the number of ids Berechnung takes; ZuNutzendeButtons 6 is the
            // number of slots filled, including Btn6.
            Geometrieform.AnzahlButtons = 2;
            Geometrieform.ZuNutzendeButtons = 6;

            Höhe = 0.0;
            Länge = 0.0;
            Diagonale = 0.0;
            Verhältniszahl = 0.0;
            Neigung_Prozent = 0.0;
            Neigung_Grad = 0.0;
            Message = string.Empty;

        }

        //---------------------------------------
        // Berechnung
        //---------------------------------------
        public void Berechnung(string btn1, string btn2)
        {

            // BUTTON 1 jeweils mit BUTTON 2 3 4 5 6
            if (btn1 == "btn1" & btn2 == "btn2")
            {
                btn1_2();
            }
            else if (btn1 == "btn1" & btn2 == "btn3")
            {
                btn1_3();
            }
            else if (btn1 == "btn1" & btn2 == "btn4")
            {
                btn1_4();
            }
            else if (btn1 == "btn1" & btn2 == "btn5")
            {
                btn1_5();
            }
            else if (btn1 == "btn1" & btn2 == "btn6")
            {
                btn1_6();
            }
            // --------------------------------------------
            // BUTTON 2 3 4 5 6 jeweils mit BUTTON 1
            else if (btn2 == "btn1" & btn1 == "btn2")
            {
                btn1_2();
            }
            else if (btn2 == "btn1" & btn1 == "btn3")
            {
                btn1_3();
            }
            else if (btn2 == "btn1" & btn1 == "btn4")
            {
                btn1_4();
            }
            else if (btn2 == "btn1" & btn1 == "btn5")
            {
                btn1_5();
            }
            else if (btn2 == "btn1" & btn1 == "btn6")
            {
                btn1_6();
            }
            //--------------------------------------------------
            // BUTTON 2 jeweils mit BUTTON 3 4 5 6
            else if (btn1 == "btn2" & btn2 == "btn3")
            {
                btn2_3();
            }
            else if (btn1 == "btn2" & btn2 == "btn4")
            {
                btn2_4();
            }
            else if (btn1 == "btn2" & btn2 == "btn5")
            {
                btn2_5();
            }
            else if (btn1 == "btn2" & btn2 == "btn6")
            {
                btn2_6();
            }
            //------------------------------------------
            // Button 3 jeweils mit Button 2 4 5 6
            else if (btn1 == "btn3" & btn2 == "btn2")
            {
                btn2_3();
            }
            else if (btn1 == "btn3" & btn2 == "btn4")
            {
                btn3_4();
            }
            else if (btn1 == "btn3" & btn2 == "btn5")
            {
                btn3_5();
            }
            else if (btn1 == "btn3" & btn2 == "btn6")
            {
                btn3_6();
            }
            //-----------------------------
            // BUTTON 4 jeweils mit BUTTON 2 3 5 6
            else if (btn1 == "btn4" & btn2 == "btn2")
            {
                btn2_4();
            }
            else if (btn1 == "btn4" & btn2 == "btn3")
            {
                btn3_4();
            }
            else if (btn1 == "btn4" & btn2 == "btn5")
            {
                btn4_5();
            }
            else if (btn1 == "btn4" & btn2 == "btn6")
            {
                btn4_6();
            }
            //-------------------------------
            // BUTTON 5 jeweils mit BUTTON 2 3 4 6
            else if (btn1 == "btn5" & btn2 == "btn2")
            {
                btn2_5();
            }
            else if (btn1 == "btn5" & btn2 == "btn3")
            {
                btn3_5();
            }
            else if (btn1 == "btn5" & btn2 == "btn4")
            {
                btn4_5();
            }
            else if (btn1 == "btn5" & btn2 == "btn6")
            {
                btn5_6();
            }
            //------------------------------------
            // BUTTON 6 jeweils mit BUTTON 2 3 4 5
            else if (btn1 == "btn6" & btn2 == "btn2")
            {
                btn2_6();
            }
            else if (btn1 == "btn6" & btn2 == "btn3")
            {
                btn3_6();
            }
            else if (btn1 == "btn6" & btn2 == "btn4")
            {
                btn4_6();
            }
            else if (btn1 == "btn6" & btn2 == "btn5")
            {
                btn5_6();
            }

            // The chain above covers all 30 ordered pairs of different ids from btn1 to btn6, and
            // both orders of a pair reach the same handler (btn6, btn3 and btn3, btn6 both run
            // btn3_6). A repeated or unknown id matches nothing, and this call just republishes
            // the fields.
            ÜbergabeAnGlobal();
        }

        //-------------------------------------------------------------------
        // Übergabe von Klassen an Globale Werte
        //-------------------------------------------------------------------
        public void ÜbergabeAnGlobal()
        {
            // Copy order is fields, then properties, then Geometrieform, with slot 6 carrying the
            // angle.
            Höhe = h;
            Länge = l;
            Diagonale = d;
            Verhältniszahl = V;
            Neigung_Prozent = pro;
            Neigung_Grad = grad;

            Geometrieform.Btn1_number = Höhe;
            Geometrieform.Btn2_number = Länge;
            Geometrieform.Btn3_number = Diagonale;
            Geometrieform.Btn4_number = Verhältniszahl;
            Geometrieform.Btn5_number = Neigung_Prozent;
            Geometrieform.Btn6_number = Neigung_Grad;

            Geometrieform.Message = Message;
        }

        //-------------------------------------------------------------------            
        // Übertrage globale Werte in Klassen
        //-------------------------------------------------------------------
        private void GlobalAnKlasse()
        {
            // All six slots are read, so any value a handler does not compute is published back as
            // entered.
            Höhe = Geometrieform.Btn1_number;
            Länge = Geometrieform.Btn2_number;
            Diagonale = Geometrieform.Btn3_number;
            Verhältniszahl = Geometrieform.Btn4_number;
            Neigung_Prozent = Geometrieform.Btn5_number;
            Neigung_Grad = Geometrieform.Btn6_number;

            h = Höhe;               // "m"
            l = Länge;              // "m"
            d = Diagonale;          // "m"
            V = Verhältniszahl;     // "1/n"
            pro = Neigung_Prozent;  // "%"
            grad = Neigung_Grad;    // "°"          
        }


        private void ÜbergabeAnGlobal(double input)
        {
            Höhe = input;
            Länge = input;
            Diagonale = input;
            Verhältniszahl = input;
            Neigung_Prozent = input;
            Neigung_Grad = input;

            Geometrieform.Btn1_number = Höhe;
            Geometrieform.Btn2_number = Länge;
            Geometrieform.Btn3_number = Diagonale;
            Geometrieform.Btn4_number = Verhältniszahl;
            Geometrieform.Btn5_number = Neigung_Prozent;
            Geometrieform.Btn6_number = Neigung_Grad;

            Geometrieform.Message = Message;
        }


        //-------------------------------------------------------------------
        // Berechnung entsprechend dem Eingang der Variablen
        //-------------------------------------------------------------------

        //----------------------------------------
        // Button 1 mit Button 2 3 4 5 6
        //----------------------------------------

        //-------------------------------------------------------------------            
        // btn1 & btn2
        //-------------------------------------------------------------------
        public void btn1_2()
        {
            GlobalAnKlasse();

            // Worked case h = 1, l = 10: d = √101 ≈ 10.05, V = 10 (a 1:10 slope) and pro = 1 / 10
            // · 100 = 10. With h = 0, double arithmetic gives V = +∞ and pro = 0.
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l / h;
            pro = 1 / V * 100;
            // Math.Atan2 takes rise, then run, and returns radians. Unlike Math.Atan(h / l) it
            // needs no division, so an h or l of 0 still gives an angle.
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));



            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn1 & btn3
        //-------------------------------------------------------------------
        public void btn1_3()
        {
            GlobalAnKlasse();

            // d must be at least h; otherwise the root gets a negative argument and Math.Sqrt
            // returns NaN.
            l = Math.Sqrt(Math.Pow(d, 2) - Math.Pow(h, 2));
            V = l / h;
            pro = 1 / V * 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));

            Message = "";
        }



        //-------------------------------------------------------------------            
        // btn1 & btn4
        //-------------------------------------------------------------------
        public void btn1_4()
        {
            GlobalAnKlasse();

            // V is run per unit of rise, so l = h · V: h = 1 and V = 10 give l = 10.
            l = h * V;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            pro = 1 / V * 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn1 & btn5
        //-------------------------------------------------------------------
        public void btn1_5()
        {
            GlobalAnKlasse();

            // Percent back to ratio: pro = 10 gives V = 10, then l = 10 for h = 1. pro = 0 gives V
            // = +∞ and so an infinite l.
            V = 100 / pro;
            l = V * h;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn1 & btn6
        //-------------------------------------------------------------------
        public void btn1_6()
        {
            GlobalAnKlasse();

            // tan(angle) = h / l, so l = h / tan(angle), with grad passed through vonDEGzuRAD
            // before Math.Tan.
            l = h / Math.Tan(Winkelfunktion.vonDEGzuRAD(grad));
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l / h;
            pro = 1 / V * 100;

            Message = "";
        }


        //----------------------------------------
        // Button 2 mit Button 3 4 5 6
        //----------------------------------------

        //-------------------------------------------------------------------            
        // btn2 & btn3
        //-------------------------------------------------------------------
        public void btn2_3()
        {
            GlobalAnKlasse();

            // The Pythagoras step of btn1_3 solved for the rise; d below l gives NaN.
            h = Math.Sqrt(Math.Pow(d, 2) - Math.Pow(l, 2));
            V = l / h;
            pro = 1 / V * 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn2 & btn4
        //-------------------------------------------------------------------
        public void btn2_4()
        {
            GlobalAnKlasse();

            // Rise from run and ratio: l = 10 and V = 10 give h = 1. h is set before grad and d
            // because both read it.
            h = l / V;
            pro = 1 / V * 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn2 & btn5
        //-------------------------------------------------------------------
        public void btn2_5()
        {
            GlobalAnKlasse();

            // pro is rise per 100 of run: pro = 10 and l = 10 give h = 1, then V = 10.
            h = pro * l / 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l / h;

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn2 & btn6
        //-------------------------------------------------------------------
        public void btn2_6()
        {
            GlobalAnKlasse();

            // Rise from run and angle, tan(angle) · l; V and pro then follow from the new h as in
            // btn1_2.
            h = Math.Tan(Winkelfunktion.vonDEGzuRAD(grad)) * l;
            d = Math.Sqrt(Math.Pow(l, 2) + Math.Pow(h, 2));
            V = l / h;
            pro = 1 / V * 100;

            Message = "";
        }
        //----------------------------------------
        // Button 3 mit Button 4 5 6
        //----------------------------------------

        //-------------------------------------------------------------------            
        // btn3 & btn4
        //-------------------------------------------------------------------
        public void btn3_4()
        {
            GlobalAnKlasse();
            // l = h * V on the diagonal: h = d / √(1 + V²). Example d ≈ 10.05, V = 10: h = 1.
            h = d / Math.Sqrt(1 + Math.Pow(V, 2));
            // l follows from h and V as in btn1_4; in the example above that is l = 10.
            l = h * V;
            pro = 1 / V * 100;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));
            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn3 & btn5
        //-------------------------------------------------------------------
        public void btn3_5()
        {
            GlobalAnKlasse();
            // The percent gives the ratio, and the ratio the sides on the diagonal.
            V = 100 / pro;
            h = d / Math.Sqrt(1 + Math.Pow(V, 2));
            // pro = 10 gives V = 10, which leads to the same sides as the btn3_4 example.
            l = h * V;
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan2(h, l));
            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn3 & btn6
        //-------------------------------------------------------------------
        public void btn3_6()
        {
            GlobalAnKlasse();
            // Sine and cosine of the angle on the diagonal.
            h = d * Math.Sin(Winkelfunktion.vonDEGzuRAD(grad));
            l = d * Math.Cos(Winkelfunktion.vonDEGzuRAD(grad));
            // Ratio and percent follow from the two legs as in btn1_2.
            V = l / h;
            pro = 1 / V * 100;
            Message = "";
        }


        //----------------------------------------
        // Button 4 mit Button 5 6
        //----------------------------------------

        //-------------------------------------------------------------------            
        // btn4 & btn5
        //-------------------------------------------------------------------
        public void btn4_5()
        {
            GlobalAnKlasse();

            // Only V feeds the angle, as atan(1 / V) = atan(h / l). The entered percent and the h,
            // l and d loaded by GlobalAnKlasse go back unchanged.
            grad = Winkelfunktion.vonRADzuDEG(Math.Atan(1 / V));

            Message = "";
        }


        //-------------------------------------------------------------------            
        // btn4 & btn6
        //-------------------------------------------------------------------
        public void btn4_6()
        {
            GlobalAnKlasse();

            // Percent from ratio (V = 10 gives 10). The entered angle and the loaded lengths are
            // published unchanged.
            pro = 1 / V * 100;

            Message = "";
        }


        //----------------------------------------
        // Button 5 mit Button 6
        //----------------------------------------

        //-------------------------------------------------------------------            
        // btn5 & btn6
        //-------------------------------------------------------------------
        public void btn5_6()
        {
            GlobalAnKlasse();

            // No length follows from two measures of steepness alone, so the loaded values are
            // published back as entered.
            Message = "Mehr bekomm ich so nicht heraus!";
        }



        //-------------------------------------------------------------------- 
        // Meldungen
        //-------------------------------------------------------------------- 
        private void Messageangabe()
        {

        }


        private void Messageangabe(string Ausgabe)
        {

        }

    }
}
