/*
 * Checks the Bauhelfer's data classes without opening a window: the standard website and asphalt
 * lists, their XML save and load, the compaction tables and their clones, and the list files
 * shipped in the Default folder. xUnit makes a new instance of the class for each test and
 * disposes it afterwards, so every test gets its own temporary folder, and Dispose removes it with
 * everything in it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Taschenrechner.SchüttlagenInfo;
using Taschenrechner.Schnellzugriffe;
using Taschenrechner.Umrechnung_Klassen;
using Taschenrechner.Umrechnung_Seiten;
using Xunit;

namespace Bauhelfer.Tests
{
    public class DatenTests : IDisposable
    {
        /// <summary>
        /// Format N gives 32 hex digits without hyphens; the folder is only named here, not
        /// created.
        /// </summary>
        private readonly string m_Ordner = Path.Combine(Path.GetTempPath(), "bauhelfer-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Some tests never write a file, and Directory.Delete throws
            // DirectoryNotFoundException on a missing folder; the recursive delete also removes
            // the website test's subfolder.
            if (Directory.Exists(m_Ordner)) Directory.Delete(m_Ordner, true);
        }

        [Fact]
        public void SchnellzugriffeSpeichernLadenEinfuegenErsetzen()
        {
            Websites seiten = new Websites();
            seiten.Website_Standart();
            // Nine standard entries, six of them with an empty name.
            Assert.Equal(9, seiten.List_Websites.Count);
            Assert.Equal(6, seiten.List_Websites.Count(w => w.Name == ""));
            // Inserting at index 1 must leave the count at 9, so the list keeps its length.
            seiten.Website_Einfügen(seiten.List_Websites, "Wetter", "https://wetter.example", 1);
            Assert.Equal("Wetter", seiten.List_Websites[1].Name);
            Assert.Equal(9, seiten.List_Websites.Count);
            seiten.Website_Ersetzen(seiten.List_Websites, "Karte", "https://karte.example", 2);
            Assert.Equal("Karte", seiten.List_Websites[2].Name);

            // The subfolder is not created here, unlike in the asphalt test; the path goes to
            // SerializeToXML as it is.
            string datei = Path.Combine(m_Ordner, "OBMENO-Bauhelfer", "websites.xml");
            Taschenrechner.Schnellzugriffe.BHSerialize.SerializeToXML(seiten, datei);
            // All instances share one list, which still holds the entries: loading replaces them.
            Websites geladen = Taschenrechner.Schnellzugriffe.BHSerialize.DeSerializeFromXML(datei);
            Assert.Equal("Wetter", geladen.List_Websites[1].Name);
            Assert.Equal("https://karte.example", geladen.List_Websites[2].Pfad);
            Assert.Equal(9, geladen.List_Websites.Count);
        }

        [Fact]
        public void AsphaltSpeichernUndLadenOhneDoppelteEintraege()
        {
            AsphaltInfo asphalt = new AsphaltInfo();
            Assert.Empty(asphalt.List_Asphalt);
            asphalt.Asphalt_Standart();
            int anzahl = asphalt.List_Asphalt.Count;
            Assert.True(anzahl > 0);
            Assert.All(asphalt.List_Asphalt, a => Assert.InRange(a.Dichte, 1500, 3000));
            // The changed density and the extra entry show that loading gives back only the saved
            // list: the standard count plus one.
            asphalt.List_Asphalt[0].Dichte = 2222;
            asphalt.List_Asphalt.Add(new AsphaltData { Name = "Eigener", Dichte = 2100 });

            Directory.CreateDirectory(m_Ordner);
            string datei = Path.Combine(m_Ordner, "Asphalt.xml");
            Taschenrechner.Umrechnung_Seiten.BHSerialize.SerializeToXML(asphalt, datei);
            AsphaltInfo geladen = Taschenrechner.Umrechnung_Seiten.BHSerialize.DeSerializeFromXML(datei);
            Assert.Equal(anzahl + 1, geladen.List_Asphalt.Count);
            Assert.Equal(2222, geladen.List_Asphalt[0].Dichte);
            Assert.Equal("Eigener", geladen.List_Asphalt.Last().Name);

            // Asphalt_Standart clears the list first, so on a loaded list it restores the standard
            // count.
            geladen.Asphalt_Standart();
            Assert.Equal(anzahl, geladen.List_Asphalt.Count);
        }

        [Fact]
        public void SchuettlagenTabellen()
        {
            SchüttlagenInfoKlasse info = new SchüttlagenInfoKlasse();
            Assert.Equal(15, info.Get_List_AV.Count);
            Assert.Equal(10, info.Get_List_AV_Platte.Count);
            // Each row's heights must equal the fill height times 0.85, 0.75 and 0.65, rounded
            // half away from zero. A high fill height of 30 gives 25.5 → 26, 22.5 → 23 and 19.5 →
            // 20. Math.Round's default banker's rounding would give 22 for the middle one.
            Assert.All(info.Get_List_Schütthöhen, s =>
            {
                Assert.Equal(Math.Round(s.SchütthöheHigh * 0.85, MidpointRounding.AwayFromZero), s.KiesHigh);
                Assert.Equal(Math.Round(s.SchütthöheHigh * 0.75, MidpointRounding.AwayFromZero), s.SiebschuttHigh);
                Assert.Equal(Math.Round(s.SchütthöheHigh * 0.65, MidpointRounding.AwayFromZero), s.LehmHigh);
                Assert.Equal(Math.Round(s.SchütthöheLow * 0.85, MidpointRounding.AwayFromZero), s.KiesLow);
                Assert.Equal(Math.Round(s.SchütthöheLow * 0.65, MidpointRounding.AwayFromZero), s.LehmLow);
            });
            // Enum.GetNames orders names by value, so both enums need the same names in the same
            // order.
            Assert.Equal(Enum.GetNames(typeof(CL_Verdichter.eAV_Typ)), Enum.GetNames(typeof(CL_Schütthöhen.eAV_Typ)));
            Assert.All(info.Get_List_AV.Where(v => v.WA), v => Assert.EndsWith("_WA", v.Typ.ToString()));

            // The clone is a separate object: changing its Platte leaves the original at 0.29.
            CL_Verdichter kopie = info.Get_List_AV[0].Clone();
            kopie.Platte = 9;
            Assert.Equal(0.29, info.Get_List_AV[0].Platte);
        }

        [Fact]
        public void ListenEintragKopieIstUnabhaengig()
        {
            Combobox_Item_List eintrag = new Combobox_Item_List { Name = "Kies", Dichte = 1700, Gewicht_p_Stein = 2.5, Anzahl_p_Flaeche = 36, Index = 3 };
            // The clone's Dichte and its uint Anzahl_p_Flaeche are its own; Name, Gewicht_p_Stein
            // and Index are compared at once as one object array.
            Combobox_Item_List kopie = eintrag.Clone();
            kopie.Dichte = 1;
            kopie.Anzahl_p_Flaeche = 1;
            Assert.Equal(1700, eintrag.Dichte);
            Assert.Equal(36u, eintrag.Anzahl_p_Flaeche);
            Assert.Equal(new object[] { "Kies", 2.5, 3 }, new object[] { kopie.Name, kopie.Gewicht_p_Stein, kopie.Index });
        }

        /// <summary>
        /// The shipped lists must parse as the windows' ComboBox_Befüllen reads them.
        /// </summary>
        [Theory]
        [InlineData("Baustoffe", "Blöcke")]
        [InlineData("Baustoffe", "Steine")]
        [InlineData("Baustoffe", "Kieskorn")]
        [InlineData("Baustoffe", "Sandkorn")]
        [InlineData("Baustoffe", "Schluff_Tonkorn")]
        [InlineData("Baustoffe", "sonstige_Böden")]
        [InlineData("Palisaden_Stufen_Platten", "Palisaden_Stufen_Platten")]
        [InlineData("Pflastersteine", "Pflaster")]
        public void MitgelieferteListen(string Ordner, string Datei)
        {
            // The files are read from the test output folder, so the Default lists must be copied
            // there with the build.
            string[] zeilen = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default", Ordner, Datei));
            Assert.NotEmpty(zeilen);
            foreach (string zeile in zeilen)
            {
                // A line such as Name*1.5*36 splits into a name, a positive invariant-culture
                // number and, for paving stones, a positive count. A missing field or a non-number
                // throws and fails the test, and the line itself is the assert message.
                string[] teile = zeile.Split('*');
                Assert.NotEqual("", teile[0]);
                Assert.True(Convert.ToDouble(teile[1], CultureInfo.InvariantCulture) > 0, zeile);
                if (Ordner == "Pflastersteine") Assert.True(Convert.ToUInt32(teile[2], CultureInfo.InvariantCulture) > 0, zeile);
            }
        }
    }
}
