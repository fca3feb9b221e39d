/*
 * Holds reduction ranges for soil-improvement binders in two forms: a shared static list of
 * structs with name, minimum and maximum reduction and density, and instances whose fields are
 * filled by calling one of four preset methods. The presets set index 1 to 4 in order; the list
 * holds only three entries and has no index.
 */
using System;
using System.Collections.Generic;

namespace Taschenrechner.Bodenverbesserung
{
    class ItemObjektBodenverbesserung_Class
    {
        /// <summary>
        /// Public and static, so every reader shares this one list; each read of the getter below
        /// refills it, and entries added elsewhere are lost.
        /// </summary>
        public static List<Bodenverbesserung_Struct> Bodenverbesserung_Liste = new List<Bodenverbesserung_Struct>();
        public struct Bodenverbesserung_Struct
        {
            public string Name;
            public double minimale_Reduktion;
            public double maximale_Reduktion;
            /// <summary>
            /// Density exists only in the list entries; instances carry no density field.
            /// </summary>
            public double Dichte;
        }

        private string name;
        private double reduktion_min;
        private double reduktion_max;
        /// <summary>
        /// Stays 0 until a preset method is called.
        /// </summary>
        private int index;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public double Reduktion_min
        {
            get
            {
                return reduktion_min;
            }
            set
            {
                reduktion_min = value;
            }
        }

        public double Reduktion_max
        {
            get
            {
                return reduktion_max;
            }
            set
            {
                reduktion_max = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public static List<Bodenverbesserung_Struct> Get_Bodenverbesserung_Objekte_Liste
        {
            get
            {
                // Clearing first keeps the list at three entries; without it each read would
                // append another three.
                Bodenverbesserung_Liste.Clear();
                Bodenverbesserung_Liste.Add(new Bodenverbesserung_Struct() { Name = "Feinkalk (Branntkalk)", minimale_Reduktion = 2, maximale_Reduktion = 2.5, Dichte = 2000.0 });
                Bodenverbesserung_Liste.Add(new Bodenverbesserung_Struct() { Name = "Mischbindemittel 50/50", minimale_Reduktion = 1, maximale_Reduktion = 1.5, Dichte = 2000.0 });
                Bodenverbesserung_Liste.Add(new Bodenverbesserung_Struct() { Name = "Mischbindemittel 30/70", minimale_Reduktion = 0.5, maximale_Reduktion = 1, Dichte = 2000.0 });
                return Bodenverbesserung_Liste;
            }
        }

        /// <summary>
        /// Each preset overwrites name, both reduction bounds and index together, with the same
        /// values as the list entry of that name.
        /// </summary>
        public void Feinkalk()
        {
            name = "Feinkalk (Branntkalk)";
            reduktion_min = 2.0;
            reduktion_max = 2.5;
            index = 1;
        }

        public void Mischbindemittel_50()
        {
            name = "Mischbindemittel 50/50";
            reduktion_min = 1.0;
            reduktion_max = 1.5;
            index = 2;
        }

        public void Mischbindemittel_30()
        {
            name = "Mischbindemittel 30/70";
            reduktion_min = 0.5;
            reduktion_max = 1;
            index = 3;
        }

        /// <summary>
        /// Minimum and maximum are equal here, so the range collapses to the single value 0.3.
        /// </summary>
        public void Zement()
        {
            name = "Zement";
            reduktion_min = 0.3;
            reduktion_max = 0.3;
            index = 4;
        }
    }
}
