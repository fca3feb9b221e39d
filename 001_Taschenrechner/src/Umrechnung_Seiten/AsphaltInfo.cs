using System.Collections.Generic;

namespace Taschenrechner.Umrechnung_Seiten
{
    /// <summary>
    /// The asphalt types of the Asphaltrechner, saved with BHSerialize. The constructor leaves the
    /// list empty, because XmlSerializer appends the saved entries to it.
    /// </summary>
    public class AsphaltInfo
    {
        public List<AsphaltData> List_Asphalt = new List<AsphaltData>();

        /// <summary>
        /// Replaces the list with the standard asphalt types.
        /// </summary>
        public void Asphalt_Standart()
        {
            List_Asphalt.Clear();
            List_Asphalt.Add(new AsphaltData { Name = "Asphaltbeton", Dichte = 2400 });
            List_Asphalt.Add(new AsphaltData { Name = "Splittmastixasphalt", Dichte = 2450 });
            List_Asphalt.Add(new AsphaltData { Name = "Gussasphalt", Dichte = 2500 });
            List_Asphalt.Add(new AsphaltData { Name = "Asphaltbinder", Dichte = 2400 });
            List_Asphalt.Add(new AsphaltData { Name = "Asphalttragschicht", Dichte = 2350 });
            List_Asphalt.Add(new AsphaltData { Name = "Offenporiger Asphalt", Dichte = 2000 });
        }
    }

    /// <summary>
    /// One asphalt type: its name and density in kg/m³.
    /// </summary>
    public class AsphaltData
    {
        public string Name { get; set; }
        public double Dichte { get; set; }
    }
}
