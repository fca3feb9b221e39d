/*
 * Solves a truncated cone from three of six quantities: diameter 1, diameter 2, height, volume,
 * lateral area and surface area. Values are exchanged with the static members of Geometrieform.
 * Initialize labels the form. Berechnung then copies the form's six numbers into the instance,
 * picks a solver from the set of three pressed buttons in any order, and writes the instance's
 * fields back to the form. Of the twenty sets of three distinct buttons, only the four that
 * contain both diameters are computed; the other sixteen get a not-possible message and the inputs
 * back.
 */
namespace Taschenrechner.Klassen_für_Formelsammlung._6_Button
{
    using System;
    using System.Globalization;

    internal class Körper_Kegelstumpf
    {
        public static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Working copies of diameter 1, diameter 2, slant height, height, lateral area, surface
        /// and volume. The solvers read and overwrite these; GlobalAnKlasse fills them from the
        /// form, and ÜbergabeAnGlobal() publishes them.
        /// </summary>
        private double d1;
        private double d2;
        /// <summary>
        /// Slant height is computed only inside the solvers, as the link between height and lateral
        /// area. It is never loaded from or written to the form, and every solver that reads it
        /// sets it first.
        /// </summary>
        private double m;
        private double h;
        private double M;
        private double O;
        private double V;

        /// <summary>
        /// These properties mirror the fields and are the step values pass through in both
        /// directions between the form and the fields.
        /// </summary>
        public double Durchmesser1 { get; set; }

        public double Durchmesser2 { get; set; }

        public double Höhe { get; set; }

        public double Volumen { get; set; }

        public double Mantel { get; set; }

