/*
 * Holds one selectable entry: a name, a density, a weight per stone, a count per area and a
 * position index, all as mutable properties. Clone gives callers an independent copy to change.
 */
using System;

namespace Taschenrechner.Umrechnung_Klassen
{
    public class Combobox_Item_List
    {
        string name;
        double dichte;
        double gewicht_p_stein;
        /// <summary>
        /// Unsigned, so the count per area can never hold a negative value; it is exposed as
        /// Anzahl_p_Flaeche.
        /// </summary>
        UInt32 anzahl_p_qm;
        int index;

        public string Name
        {
            get { return name; }
            set { this.name = value; }
        }
        public double Dichte
        {
            get { return dichte; }
            set { dichte = value; }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public double Gewicht_p_Stein
        {
            get { return gewicht_p_stein; }
            set { gewicht_p_stein = value; }
        }
        public UInt32 Anzahl_p_Flaeche 
        {
            get { return anzahl_p_qm; }
            set { anzahl_p_qm = value; }
        }
        /// <summary>
        /// Copies all five values into a new object; every field is numeric or a string, so
        /// changing the copy never alters the original.
        /// </summary>
        public Combobox_Item_List Clone()
        {
            Combobox_Item_List value = new Combobox_Item_List();
            value.name = this.Name;
            value.dichte = this.Dichte;
            value.gewicht_p_stein = this.Gewicht_p_Stein;
            value.anzahl_p_qm = this.Anzahl_p_Flaeche;
            value.index = this.Index;

            return value;
        }
    }
}
