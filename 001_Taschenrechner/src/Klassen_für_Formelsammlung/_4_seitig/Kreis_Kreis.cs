/*
 * Solves a circle from any single one of diameter, radius, area or circumference, exchanged
 * through the static Geometrieform fields. Initialize sets labels, units, image and title there
 * and zeroes this instance. Berechnung then takes the name of the one button filled in and runs
 * its handler, and ÜbergabeAnGlobal writes all four values and Message back to Btn1..Btn4.
 */
#region Using Directives

using System;
using System.Globalization;

#endregion Using Directives

namespace Taschenrechner.Klassen_für_Formelsammlung._4_seitig
{
    class Kreis_Kreis
    {
        #region Fields

        // Eigenschaften
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;  // Kulturformat bestimmen
        #endregion
        #region Properties

        public double Durchmesser { get; set; }
        public double Radius { get; set; }
        public double Fläche { get; set; }
        public double Umfang { get; set; }
        public string Message { get; set; }


        public void Initialize()
        {

            Geometrieform.Btn1_Name = "Durchmesser (d)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Radius (r)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Fläche";
            Geometrieform.Maßeinheit_3 = "m²";
            Geometrieform.Btn4_Name = "Umfang";
            Geometrieform.Maßeinheit_4 = "m";

            Geometrieform.BildQuelle = @"pack://application:,,,/OBMENO-Bauhelfer;component/Images/Kreis.png";
            Geometrieform.Title = "Kreis";
            Geometrieform.ZuNutzendeButtons = 4;
            // AnzahlButtons is 1 here, matching the single button name Berechnung takes, while
            // ZuNutzendeButtons counts the four value slots.
            Geometrieform.AnzahlButtons = 1;

            Durchmesser = 0d;
            Radius = 0d;
            Fläche = 0d;
            Umfang = 0d;
            Message = string.Empty;
        }

        /// <summary>
        /// An unknown name runs no handler, but ÜbergabeAnGlobal still publishes the values from
        /// the previous calculation.
        /// </summary>
        public void Berechnung(string first)
        {
            //Außenmaße__________________________________________________________________

            if (first == "btn1")
            {
                btn1();
            }

            else if (first== "btn2")
            {
                btn2();
            }

            else if (first == "btn3")
            {
                btn3();
            }

            else if (first == "btn4")
            {
                btn4();
            }
            
            ÜbergabeAnGlobal();
        }
        //Übergabe an die Globalen Variablen
        public void ÜbergabeAnGlobal()
        {
            Geometrieform.Btn1_number = Durchmesser;
            Geometrieform.Btn2_number = Radius;
            Geometrieform.Btn3_number = Fläche;
            Geometrieform.Btn4_number = Umfang;

            Geometrieform.Message = Message;
        }
        //Durchmesser
        public void btn1()
        {
            // Each handler first derives the radius and computes the rest from it; d = 2 gives r =
            // 1, area π ≈ 3.142 and circumference 2π ≈ 6.283.
            Durchmesser = Geometrieform.Btn1_number;
            Radius = Durchmesser / 2;
            Fläche = Math.PI * Math.Pow(Radius, 2);
            Umfang = 2 * Math.PI * Radius;
            Message = "";
        }

        //Radius
        public void btn2()
        {
            Radius = Geometrieform.Btn2_number;
            Durchmesser = Radius * 2;
            Fläche = Math.PI * Math.Pow(Radius, 2);
            Umfang = 2 * Math.PI * Radius;
            Message = "";
        }

        //Fläche
        public void btn3()
        {
            Fläche = Geometrieform.Btn3_number;
            // r = √(A/π), so an area of π gives r = 1. A negative area makes Math.Sqrt return NaN,
            // which then spreads to circumference and diameter.
            Radius = Math.Sqrt(Fläche / Math.PI);
            Umfang = 2 * Math.PI * Radius;
            Durchmesser = Radius * 2;
            Message = "";
        }

        //Umfang
        public void btn4()
        {
            Umfang = Geometrieform.Btn4_number;
            // r = U/(2π), so a circumference of 2π gives r = 1 and area π.
            Radius = Umfang / (2 * Math.PI);
            Durchmesser = Radius * 2;
            Fläche = Math.PI * Math.Pow(Radius, 2);
            Message = "";
        }
        #endregion
    }
}