        public double Oberfläche { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Writes labels, units, image, title and button counts into the static form members, then
        /// clears this instance's values. It sets no Btn*_number values, so the form's numbers stay
        /// as they were.
        /// </summary>
        public void Initialize()
        {
            Geometrieform.Btn1_Name = "Durchmesser 1 (d1)";
            Geometrieform.Maßeinheit_1 = "m";
            Geometrieform.Btn2_Name = "Durchmesser 2 (d2)";
            Geometrieform.Maßeinheit_2 = "m";
            Geometrieform.Btn3_Name = "Höhe (h)";
            Geometrieform.Maßeinheit_3 = "m";
            Geometrieform.Btn4_Name = "Volumen";
            Geometrieform.Maßeinheit_4 = "m³";
            Geometrieform.Btn5_Name = "Mantel";
            Geometrieform.Maßeinheit_5 = "m²";
            Geometrieform.Btn6_Name = "Oberfläche";
            Geometrieform.Maßeinheit_6 = "m²";
            // A WPF pack URI that names an image resource inside an application assembly.
            Geometrieform.BildQuelle = "pack://application:,,,/OBMENO-Bauhelfer;component/Images/Kegelstumpf.png";
            Geometrieform.Title = "Kegelstumpf";
            Geometrieform.AnzahlButtons = 3;
            Geometrieform.ZuNutzendeButtons = 6;
            // Only the properties are zeroed. The private fields keep their contents until the
            // next GlobalAnKlasse.
            this.Durchmesser1 = 0;
            this.Durchmesser2 = 0;
            this.Höhe = 0;
            this.Volumen = 0;
            this.Mantel = 0;
            this.Oberfläche = 0;
            this.Message = string.Empty;
        }

        /// <summary>
        /// Compares {a, b} with {x, y} as an unordered pair. For example, ("btn3", "btn2", "btn2",
        /// "btn3") is true. A repeated name such as ("btn2", "btn2") matches none of the pairs
        /// Berechnung passes.
        /// </summary>
        private static bool Paar(string a, string b, string x, string y)
        {
            return (a == x && b == y) || (a == y && b == x);
        }

        /// <summary>
        /// Takes the three pressed button names, with btn1 as the switch key and btn2 and btn3
        /// checked in either order. Any ordering of the same three names reaches the same solver,
        /// which is named after the sorted set.
        /// </summary>
        public void Berechnung(string btn1, string btn2, string btn3)
        {
            // The fields start from the form, so a triple that matches nothing pushes back the
            // current inputs, not an earlier result.
            this.GlobalAnKlasse();
            // Example: ("btn4", "btn2", "btn1") enters case "btn4", matches Paar(..., "btn1",
            // "btn2") and runs btn1_2_4. A first name outside btn1 to btn6, or a triple with a
            // repeated name, runs no solver.
            switch (btn1)
            {
                case "btn1":
                    if (Paar(btn2, btn3, "btn2", "btn3")) this.btn1_2_3();
                    else if (Paar(btn2, btn3, "btn2", "btn4")) this.btn1_2_4();
                    else if (Paar(btn2, btn3, "btn2", "btn5")) this.btn1_2_5();
                    else if (Paar(btn2, btn3, "btn2", "btn6")) this.btn1_2_6();
                    else if (Paar(btn2, btn3, "btn3", "btn4")) this.btn1_3_4();
                    else if (Paar(btn2, btn3, "btn3", "btn5")) this.btn1_3_5();
                    else if (Paar(btn2, btn3, "btn3", "btn6")) this.btn1_3_6();
                    else if (Paar(btn2, btn3, "btn4", "btn5")) this.btn1_4_5();
                    else if (Paar(btn2, btn3, "btn4", "btn6")) this.btn1_4_6();
                    else if (Paar(btn2, btn3, "btn5", "btn6")) this.btn1_5_6();
                    break;

                case "btn2":
                    if (Paar(btn2, btn3, "btn1", "btn3")) this.btn1_2_3();
                    else if (Paar(btn2, btn3, "btn1", "btn4")) this.btn1_2_4();
                    else if (Paar(btn2, btn3, "btn1", "btn5")) this.btn1_2_5();
                    else if (Paar(btn2, btn3, "btn1", "btn6")) this.btn1_2_6();
                    else if (Paar(btn2, btn3, "btn3", "btn4")) this.btn2_3_4();
                    else if (Paar(btn2, btn3, "btn3", "btn5")) this.btn2_3_5();
                    else if (Paar(btn2, btn3, "btn3", "btn6")) this.btn2_3_6();
                    else if (Paar(btn2, btn3, "btn4", "btn5")) this.btn2_4_5();
                    else if (Paar(btn2, btn3, "btn4", "btn6")) this.btn2_4_6();
                    else if (Paar(btn2, btn3, "btn5", "btn6")) this.btn2_5_6();
                    break;

                case "btn3":
                    if (Paar(btn2, btn3, "btn1", "btn2")) this.btn1_2_3();
                    else if (Paar(btn2, btn3, "btn1", "btn4")) this.btn1_3_4();
                    else if (Paar(btn2, btn3, "btn1", "btn5")) this.btn1_3_5();
                    else if (Paar(btn2, btn3, "btn1", "btn6")) this.btn1_3_6();
                    else if (Paar(btn2, btn3, "btn2", "btn4")) this.btn2_3_4();
                    else if (Paar(btn2, btn3, "btn2", "btn5")) this.btn2_3_5();
                    else if (Paar(btn2, btn3, "btn2", "btn6")) this.btn2_3_6();
                    else if (Paar(btn2, btn3, "btn4", "btn5")) this.btn3_4_5();
                    else if (Paar(btn2, btn3, "btn4", "btn6")) this.btn3_4_6();
                    else if (Paar(btn2, btn3, "btn5", "btn6")) this.btn3_5_6();
                    break;

                case "btn4":
                    if (Paar(btn2, btn3, "btn1", "btn2")) this.btn1_2_4();
                    else if (Paar(btn2, btn3, "btn1", "btn3")) this.btn1_3_4();
                    else if (Paar(btn2, btn3, "btn1", "btn5")) this.btn1_4_5();
                    else if (Paar(btn2, btn3, "btn1", "btn6")) this.btn1_4_6();
                    else if (Paar(btn2, btn3, "btn2", "btn3")) this.btn2_3_4();
                    else if (Paar(btn2, btn3, "btn2", "btn5")) this.btn2_4_5();
                    else if (Paar(btn2, btn3, "btn2", "btn6")) this.btn2_4_6();
                    else if (Paar(btn2, btn3, "btn3", "btn5")) this.btn3_4_5();
                    else if (Paar(btn2, btn3, "btn3", "btn6")) this.btn3_4_6();
                    else if (Paar(btn2, btn3, "btn5", "btn6")) this.btn4_5_6();
                    break;

                case "btn5":
                    if (Paar(btn2, btn3, "btn1", "btn2")) this.btn1_2_5();
                    else if (Paar(btn2, btn3, "btn1", "btn3")) this.btn1_3_5();
                    else if (Paar(btn2, btn3, "btn1", "btn4")) this.btn1_4_5();
                    else if (Paar(btn2, btn3, "btn1", "btn6")) this.btn1_5_6();
                    else if (Paar(btn2, btn3, "btn2", "btn3")) this.btn2_3_5();
                    else if (Paar(btn2, btn3, "btn2", "btn4")) this.btn2_4_5();
                    else if (Paar(btn2, btn3, "btn2", "btn6")) this.btn2_5_6();
                    else if (Paar(btn2, btn3, "btn3", "btn4")) this.btn3_4_5();
                    else if (Paar(btn2, btn3, "btn3", "btn6")) this.btn3_5_6();
                    else if (Paar(btn2, btn3, "btn4", "btn6")) this.btn4_5_6();
                    break;

                case "btn6":
                    if (Paar(btn2, btn3, "btn1", "btn2")) this.btn1_2_6();
                    else if (Paar(btn2, btn3, "btn1", "btn3")) this.btn1_3_6();
                    else if (Paar(btn2, btn3, "btn1", "btn4")) this.btn1_4_6();
                    else if (Paar(btn2, btn3, "btn1", "btn5")) this.btn1_5_6();
                    else if (Paar(btn2, btn3, "btn2", "btn3")) this.btn2_3_6();
                    else if (Paar(btn2, btn3, "btn2", "btn4")) this.btn2_4_6();
                    else if (Paar(btn2, btn3, "btn2", "btn5")) this.btn2_5_6();
                    else if (Paar(btn2, btn3, "btn3", "btn4")) this.btn3_4_6();
                    else if (Paar(btn2, btn3, "btn3", "btn5")) this.btn3_5_6();
                    else if (Paar(btn2, btn3, "btn4", "btn5")) this.btn4_5_6();
                    break;
            }

            // Message is not reset in Berechnung. When no branch matches, the instance's last
            // message goes to the form with the unchanged inputs.
            this.ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Copies fields to properties first and then properties to the form. The form values are
        /// read from the properties, so reversing the two blocks would publish the previous values.
        /// </summary>
        public void ÜbergabeAnGlobal()
        {
            this.Durchmesser1 = this.d1;
            this.Durchmesser2 = this.d2;
            this.Höhe = this.h;
            this.Volumen = this.V;
            this.Oberfläche = this.O;
            this.Mantel = this.M;
            Geometrieform.Btn1_number = this.Durchmesser1;
            Geometrieform.Btn2_number = this.Durchmesser2;
            Geometrieform.Btn3_number = this.Höhe;
            Geometrieform.Btn4_number = this.Volumen;
            Geometrieform.Btn5_number = this.Mantel;
            Geometrieform.Btn6_number = this.Oberfläche;
            Geometrieform.Message = this.Message;
        }

        /// <summary>
        /// Loads in the opposite direction from ÜbergabeAnGlobal(): form to properties, then
        /// properties to fields. Message is not loaded, so it keeps whatever this instance last
        /// set.
        /// </summary>
        private void GlobalAnKlasse()
        {
            this.Durchmesser1 = Geometrieform.Btn1_number;
            this.Durchmesser2 = Geometrieform.Btn2_number;
            this.Höhe = Geometrieform.Btn3_number;
            this.Volumen = Geometrieform.Btn4_number;
            this.Mantel = Geometrieform.Btn5_number;
            this.Oberfläche = Geometrieform.Btn6_number;
            this.d1 = this.Durchmesser1;
            this.d2 = this.Durchmesser2;
            this.h = this.Höhe;
            this.V = this.Volumen;
            this.O = this.Oberfläche;
            this.M = this.Mantel;
        }

        /// <summary>
        /// Sets every property and form number to the same value, but not the private fields. A
        /// later ÜbergabeAnGlobal() therefore restores the field values.
        /// </summary>
        private void ÜbergabeAnGlobal(double input)
        {
            this.Durchmesser1 = input;
            this.Durchmesser2 = input;
            this.Höhe = input;
            this.Volumen = input;
            this.Oberfläche = input;
            this.Mantel = input;
            Geometrieform.Btn1_number = this.Durchmesser1;
            Geometrieform.Btn2_number = this.Durchmesser2;
            Geometrieform.Btn3_number = this.Höhe;
            Geometrieform.Btn4_number = this.Volumen;
            Geometrieform.Btn5_number = this.Mantel;
            Geometrieform.Btn6_number = this.Oberfläche;
            Geometrieform.Message = this.Message;
        }

        /// <summary>
        /// Forward case: from both diameters and the height, computes slant height, lateral area,
        /// volume and surface. Like every solver it reloads from the form itself, so it also works
        /// when called directly rather than through Berechnung.
        /// </summary>
        public void btn1_2_3()
        {
            this.GlobalAnKlasse();
            // Slant height is sqrt((r2 - r1)² + h²). With d1 = 2, d2 = 8 and h = 4, this gives r1
            // = 1 and r2 = 4, so sqrt(9 + 16) = 5.
            this.m = Math.Sqrt(Math.Pow((this.d2 / 2) - (this.d1 / 2), 2) + Math.Pow(this.h, 2));
            // Lateral area is (r1 + r2)·π·m, so the example gives 5·π·5 = 25π ≈ 78.54.
            this.M = ((this.d2 / 2) + (this.d1 / 2)) * Math.PI * this.m;
            // Volume is h·π/3·(r2² + r2·r1 + r1²). The example gives 4·π/3·(16 + 4 + 1) = 28π ≈
            // 87.96.
            this.V = this.h * ((1d / 3) * Math.PI) * (Math.Pow(this.d2 / 2, 2) + ((this.d2 / 2) * (this.d1 / 2)) + Math.Pow(this.d1 / 2, 2));
            // Surface adds both circular faces to the lateral area. The example gives 25π + π +
            // 16π = 42π ≈ 131.95.
            this.O = this.M + (Math.PI * Math.Pow(this.d1 / 2, 2)) + (Math.PI * Math.Pow(this.d2 / 2, 2));
            this.Message = string.Empty;
            this.ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Inverts the volume formula for the height, then continues like btn1_2_3. With the
        /// example, 28π / (π/3·21) = 4. If both diameters are 0, the divisor is 0 and h becomes
        /// Infinity or NaN.
        /// </summary>
        public void btn1_2_4()
        {
            this.GlobalAnKlasse();
            this.h = this.V / ((1d / 3) * Math.PI * (Math.Pow(this.d2 / 2, 2) + ((this.d2 / 2) * (this.d1 / 2)) + Math.Pow(this.d1 / 2, 2)));
            this.m = Math.Sqrt(Math.Pow((this.d2 / 2) - (this.d1 / 2), 2) + Math.Pow(this.h, 2));
            this.M = ((this.d2 / 2) + (this.d1 / 2)) * Math.PI * this.m;
            this.O = this.M + (Math.PI * Math.Pow(this.d1 / 2, 2)) + (Math.PI * Math.Pow(this.d2 / 2, 2));
            this.Message = string.Empty;
            this.ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Inverts the lateral-area formula for the slant height and then Pythagoras for the
        /// height. With the example, m = 25π / (5π) = 5 and h = sqrt(25 - 9) = 4.
        /// </summary>
        public void btn1_2_5()
        {
            this.GlobalAnKlasse();
            this.m = this.M / (((this.d2 / 2) + (this.d1 / 2)) * Math.PI);
            // If m is smaller than |r2 - r1|, the radicand is negative and Math.Sqrt returns NaN,
            // which then flows into the volume.
            this.h = Math.Sqrt((Math.Pow(this.m, 2)) - (Math.Pow((this.d2 / 2) - (this.d1 / 2), 2)));
            this.V = this.h * ((1d / 3) * Math.PI) * (Math.Pow(this.d2 / 2, 2) + ((this.d2 / 2) * (this.d1 / 2)) + Math.Pow(this.d1 / 2, 2));
            this.O = this.M + (Math.PI * Math.Pow(this.d1 / 2, 2)) + (Math.PI * Math.Pow(this.d2 / 2, 2));
            this.Message = string.Empty;
            this.ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Given the surface, it first removes both circular faces to get the lateral area, then
        /// follows the same path as btn1_2_5.
        /// </summary>
        public void btn1_2_6()
        {
            this.GlobalAnKlasse();
            // Example: 42π - π - 16π = 25π, which is the lateral area used by btn1_2_5.
            this.M = this.O - (Math.PI * Math.Pow(this.d1 / 2, 2)) - (Math.PI * Math.Pow(this.d2 / 2, 2));
            this.m = this.M / (((this.d2 / 2) + (this.d1 / 2)) * Math.PI);
            this.h = Math.Sqrt((Math.Pow(this.m, 2)) - (Math.Pow((this.d2 / 2) - (this.d1 / 2), 2)));
            this.V = this.h * ((1d / 3) * Math.PI) * (Math.Pow(this.d2 / 2, 2) + ((this.d2 / 2) * (this.d1 / 2)) + Math.Pow(this.d1 / 2, 2));
            this.Message = string.Empty;
            this.ÜbergabeAnGlobal();
        }

        /// <summary>
        /// Combinations without both diameters are not solved. The form gets the not-possible
        /// message; the zeros written through the overload are then replaced by the inputs when
        /// Berechnung pushes the fields.
        /// </summary>
        public void btn1_3_4()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn1_3_5()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn1_3_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn1_4_5()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn1_4_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn1_5_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// The sets that keep only diameter 2 end the same way: the form receives the message and
        /// zeros.
        /// </summary>
        public void btn2_3_4()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn2_3_5()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn2_3_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn2_4_5()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn2_4_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn2_5_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// The sets that contain neither diameter follow the same pattern as well.
        /// </summary>
        public void btn3_4_5()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn3_4_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        public void btn3_5_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }

        /// <summary>
        /// Volume, lateral area and surface together take the same not-possible path as every other
        /// set without both diameters.
        /// </summary>
        public void btn4_5_6()
        {
            this.GlobalAnKlasse();
            this.Message = "Leider Nicht Möglich";
            this.ÜbergabeAnGlobal(0);
        }
    }
}
