/*
 * Shows the obtuse triangle by reusing every calculation of Dreieck_Spitzwinklig, with its own
 * image and title on the same six fields.
 */
using System;


namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    class Dreieck_Stumpfwinklig : Dreieck_Spitzwinklig
    {
        /// <summary>
        /// This method has no override keyword, so it hides the base Initialize. A call through a
        /// Dreieck_Spitzwinklig-typed reference runs the acute version instead.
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

            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Dreieck_Stumpfwinklig.png";
            Geometrieform.Title = "Dreieck Stumpfwinklig";

            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 6;

            Seite_a = 0;
            Seite_b = 0;
            Seite_c = 0;
            Höhe_hc = 0;
            Umfang = 0;
            Fläche = 0;
            Message = String.Empty;

        }
    }
}
