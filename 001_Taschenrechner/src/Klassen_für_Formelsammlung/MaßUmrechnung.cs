/*
 * Converts a numeric string between metric units of length, area, volume and mass and returns the
 * result again as a string. Each method is named after the target unit and only converts when
 * currentMeasure equals that unit, with lastMeasure choosing the factor. The Q variants square the
 * length factor for areas, and the K variants cube it for volumes. Any unit pair a method does not
 * list, including the same unit twice, returns the input unchanged. An empty string also returns
 * unchanged.
 */
using System;


namespace Taschenrechner.Klassen_für_Formelsammlung
{
    class MaßUmrechnung
    {
        /// <summary>
        /// With the invariant culture, '.' is the decimal point whatever the system locale, and
        /// results are written with '.' too. A comma counts as a group separator, so "1,5" parses
        /// as 15. Divisors below 1, such as 0.1, are not exact in binary, so a result can carry a
        /// tiny rounding error.
        /// </summary>
        static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// These fields hold a result only until it is returned, and each branch writes the field
        /// named after lastMeasure. Where a parameter has the same name, such as mm in Millimeter,
        /// the parameter shadows the field.
        /// </summary>
        string mm, cm, dm, m, km;
        string g, kg, t;

        //Methoden für Millimeter "mm" : werten Distanzen auf und geben das umgerechnete Ergebnis zurück.
        public string Millimeter(string mm, string lastMeasure, string currentMeasure)
        {
            if (mm == "")
                return mm;

            else if (lastMeasure == "cm" && currentMeasure == "mm")
            {
                // Each divisor is one target unit expressed in the old unit. Since 1 mm = 0.1 cm,
                // 2.5 cm / 0.1 gives 25 mm.
                cm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / 0.1), cultInfo);
                return cm;
            }
            else if (lastMeasure == "dm" && currentMeasure == "mm")
            {
                dm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / 0.01), cultInfo);
                return dm;
            }
            else if (lastMeasure == "m" && currentMeasure == "mm")
            {
                m = Convert.ToString((Convert.ToDouble(mm, cultInfo) / 0.001), cultInfo);
                return m;
            }
            else if (lastMeasure == "km" && currentMeasure == "mm")
            {
                // Since 1 mm = 0.000001 km, "0.002" km gives 2000 mm.
                km = Convert.ToString((Convert.ToDouble(mm, cultInfo) / 0.000001), cultInfo);
                return km;
            }
            else
                return mm;
        }

        /// <summary>
        /// Area form of Millimeter with the same empty and unmatched rules, but every divisor is
        /// squared. So 1 cm² gives 100 mm², 1 dm² gives 10000 mm² and 1 m² gives 1000000 mm².
        /// </summary>
        public string QMillimeter(string mm, string lastMeasure, string currentMeasure)
        {
            if (mm == "")
                return mm;

            else if (lastMeasure == "cm" && currentMeasure == "mm")
            {
                cm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.1, 2))), cultInfo);
                return cm;
            }
            else if (lastMeasure == "dm" && currentMeasure == "mm")
            {
                dm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.01, 2))), cultInfo);
                return dm;
            }
            else if (lastMeasure == "m" && currentMeasure == "mm")
            {
                m = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.001, 2))), cultInfo);
                return m;
            }
            else if (lastMeasure == "km" && currentMeasure == "mm")
            {
                km = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.000001, 2))), cultInfo);
                return km;
            }
            else
                return mm;
        }

        /// <summary>
        /// Volume form with every divisor cubed. So 1 cm³ gives 1000 mm³ and 1 m³ gives about
        /// 1000000000 mm³. 1 km³ comes to about 1E+18, which Convert.ToString writes in exponent
        /// notation.
        /// </summary>
        public string KMillimeter(string mm, string lastMeasure, string currentMeasure)
        {

            if (mm == "")
                return mm;

            else if (lastMeasure == "cm" && currentMeasure == "mm")
            {
                cm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.1, 3))), cultInfo);
                return cm;
            }
            else if (lastMeasure == "dm" && currentMeasure == "mm")
            {
                dm = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.01, 3))), cultInfo);
                return dm;
            }
            else if (lastMeasure == "m" && currentMeasure == "mm")
            {
                m = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.001, 3))), cultInfo);
                return m;
            }
            else if (lastMeasure == "km" && currentMeasure == "mm")
            {
                km = Convert.ToString((Convert.ToDouble(mm, cultInfo) / (Math.Pow(0.000001, 3))), cultInfo);
                return km;
            }
            else
                return mm;
        }

        /// <summary>
        /// Target centimetres: "15" mm / 10 gives 1.5, 3 m / 0.01 gives 300 and 2 km / 0.00001
        /// gives 200000.
        /// </summary>
        public string Zentimeter(string cm, string lastMeasure, string currentMeasure)
        {

            if (cm == "")
                return cm;

            if (currentMeasure == "cm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / 10), cultInfo);
                return mm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / 0.1), cultInfo);
                return dm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(cm, cultInfo) / 0.01), cultInfo);
                return m;
            }
            else if (currentMeasure == "cm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(cm, cultInfo) / 0.00001), cultInfo);
                return km;
            }
            else
                return cm;
        }

        /// <summary>
        /// Squared divisors: 250 mm² / 100 gives 2.5 cm², and 1 m² / 0.01² gives 10000 cm².
        /// </summary>
        public string QZentimeter(string cm, string lastMeasure, string currentMeasure)
        {

            if (cm == "")
                return cm;

            if (currentMeasure == "cm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(10, 2)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.1, 2)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.01, 2)), cultInfo);
                return m;
            }
            else if (currentMeasure == "cm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.00001, 2)), cultInfo);
                return km;
            }
            else
                return cm;
        }

        /// <summary>
        /// Cubed divisors: 1000 mm³ gives 1 cm³, and 1 dm³ / 0.1³ gives 1000 cm³.
        /// </summary>
        public string KZentimeter(string cm, string lastMeasure, string currentMeasure)
        {

            if (cm == "")
                return cm;

            if (currentMeasure == "cm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(10, 3)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.1, 3)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "cm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.01, 3)), cultInfo);
                return m;
            }
            else if (currentMeasure == "cm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(cm, cultInfo) / Math.Pow(0.00001, 3)), cultInfo);
                return km;
            }
            else
                return cm;
        }

        /// <summary>
        /// Target decimetres: 50 mm / 100 gives 0.5, 30 cm / 10 gives 3, 1 m / 0.1 gives 10 and 1
        /// km / 0.0001 gives 10000.
        /// </summary>
        public string Decimeter(string dm, string lastMeasure, string currentMeasure)
        {

            if (dm == "")
                return dm;

            if (currentMeasure == "dm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / 100), cultInfo);
                return mm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / 10), cultInfo);
                return cm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(dm, cultInfo) / 0.1), cultInfo);
                return m;
            }
            else if (currentMeasure == "dm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(dm, cultInfo) / 0.0001), cultInfo);
                return km;
            }
            else
                return dm;
        }

        /// <summary>
        /// Squared divisors: 100 cm² gives 1 dm², 1 m² gives 100 dm² and 1 km² gives 100000000 dm².
        /// </summary>
        public string QDecimeter(string dm, string lastMeasure, string currentMeasure)
        {

            if (dm == "")
                return dm;

            if (currentMeasure == "dm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / Math.Pow(100, 2)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / Math.Pow(10, 2)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(dm, cultInfo) / (Math.Pow(0.1, 2))), cultInfo);
                return m;
            }
            else if (currentMeasure == "dm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(dm, cultInfo) / (Math.Pow(0.0001, 2))), cultInfo);
                return km;
            }
            else
                return dm;
        }

        /// <summary>
        /// Cubed divisors: 1000 cm³ gives 1 dm³ and 1 m³ gives 1000 dm³. For km the divisor 0.0001³
        /// is 1E-12, so 1 km³ gives about 1E+12 dm³.
        /// </summary>
        public string KDecimeter(string dm, string lastMeasure, string currentMeasure)
        {

            if (dm == "")
                return dm;

            if (currentMeasure == "dm" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / Math.Pow(100, 3)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(dm, cultInfo) / Math.Pow(10, 3)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "dm" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(dm, cultInfo) / (Math.Pow(0.1, 3))), cultInfo);
                return m;
            }
            else if (currentMeasure == "dm" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(dm, cultInfo) / (Math.Pow(0.0001, 3))), cultInfo);
                return km;
            }
            else
                return dm;
        }

        /// <summary>
        /// Target metres: 1500 mm / 1000 gives 1.5, 250 cm / 100 gives 2.5, 5 dm / 10 gives 0.5 and
        /// 2 km / 0.001 gives 2000.
        /// </summary>
        public string Meter(string m, string lastMeasure, string currentMeasure)
        {

            if (m == "")
                return m;

            if (currentMeasure == "m" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(m, cultInfo) / 1000), cultInfo);
                return mm;
            }
            else if (currentMeasure == "m" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(m, cultInfo) / 100), cultInfo);
                return cm;
            }
            else if (currentMeasure == "m" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(m, cultInfo) / 10), cultInfo);
                return dm;
            }
            else if (currentMeasure == "m" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(m, cultInfo) / 0.001), cultInfo);
                return km;
            }
            else
                return m;
        }

        /// <summary>
        /// Squared divisors: 10000 cm² gives 1 m², and 1 km² / 0.001² gives 1000000 m².
        /// </summary>
        public string QMeter(string m, string lastMeasure, string currentMeasure)
        {

            if (m == "")
                return m;

            if (currentMeasure == "m" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(1000, 2)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "m" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(100, 2)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "m" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(10, 2)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "m" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(0.001, 2)), cultInfo);
                return km;
            }
            else
                return m;
        }

        /// <summary>
        /// Cubed divisors: 1000000 cm³ gives 1 m³, 1000 dm³ gives 1 m³ and 1 km³ gives about
        /// 1000000000 m³.
        /// </summary>
        public string KMeter(string m, string lastMeasure, string currentMeasure)
        {

            if (m == "")
                return m;

            if (currentMeasure == "m" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(1000, 3)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "m" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(100, 3)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "m" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(10, 3)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "m" && lastMeasure == "km")
            {
                km = Convert.ToString((Convert.ToDouble(m, cultInfo) / Math.Pow(0.001, 3)), cultInfo);
                return km;
            }
            else
                return m;
        }

        /// <summary>
        /// Kilometre is the largest length unit, so every divisor is at least 1000 and results
        /// shrink. 1500 m gives 1.5 km, and 1 mm gives 0.000001, which Convert.ToString writes as
        /// 1E-06.
        /// </summary>
        public string Kilometer(string km, string lastMeasure, string currentMeasure)
        {

            if (km == "")
                return km;

            if (currentMeasure == "km" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(km, cultInfo) / 1000000), cultInfo);
                return mm;
            }
            else if (currentMeasure == "km" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(km, cultInfo) / 100000), cultInfo);
                return cm;
            }
            else if (currentMeasure == "km" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(km, cultInfo) / 10000), cultInfo);
                return dm;
            }
            else if (currentMeasure == "km" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(km, cultInfo) / 1000), cultInfo);
                return m;
            }
            else
                return km;
        }

        /// <summary>
        /// Squared divisors: 1000000 m² gives 1 km², and the mm divisor is 1E+12, so small areas
        /// come out in exponent notation.
        /// </summary>
        public string QKilometer(string km, string lastMeasure, string currentMeasure)
        {

            if (km == "")
                return km;

            if (currentMeasure == "km" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(1000000, 2)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "km" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(100000, 2)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "km" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(10000, 2)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "km" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(1000, 2)), cultInfo);
                return m;
            }
            else
                return km;
        }

        /// <summary>
        /// Cubed divisors: 1000000000 m³ gives 1 km³, and the mm divisor reaches 1E+18.
        /// </summary>
        public string KKilometer(string km, string lastMeasure, string currentMeasure)
        {

            if (km == "")
                return km;

            if (currentMeasure == "km" && lastMeasure == "mm")
            {
                mm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(1000000, 3)), cultInfo);
                return mm;
            }
            else if (currentMeasure == "km" && lastMeasure == "cm")
            {
                cm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(100000, 3)), cultInfo);
                return cm;
            }
            else if (currentMeasure == "km" && lastMeasure == "dm")
            {
                dm = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(10000, 3)), cultInfo);
                return dm;
            }
            else if (currentMeasure == "km" && lastMeasure == "m")
            {
                m = Convert.ToString((Convert.ToDouble(km, cultInfo) / Math.Pow(1000, 3)), cultInfo);
                return m;
            }
            else
                return km;
        }

        /// <summary>
        /// Grams are the smallest mass unit, so the value is multiplied: 2 kg gives 2000 g and 0.5
        /// t gives 500000 g. Only kg and t are recognised as lastMeasure.
        /// </summary>
        public string Gramm(string g, string lastMeasure, string currentMeasure)
        {

            if (g == "")
                return g;

            if (lastMeasure == "kg" && currentMeasure == "g")
            {
                kg = Convert.ToString((Convert.ToDouble(g, cultInfo) * 1000), cultInfo);
                return kg;
            }
            else if (lastMeasure == "t" && currentMeasure == "g")
            {
                t = Convert.ToString((Convert.ToDouble(g, cultInfo) * 1000000), cultInfo);
                return t;
            }
            else
                return g;
        }

        /// <summary>
        /// Grams are divided and tonnes multiplied: 1500 g / 1000 gives 1.5 kg, and 2 t * 1000
        /// gives 2000 kg.
        /// </summary>
        public string Kilogramm(string kg, string lastMeasure, string currentMeasure)
        {

            if (kg == "")
                return kg;

            if (lastMeasure == "g" && currentMeasure == "kg")
            {
                g = Convert.ToString((Convert.ToDouble(kg, cultInfo) / 1000), cultInfo);
                return g;
            }
            else if (lastMeasure == "t" && currentMeasure == "kg")
            {
                t = Convert.ToString((Convert.ToDouble(kg, cultInfo) * 1000), cultInfo);
                return t;
            }
            else
                return kg;
        }

        /// <summary>
        /// Both factors are divisors: 2500 kg / 1000 gives 2.5 t, and 1000000 g gives 1 t.
        /// </summary>
        public string Tonne(string t, string lastMeasure, string currentMeasure)
        {

            if (t == "")
                return t;

            if (lastMeasure == "g" && currentMeasure == "t")
            {
                g = Convert.ToString((Convert.ToDouble(t, cultInfo) / 1000000), cultInfo);
                return g;
            }
            else if (lastMeasure == "kg" && currentMeasure == "t")
            {
                kg = Convert.ToString((Convert.ToDouble(t, cultInfo) / 1000), cultInfo);
                return kg;
            }
            else
                return t;
        }
    }
}
