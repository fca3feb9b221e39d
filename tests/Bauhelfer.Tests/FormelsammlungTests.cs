/*
 * Drives the formula pages by reflection the way the formula window does and checks the fields
 * they fill, then checks the length, area, volume, mass and angle conversions. The pages share the
 * static BtnN_number fields and Message of Geometrieform. So each page run first zeroes all eight
 * fields, and the assembly-wide attribute below turns off parallel tests, which would otherwise
 * overwrite each other's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Taschenrechner;
using Taschenrechner.Klassen_für_Formelsammlung;
using Taschenrechner.Klassen_für_Formelsammlung._3_Button;
using Taschenrechner.Klassen_für_Formelsammlung._3_seitig;
using Taschenrechner.Klassen_für_Formelsammlung._4_seitig;
using Taschenrechner.Klassen_für_Formelsammlung._5_Button;
using Taschenrechner.Klassen_für_Formelsammlung._5_Seitig;
using Taschenrechner.Klassen_für_Formelsammlung._6_Button;
using Taschenrechner.Klassen_für_Formelsammlung._7_Button;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bauhelfer.Tests
{
    public class FormelsammlungTests
    {
        /// <summary>
        /// Does what Formelsammlung_Fenster does: a fresh page (all fields 0), Initialize, the
        /// typed values in their fields, then Berechnung with the last pressed button first.
        /// "btn1=6;btn2=4" means btn1 was typed first.
        /// </summary>
        private static void Seite(Type Form, string Eingaben)
        {
            // The fields are static properties, so they are set and read with a null target.
            PropertyInfo[] Felder = Enumerable.Range(1, 8).Select(n => typeof(Geometrieform).GetProperty("Btn" + n + "_number")).ToArray();
            // Zeroing first keeps values from the previous test out of the page.
            foreach (PropertyInfo Feld in Felder) { Feld.SetValue(null, 0.0); }
            // The second argument lets Activator use a non-public parameterless constructor.
            object Klasse = Activator.CreateInstance(Form, true);
            // DeclaredOnly finds only an Initialize declared on the page type itself, not one it
            // inherits; without one, GetMethod gives null and Invoke throws.
            Form.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(Klasse, null);
            List<string> Knoepfe = new List<string>();
            foreach (string Eingabe in Eingaben.Split(';'))
            {
                string[] Teile = Eingabe.Split('=');
                // The number after "btn" picks the field, so "btn3" gives index 2; invariant
                // culture makes "1.7320508" parse the same on any machine.
                Felder[int.Parse(Teile[0].Substring(3)) - 1].SetValue(null, double.Parse(Teile[1], System.Globalization.CultureInfo.InvariantCulture));
                // Inserting at the front reverses the order, so "btn1=6;btn2=4" gives {btn2,
                // btn1}: the last typed button comes first.
                Knoepfe.Insert(0, Teile[0]);
            }
            // The string array is Invoke's argument array, so each button name becomes one
            // argument of Berechnung.
            Form.GetMethod("Berechnung").Invoke(Klasse, Knoepfe.ToArray());
        }

        private static double Feld(int n)
        {
            return (double)typeof(Geometrieform).GetProperty("Btn" + n + "_number").GetValue(null);
        }

        /// <summary>
        /// Each row gives the page type, the inputs in typing order and the expected fields. The
        /// rectangle's 6 and 4 give 24 and 20, that is 6·4 and 2·(6+4), and slope inputs 1 and 10
        /// give √101 ≈ 10.04988 and atan(0.1) ≈ 5.71059°. Rows repeating a page start from other
        /// fields: the second cuboid row gets back btn1=4 and btn3=2, the first row's 2 and 4
        /// swapped, so btn5 is 28 there instead of 40. Reverse inputs carry eight decimals so
        /// results hold to four places.
        /// </summary>
        public static IEnumerable<object[]> Formen()
        {
            yield return new object[] { typeof(SatzDesPhytagoras), "btn1=3;btn2=4", "btn3=5" };
            yield return new object[] { typeof(Viereck_Quadrat), "btn1=3", "btn2=9;btn3=12" };
            yield return new object[] { typeof(Dreieck_Gleichseitig), "btn1=2", "btn2=1.7320508;btn3=6" };
            yield return new object[] { typeof(Viereck_Rechteck), "btn1=6;btn2=4", "btn3=24;btn4=20" };
            yield return new object[] { typeof(Viereck_Raute), "btn1=5;btn2=4", "btn3=20;btn4=20" };
            yield return new object[] { typeof(Kreis_Ellipse), "btn1=4;btn2=2", "btn3=6.28319;btn4=9.42478" };
            yield return new object[] { typeof(Körper_Würfel), "btn1=2", "btn2=8;btn3=16;btn4=24" };
            yield return new object[] { typeof(Kreis_Kreis), "btn1=2", "btn2=1;btn3=3.14159;btn4=6.28319" };
            yield return new object[] { typeof(Dreieck_Gleichschenklig), "btn1=6;btn2=4", "btn3=5;btn4=12;btn5=16" };
            yield return new object[] { typeof(Viereck_Parallelogramm), "btn1=5;btn2=3;btn3=2", "btn4=10;btn5=16" };
            yield return new object[] { typeof(Dreieck_Rechtwinklig), "btn1=3;btn2=4", "btn3=5;btn4=6;btn5=12" };
            yield return new object[] { typeof(Kreis_Kreisausschnitt), "btn1=2;btn3=90", "btn2=3.14159;btn4=3.14159;btn5=7.14159" };
            yield return new object[] { typeof(Kreis_Kreisausschnitt), "btn2=3.14159265;btn4=3.14159265", "btn1=2;btn3=90;btn5=7.14159" };
            yield return new object[] { typeof(Körper_Pyramide), "btn1=6;btn2=4", "btn3=48;btn4=96;btn5=60" };
            yield return new object[] { typeof(Körper_Zylinder), "btn1=2;btn2=3", "btn3=9.42478;btn4=18.84956;btn5=25.13274" };
            yield return new object[] { typeof(Körper_Kegel), "btn1=6;btn2=4", "btn3=37.69911;btn4=47.12389;btn5=75.39822" };
            yield return new object[] { typeof(Körper_Quader), "btn1=2;btn2=3;btn3=4", "btn4=24;btn5=40;btn6=52" };
            yield return new object[] { typeof(Körper_Quader), "btn2=3;btn4=24;btn6=52", "btn1=4;btn3=2;btn5=28" };
            yield return new object[] { typeof(Körper_Kegelstumpf), "btn1=2;btn2=8;btn3=4", "btn4=87.96459;btn5=78.53982;btn6=131.94689" };
            yield return new object[] { typeof(Körper_Pyramidenstumpf), "btn1=8;btn2=2;btn3=4", "btn4=112;btn5=100;btn6=168" };
            yield return new object[] { typeof(Dreieck_Spitzwinklig), "btn1=5;btn2=6;btn3=7", "btn4=4.19913;btn5=14.69694;btn6=18" };
            yield return new object[] { typeof(Dreieck_Stumpfwinklig), "btn1=3;btn2=5;btn3=7", "btn4=1.85577;btn5=6.49519;btn6=15" };
            yield return new object[] { typeof(Kreis_Kreisabschnitt), "btn1=2;btn3=90", "btn2=3.14159;btn4=0.58579;btn5=2.82843;btn6=1.14159;btn7=5.96997" };
            yield return new object[] { typeof(Kreis_Kreisabschnitt), "btn1=2;btn4=3", "btn2=8.37758;btn3=240;btn5=3.46410;btn6=10.10963;btn7=11.84168" };
            yield return new object[] { typeof(Kreis_Kreisabschnitt), "btn4=3;btn5=3.46410162", "btn1=2;btn3=240;btn6=10.10963" };
            yield return new object[] { typeof(Viereck_Trapez), "btn1=10;btn2=4;btn3=4", "btn4=5;btn5=7;btn6=28;btn7=24" };
            yield return new object[] { typeof(Steigung_Gefaelle_7), "btn1=1;btn2=10", "btn3=10.04988;btn4=10;btn5=10;btn6=100;btn7=5.71059" };
            yield return new object[] { typeof(Steigung_Gefaelle_7), "btn3=10.04987562;btn4=10", "btn1=1;btn2=10;btn5=10;btn6=100;btn7=5.71059" };
            yield return new object[] { typeof(Steigung_Gefaelle_7), "btn3=10.04987562;btn7=5.71059314", "btn1=1;btn2=10;btn4=10;btn5=10;btn6=100" };
            yield return new object[] { typeof(Steigung_Gefaelle_7), "btn4=10;btn5=10", "btn6=100;btn7=5.71059" };
            yield return new object[] { typeof(Steigung_Gefaelle_7), "btn4=10;btn6=100", "btn5=10;btn7=5.71059" };
            yield return new object[] { typeof(Steigung_Gefälle), "btn1=1;btn2=10", "btn3=10.04988;btn4=10;btn5=10;btn6=5.71059" };
            yield return new object[] { typeof(Steigung_Gefälle), "btn3=10.04987562;btn4=10", "btn1=1;btn2=10;btn5=10;btn6=5.71059" };
            yield return new object[] { typeof(Steigung_Gefälle), "btn3=10.04987562;btn5=10", "btn1=1;btn2=10;btn4=10;btn6=5.71059" };
            yield return new object[] { typeof(Steigung_Gefälle), "btn3=10.04987562;btn6=5.71059314", "btn1=1;btn2=10;btn4=10;btn5=10" };
        }

        [Theory]
        [MemberData(nameof(Formen))]
        public void JedeFormRechnetAusIhrenEingaben(Type Form, string Eingaben, string Erwartet)
        {
            Seite(Form, Eingaben);
            foreach (string Wert in Erwartet.Split(';'))
            {
                string[] Teile = Wert.Split('=');
                // Precision 4 rounds both values to four decimals before comparing; an empty
                // Message means the page reported no error.
                Assert.Equal(double.Parse(Teile[1], System.Globalization.CultureInfo.InvariantCulture), Feld(int.Parse(Teile[0].Substring(3))), 4);
            }
            Assert.Equal("", Geometrieform.Message);
        }

        [Fact]
        public void SpitzwinkligAusSeiteHoeheUndUmfang()
        {
            // Sides 5, 6 and 7 have area √(9·4·3·2) = √216 ≈ 14.697 by Heron's formula, and
            // 2·14.697/7 ≈ 4.199 is the btn4 value. So side, btn4 and the perimeter of 18 must
            // give back 6 and 7.
            Seite(typeof(Dreieck_Spitzwinklig), "btn1=5;btn4=4.1991252;btn6=18");
            Assert.Equal(6, Feld(2), 3);
            Assert.Equal(7, Feld(3), 3);
            Assert.Equal(14.697, Feld(5), 3);
        }

        [Fact]
        public void SpitzwinkligPrueftDieHoeheGegenIhreNachbarseiten()
        {
            // Sides 10, 10 and 2 form a narrow but valid triangle and must not raise the message;
            // btn4 = 7, longer than both sides 5 and 6, must raise it.
            Seite(typeof(Dreieck_Spitzwinklig), "btn1=10;btn2=10;btn3=2");
            Assert.Equal("", Geometrieform.Message);
            Seite(typeof(Dreieck_Spitzwinklig), "btn1=5;btn2=6;btn4=7");
            Assert.Equal("Uuups, da ist wohl ein Fehler entstanden!!", Geometrieform.Message);
        }

        [Fact]
        public void TrapezRechnetNurAusACUndH()
        {
            // btn2 is not typed, so the page answers with its message; btn1 keeps the typed 10 and
            // btn7 the 0 that Seite set.
            Seite(typeof(Viereck_Trapez), "btn1=10;btn6=28;btn3=4");
            Assert.Equal("Da kann ich auch nicht mehr berechnen...", Geometrieform.Message);
            Assert.Equal(10, Feld(1));
            Assert.Equal(0, Feld(7));
        }

        [Theory]
        [InlineData("Meter", "1500", "mm", "m", "1.5")]
        [InlineData("Millimeter", "2", "cm", "mm", "20")]
        [InlineData("Decimeter", "1", "m", "dm", "10")]
        [InlineData("Zentimeter", "6", "m", "cm", "600")]
        [InlineData("Kilometer", "2000", "m", "km", "2")]
        [InlineData("QZentimeter", "24", "m", "cm", "240000")]
        [InlineData("QKilometer", "1000000", "m", "km", "1")]
        [InlineData("KMeter", "1000000", "cm", "m", "1")]
        [InlineData("KMillimeter", "1", "cm", "mm", "1000")]
        [InlineData("Gramm", "2", "kg", "g", "2000")]
        [InlineData("Tonne", "1500", "kg", "t", "1.5")]
        [InlineData("Meter", "5", "m", "m", "5")]
        [InlineData("Meter", "", "cm", "m", "")]
        public void MassUmrechnung(string Methode, string Wert, string Von, string Nach, string Erwartet)
        {
            // Calls the named method with value, source unit and target unit and compares the
            // returned string. 24 with m to cm gives 240000 (24·100²), the same unit gives the
            // value back and an empty value gives an empty string.
            Assert.Equal(Erwartet, typeof(MaßUmrechnung).GetMethod(Methode).Invoke(new MaßUmrechnung(), new object[] { Wert, Von, Nach }));
        }

        [Fact]
        public void Winkelumrechnung()
        {
            Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß Winkel = new Taschenrechner.TrigonoFunkt.UmrechnungVonBogenmaß();
            // 400 gon make a full turn, so 90° is 100 gon. 1 gon is 0.9°, hence 54 minutes and
            // 3240 seconds, and 5400 seconds are 1.5°. The pairs through minutes and seconds check
            // that the two directions undo each other.
            Assert.Equal(100, Winkel.vonDEGzuGON(90), 10);
            Assert.Equal(90, Winkel.vonGONzuDEG(100), 10);
            Assert.Equal(Math.PI, Winkel.vonDEGzuRAD(180), 10);
            Assert.Equal(180, Winkel.vonRADzuDEG(Math.PI), 10);
            Assert.Equal(200, Winkel.vonRADzuGON(Math.PI), 10);
            Assert.Equal(Math.PI, Winkel.vonGONzuRAD(200), 10);
            Assert.Equal(5400, Winkel.vonDEGzuMINUTE(90), 10);
            Assert.Equal(1.5, Winkel.vonSEKUNDEzuDEG(5400), 10);
            Assert.Equal(54, Winkel.vonGONzuMINUTE(1), 10);
            Assert.Equal(1, Winkel.vonSEKUNDEzuGON(3240), 10);
            Assert.Equal(1, Winkel.vonRADzuMINUTE(Winkel.vonMINUTEzuRAD(1)), 10);
            // 180° is 648000 seconds; this larger value is compared to six places instead of ten.
            Assert.Equal(180 * 3600, Winkel.vonRADzuSEKUNDE(Math.PI), 6);
            Assert.Equal(2, Winkel.vonSEKUNDEzuMINUTE(Winkel.vonMINUTEzuSEKUNDE(2)), 10);
        }
    }
}
