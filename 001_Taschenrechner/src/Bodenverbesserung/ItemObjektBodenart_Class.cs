/*
 * Defines five soil types, each with a bulk density and a flag for the binder suited to it. A
 * getter rebuilds the shared static list on every read. Each entry sets exactly one of the four
 * flags.
 */
using System.Collections.Generic;

namespace Taschenrechner.Bodenverbesserung
{
    class ItemObjektBodenart_Class
    {
        /// <summary>
        /// The getter clears and refills this same list. Any reference held to it sees the entries
        /// rebuilt on the next read, and anything added from outside is lost.
        /// </summary>
        public static List<Bodenart_Struct> Bodenart_Objekte_Liste = new List<Bodenart_Struct>();

        /// <summary>
        /// Returns the static list itself, not a copy, holding five entries after each read in the
        /// order shown: clayey, highly cohesive, coarse-grained, mixed-grained and mixed site
        /// soils.
        /// </summary>
        public static List<Bodenart_Struct> Get_Bodenart_Objekte_Liste
        {
            get
            {
                Bodenart_Objekte_Liste.Clear();
                Bodenart_Objekte_Liste.Add(                                                 // Combobox 1. Bodenart mit Allgemeinen Werten
                new Bodenart_Struct
                {
                    Name = "Toniger Boden",
                    Hoher_Kalkanteil = true,
                    Hoher_Zementanteil = false,
                    Mischbindemittel_50 = false,
                    Mischbindemittel_30 = false,
                    Dichte = 2000
                }
                );
                Bodenart_Objekte_Liste.Add(                                                 // Combobox 2. Bodenart mit Allgemeinen Werten
                new Bodenart_Struct
                {
                    Name = "Stark bindiger Boden",
                    Hoher_Kalkanteil = true,
                    Hoher_Zementanteil = false,
                    Mischbindemittel_50 = false,
                    Mischbindemittel_30 = false,
                    Dichte = 2100
                }
                );
                Bodenart_Objekte_Liste.Add(                                                 // Combobox 3. Bodenart mit Allgemeinen Werten
                    new Bodenart_Struct
                    {
                        Name = "Grobkörniger Boden",
                        Hoher_Kalkanteil = false,
                        Hoher_Zementanteil = true,
                        Mischbindemittel_50 = false,
                        Mischbindemittel_30 = false,
                        Dichte = 1700
                    }
                    );
                Bodenart_Objekte_Liste.Add(                                                 // Combobox 4. Bodenart mit Allgemeinen Werten
                    new Bodenart_Struct
                    {
                        Name = "Gemischtkörniger Boden",
                        Hoher_Kalkanteil = false,
                        Hoher_Zementanteil = false,
                        Mischbindemittel_50 = false,
                        Mischbindemittel_30 = true,
                        Dichte = 1800
                    }
                    );
                Bodenart_Objekte_Liste.Add(                                                 // Combobox 5. Bodenart mit Allgemeinen Werten
                    new Bodenart_Struct
                    {
                        Name = "Versch. Bodenarten p. Baustelle",
                        Hoher_Kalkanteil = false,
                        Hoher_Zementanteil = false,
                        Mischbindemittel_50 = true,
                        Mischbindemittel_30 = false,
                        Dichte = 2000
                    }
                    );
                return Bodenart_Objekte_Liste;
            }
        }               // Getter

        /// <summary>
        /// A mutable struct, so an entry read from the list is a copy; changing one of its fields
        /// does not change the list's element.
        /// </summary>
        public struct Bodenart_Struct
        {
            public string Name;
            /// <summary>
            /// Set only for the two cohesive soils, while the high cement flag is set only for the
            /// coarse-grained one.
            /// </summary>
            public bool Hoher_Kalkanteil;                                                       
            public bool Hoher_Zementanteil;
            /// <summary>
            /// Set only for the mixed site soils entry, while the 30 flag is set only for the
            /// mixed-grained entry.
            /// </summary>
            public bool Mischbindemittel_50;
            public bool Mischbindemittel_30;
            /// <summary>
            /// Values across the list range from 1700 for coarse-grained soil to 2100 for highly
            /// cohesive soil.
            /// </summary>
            public double Dichte;                                                               // Schüttdichte
        }

    }
}
