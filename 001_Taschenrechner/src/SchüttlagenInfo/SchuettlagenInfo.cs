/*
 * Supplies three fixed lookup tables built from literal values. CL_Verdichter rows are keyed by an
 * eAV_Typ, CL_Platten rows by a display name with three flags, and CL_Schütthöhen rows hold a high
 * and a low value for four categories per eAV_Typ. Each getter on SchüttlagenInfoKlasse clears and
 * refills its private list on every read, so what it returns always matches the literals. The row
 * classes are plain property holders, each with a default constructor that zeroes everything and a
 * Clone that copies field by field.
 */
using System;
using System.Collections.Generic;

namespace Taschenrechner.SchüttlagenInfo
{
    class SchüttlagenInfoKlasse
    {
        /// <summary>
        /// The getter below returns this same list object on every read after refilling it. A
        /// reference kept from an earlier read therefore gets its contents rebuilt by the next
        /// read, and any changes a caller made to it are lost.
        /// </summary>
        private List<CL_Verdichter> List_AV = new List<CL_Verdichter>();
        public List<CL_Verdichter> Get_List_AV
        {
            get
            {
                List_AV.Clear();
                // The arguments are type, Platte, Schüttlage, VariableSchüttlage, WA. The V6 row
                // gives Platte 0.64, Schüttlage 0.60 and VariableSchüttlage 60, and the V6_WA row
                // repeats these with WA true; V8_WA and V10_WA mirror V8 and V10 in the same way.
                // The fifteen rows cover every enum member except None, each once.
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V3_mini, 0.29, 0.25, 40, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V3, 0.34, 0.30, 40, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V4, 0.44, 0.40, 50, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V6, 0.64, 0.60, 60, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V6_WA, 0.64, 0.60, 60, true));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V7, 0.73, 0.70, 70, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V7_X2, 0.94, 0.40, 60, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V7_city, 0.73, 0.35, 70, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V7_city_X2, 0.73, 0.20, 60, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V8, 0.82, 0.80, 80, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V8_X2, 0.94, 0.40, 60, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V8_WA, 0.82, 0.80, 80, true));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V10, 0.94, 0.90, 90, false));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_V10_WA, 0.94, 0.90, 90, true));
                List_AV.Add(new CL_Verdichter(CL_Verdichter.eAV_Typ.OBMENO_US_8_2, 0.24, 0.30, 60, false));
                return List_AV;
            }
        }

        private List<CL_Platten> List_Platte = new List<CL_Platten>();
        public List<CL_Platten> Get_List_AV_Platte
        {
            get
            {
                List_Platte.Clear();
                // The arguments are name, Breite, Schüttlage, then the V6, V8 and V10 flags. For
                // example, "Standard-Platte 1,60 m" has Breite 1.60, Schüttlage 0.20, V6 false,
                // and V8 and V10 true.
                List_Platte.Add(new CL_Platten("Standard-Platte 0,60 m", 0.64, 0.60, true, false, false));
                List_Platte.Add(new CL_Platten("Standard-Platte 0,80 m", 0.80, 0.80, true, true, true));
                List_Platte.Add(new CL_Platten("Standard-Platte 1,00 m", 1.00, 0.90, true, true, true));
                List_Platte.Add(new CL_Platten("Standard-Platte 1,20 m", 1.20, 0.50, true, true, true));
                List_Platte.Add(new CL_Platten("Standard-Platte 1,40 m", 1.40, 0.30, true, true, true));
                List_Platte.Add(new CL_Platten("Standard-Platte 1,60 m", 1.60, 0.20, false, true, true));
                List_Platte.Add(new CL_Platten("Standard-Platte 2,00 m", 2.00, 0.10, false, true, true));
                List_Platte.Add(new CL_Platten("Schaffuß-Platte 0,60 m", 0.64, 0.60, true, false, false));
                List_Platte.Add(new CL_Platten("Schaffuß-Platte 0,80 m", 0.80, 0.80, true, true, true));
                List_Platte.Add(new CL_Platten("Schaffuß-Platte 1,00 m", 1.00, 0.90, false, true, true));
                return List_Platte;
            }
        }

        private List<CL_Schütthöhen> List_Schütthöhen = new List<CL_Schütthöhen>();
        public List<CL_Schütthöhen> Get_List_Schütthöhen
        {
            get
            {
                List_Schütthöhen.Clear();
                // After type and name, the arguments alternate high and low for each pair:
                // Schütthöhe, Kies, Siebschutt, Lehm. The properties are declared in a different
                // order, with all High values first. In the V4 row this gives SchütthöheHigh 50,
                // SchütthöheLow 30, KiesHigh 43, KiesLow 26, SiebschuttHigh 38, SiebschuttLow 23,
                // LehmHigh 33, LehmLow 20. The three X2 rows share one name and the V6 numbers.
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V7_city_X2, "OBMENO V-Serie Stufe X2", 60, 40, 51, 34, 45, 30, 39, 26));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V7_X2, "OBMENO V-Serie Stufe X2", 60, 40, 51, 34, 45, 30, 39, 26));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V8_X2, "OBMENO V-Serie Stufe X2", 60, 40, 51, 34, 45, 30, 39, 26));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V4, "OBMENO-V4", 50, 30, 43, 26, 38, 23, 33, 20));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V6, "OBMENO-V6", 60, 40, 51, 34, 45, 30, 39, 26));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V7, "OBMENO-V7 Stufe X1/X3", 70, 50, 60, 43, 53, 38, 46, 33));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V8, "OBMENO-V8 Stufe X1/X3", 80, 60, 68, 51, 60, 45, 52, 39));
                List_Schütthöhen.Add(new CL_Schütthöhen(CL_Schütthöhen.eAV_Typ.OBMENO_V10, "OBMENO-V10 Stufe X1/X3", 90, 70, 77, 60, 68, 53, 59, 46));
                // Only eight types have a row here; V3_mini, V3, V6_WA, V7_city, V8_WA, V10_WA and
                // US_8_2 have none.
                return List_Schütthöhen;
            }
        }
    }

    public class CL_Verdichter
    {
        /// <summary>
        /// This is a separate type from CL_Schütthöhen.eAV_Typ, so converting between them needs a
        /// cast. Both declare the same members in the same order starting at None, so each name has
        /// the same underlying number in both.
        /// </summary>
        public enum eAV_Typ
        {
            None,
            OBMENO_V3_mini,
            OBMENO_V3,
            OBMENO_V4,
            OBMENO_V6,
            OBMENO_V6_WA,
            OBMENO_V7,
            OBMENO_V7_X2,
            OBMENO_V7_city,
            OBMENO_V7_city_X2,
            OBMENO_V8,
            OBMENO_V8_X2,
            OBMENO_V8_WA,
            OBMENO_V10,
            OBMENO_V10_WA,
            OBMENO_US_8_2,
        }

        public eAV_Typ Typ {get; set;}
        public double Platte { get; set; }
        public double Schüttlage { get; set; }
        public int VariableSchüttlage { get; set; }
        public bool WA { get; set; }

        /// <summary>
        /// Default state is Typ None and every number zero; Clone starts from this before copying.
        /// </summary>
        public CL_Verdichter()
        {
            this.Typ = eAV_Typ.None;
            this.Platte = 0;
            this.Schüttlage = 0;
            this.VariableSchüttlage = 0;
            this.WA = false;
        }

        public CL_Verdichter(eAV_Typ typ, double platte, double schüttlage, int variableSchüttlage, bool wa)
        {
            this.Typ = typ;
            this.Platte = platte;
            this.Schüttlage = schüttlage;
            this.VariableSchüttlage = variableSchüttlage;
            this.WA = wa;
        }

        /// <summary>
        /// Every property is a number, bool or enum, so the copy shares nothing with the original.
        /// </summary>
        public CL_Verdichter Clone()
        {
            CL_Verdichter cv = new CL_Verdichter();
            cv.Typ = this.Typ;
            cv.Platte = this.Platte;
            cv.Schüttlage = this.Schüttlage;
            cv.VariableSchüttlage = this.VariableSchüttlage;
            cv.WA = this.WA;
            return cv;
        }

    }

    public class CL_Schütthöhen
    {
        /// <summary>
        /// Same members in the same order as CL_Verdichter.eAV_Typ, so a cast between the two maps
        /// each name to the same name.
        /// </summary>
        public enum eAV_Typ
        {
            None,
            OBMENO_V3_mini,
            OBMENO_V3,
            OBMENO_V4,
            OBMENO_V6,
            OBMENO_V6_WA,
            OBMENO_V7,
            OBMENO_V7_X2,
            OBMENO_V7_city,
            OBMENO_V7_city_X2,
            OBMENO_V8,
            OBMENO_V8_X2,
            OBMENO_V8_WA,
            OBMENO_V10,
            OBMENO_V10_WA,
            OBMENO_US_8_2,
        }

        public eAV_Typ Typ { get; set; }
        public string Name { get; set; }
        public Double SchütthöheHigh { get; set; }
        public Double KiesHigh { get; set; }
        public Double SiebschuttHigh { get; set; }
        public Double LehmHigh { get; set; }
        public Double SchütthöheLow { get; set; }
        public Double KiesLow { get; set; }
        public Double SiebschuttLow { get; set; }
        public Double LehmLow { get; set; }

        /// <summary>
        /// Default state: type None, an empty name and every value zero.
        /// </summary>
        public CL_Schütthöhen()
        {
            Typ = eAV_Typ.None;
            Name = string.Empty;
            SchütthöheHigh = 0;
            SchütthöheLow = 0;
            KiesHigh = 0;
            KiesLow = 0;
            SiebschuttHigh = 0;
            SiebschuttLow = 0;
            LehmHigh = 0;
            LehmLow = 0;
        }

        public CL_Schütthöhen(eAV_Typ typ, string name, double schütthöhehigh, double schütthöhelow, double kieshigh, double kieslow, double siebschutthigh, double siebschuttlow, double lehmhigh, double lehmlow)
        {
            this.Typ = typ;
            this.Name = name;
            this.SchütthöheHigh = schütthöhehigh;
            this.SchütthöheLow = schütthöhelow;
            this.KiesHigh = kieshigh;
            this.KiesLow = kieslow;
            this.SiebschuttHigh = siebschutthigh;
            this.SiebschuttLow = siebschuttlow;
            this.LehmHigh = lehmhigh;
            this.LehmLow = lehmlow;
        }

        /// <summary>
        /// Name is a string, which is immutable, and every other member is a number or enum, so the
        /// clone is independent of the original.
        /// </summary>
        public CL_Schütthöhen Clone()
        {
            CL_Schütthöhen sH = new CL_Schütthöhen();
            sH.Typ = this.Typ;
            sH.Name = this.Name;
            sH.SchütthöheHigh = this.SchütthöheHigh;
            sH.SchütthöheLow = this.SchütthöheLow;
            sH.KiesHigh = this.KiesHigh;
            sH.KiesLow = this.KiesLow;
            sH.SiebschuttHigh = this.SiebschuttHigh;
            sH.SiebschuttLow = this.SiebschuttLow;
            sH.LehmHigh = this.LehmHigh;
            sH.LehmLow = this.LehmLow;
            return sH;
        }
    }

    /// <summary>
    /// One plate row: Typ holds the display name rather than an enum, and V6, V8 and V10 are
    /// per-row flags set by the table above.
    /// </summary>
    public class CL_Platten
    {
        public string Typ { get; set; }
        public double Breite { get; set; }
        public double Schüttlage { get; set; }
        public bool V6 { get; set; }
        public bool V8 { get; set; }
        public bool V10 { get; set; }

        public CL_Platten()
        {
            Typ = string.Empty;
            Breite = 0;
            Schüttlage = 0;
            V6 = false;
            V8 = false;
            V10 = false;
        }

        public CL_Platten(string typ, double breite, double schüttlage, bool v6, bool v8, bool v10)
        {
            this.Typ = typ;
            this.Breite = breite;
            this.Schüttlage = schüttlage;
            this.V6 = v6;
            this.V8 = v8;
            this.V10 = v10;
        }

        /// <summary>
        /// Same field-by-field copy as the other Clone methods; because strings are immutable, the
        /// result is independent.
        /// </summary>
        public CL_Platten Clone()
        {
            CL_Platten p = new CL_Platten();
            p.Typ = this.Typ;
            p.Breite = this.Breite;
            p.Schüttlage = this.Schüttlage;
            p.V6 = this.V6;
            p.V8 = this.V8;
            p.V10 = this.V10;
            return p;
        }
    }
        
}
