/*
 * Supplies LeererOrdner, the base for these test classes, and tests the language dialog
 * FRM_Sprache. Each test gets a new temporary working folder, which is removed afterwards, along
 * with helpers that place and write Land.xml, click a control and find a control by name. The
 * tests cover which code a new dialog writes, choosing and saving with OK, discarding on cancel,
 * the fallback to de-DE, a parameter subfolder, the country list and the mapping from Bribelia to
 * a code. Parallel runs are turned off for the whole assembly because the tests change the
 * process-wide current directory and share the files under the data root.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DortaRio;
using gtc.Language;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DortaRio.Tests
{
    /// <summary>
    /// Each test runs in a new empty folder, which Mono takes as the base of C:\obmeno-pilot-data\.
    /// </summary>
    public abstract class LeererOrdner : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the old working
        /// folder before it is changed.
        /// </summary>
        private readonly string m_Vorher = Environment.CurrentDirectory;
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own folder
        /// name.
        /// </summary>
        protected readonly string Ordner = Path.Combine(Path.GetTempPath(), "dortario-" + Guid.NewGuid().ToString("N"));

        protected LeererOrdner()
        {
            Directory.CreateDirectory(Ordner);
            // xUnit creates a new instance for each test, so every test starts in its own empty
            // folder.
            Environment.CurrentDirectory = Ordner;
        }

        /// <summary>
        /// Where FRM_Sprache keeps Land.xml: LesenCode combines the data root with the folder, or
        /// with itself (on Mono a folder of the same name inside).
        /// </summary>
        protected static string LandXml(string Unterordner = "")
        {
            // With no subfolder the data root is combined with itself. With "Kasse1" the path
            // becomes C:\obmeno-pilot-data\Kasse1\Land.xml.
            return Path.Combine(Path.Combine(@"C:\obmeno-pilot-data\", Unterordner == "" ? @"C:\obmeno-pilot-data\" : Unterordner), "Land.xml");
        }

        protected static void SchreibeLand(string Code)
        {
            // The folder is created first because File.WriteAllText does not create missing
            // directories.
            Directory.CreateDirectory(Path.GetDirectoryName(LandXml()));
            // The code is inserted without escaping, which lets a test write broken XML on
            // purpose.
            File.WriteAllText(LandXml(), "<?xml version=\"1.0\"?><LandXML><Code>" + Code + "</Code></LandXML>");
        }

        /// <summary>
        /// A mouse click: raises the control's Click event.
        /// </summary>
        protected static void Klick(Control Element)
        {
            // OnClick is protected on Control, so reflection is the way to call it on an arbitrary
            // control.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Element, new object[] { EventArgs.Empty });
        }

        protected static Control Finde(Control Form, string Name)
        {
            // Searches every nested control. If no control has that name, Find returns an empty
            // array and the [0] index throws.
            return Form.Controls.Find(Name, true)[0];
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_Vorher;
            // The old working folder is restored first, so the test folder is no longer in use
            // when it is deleted along with its contents.
            Directory.Delete(Ordner, true);
        }
    }

    public class FRM_SpracheTests : LeererOrdner
    {
        /// <summary>
        /// Background colour that marks the selected country row.
        /// </summary>
        private static readonly Color Aktiv = Color.FromArgb(255, 204, 0);

        [Fact]
        public void NeuerDialogSchreibtDeDE()
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                Assert.Equal("de-DE", dialog.Code);
                // Building the dialog is enough to write Land.xml with the default code.
                Assert.Contains("de-DE", File.ReadAllText(LandXml()));
            }
        }

        [Fact]
        public void AuswahlMitOkWirdGespeichertUndBeimNaechstenStartGelesen()
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                // ShowDialog blocks until the dialog closes, so the clicks run in the Shown
                // handler once the modal form is on screen.
                dialog.Shown += (s, e) =>
                {
                    Assert.Equal(9, Finde(dialog, "PNL_Daten").Controls.Count);
                    Assert.Equal(Aktiv, Finde(dialog, "de-DE").BackColor);
                    // Clicking the second child of the fr-FR row moves the highlight from de-DE to
                    // fr-FR.
                    Klick(Finde(dialog, "fr-FR").Controls[1]);
                    Assert.Equal(Aktiv, Finde(dialog, "fr-FR").BackColor);
                    Assert.NotEqual(Aktiv, Finde(dialog, "de-DE").BackColor);
                    Klick(Finde(dialog, "BTN_OK"));
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("fr-FR", dialog.Code);
            }
            // A second dialog reads the saved code back from Land.xml.
            using (FRM_Sprache naechsterStart = new FRM_Sprache())
            {
                Assert.Equal("fr-FR", naechsterStart.Code);
            }
        }

        [Theory]
        [InlineData("BTN_Abbruch")]
        [InlineData("PIC_OBMENO_Logo")]
        public void AbbruchSchliesstOhneSpeichern(string Knopf)
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                dialog.Shown += (s, e) =>
                {
                    Klick(Finde(dialog, "en-GB"));
                    Klick(Finde(dialog, Knopf));
                };
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                // Both the cancel button and the logo close with Cancel, so the en-GB click is
                // dropped from both the dialog and the file.
                Assert.Equal("de-DE", dialog.Code);
            }
            Assert.Contains("de-DE", File.ReadAllText(LandXml()));
        }

        /// <summary>
        /// it-IT passes Landverfuegbar but is missing from verfuegbareSprachen. Like the unknown
        /// xx-XX, it falls back to de-DE, while en-GB is kept.
        /// </summary>
        [Theory]
        [InlineData("en-GB", "en-GB")]
        [InlineData("it-IT", "de-DE")]
        [InlineData("xx-XX", "de-DE")]
        public void CodeFaelltAufDeDEZurueck(string Code, string Erwartet)
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                dialog.Code = Code;
                Assert.Equal(Erwartet, dialog.Code);
                Assert.Equal(Erwartet, dialog.aktuellesLand.Code);
            }
        }

        [Theory]
        [InlineData("xx-XX", "de-DE")]
        [InlineData("it-IT", "it-IT")]
        public void UnbekannterOderInaktiverCodeInLandXmlGibtDeDE(string Code, string InDatei)
        {
            // A code in Land.xml that is not in the list yields de-DE. The file is then rewritten
            // with de-DE for xx-XX, but it-IT stays in the file.
            SchreibeLand(Code);
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                Assert.Equal("de-DE", dialog.Code);
                Assert.Equal("de-DE", dialog.aktuellesLand.Code);
                Assert.Equal(eGtcLanguage.cSpracheDeutsch, dialog.aktuellesLand.Bribelia);
            }
            Assert.Contains(InDatei, File.ReadAllText(LandXml()));
        }

        [Fact]
        public void ParameterVerzeichnisLiestUndSchreibtImUnterordner()
        {
            SchreibeLand("pl-PL");
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                // The code read from the root stays in effect and is written into the Kasse1
                // subfolder.
                dialog.ParameterVerzeichnis = @"C:\obmeno-pilot-data\Kasse1";
                Assert.Equal("pl-PL", dialog.Code);
                Assert.Contains("pl-PL", File.ReadAllText(LandXml("Kasse1")));
                dialog.Code = "en-US";
                // Writing now goes only to Kasse1, so the root file still holds pl-PL.
                Assert.True(dialog.SchreibenCode());
                Assert.Equal("en-US", dialog.LesenCode("Kasse1"));
                Assert.Contains("pl-PL", File.ReadAllText(LandXml()));
            }
        }

        [Fact]
        public void LaenderListe()
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                Assert.True(dialog.Landverfuegbar("it-IT"));
                Assert.False(dialog.Landverfuegbar("xx-XX"));
                // The keys come in this fixed order, nine in all, with no it-IT.
                Assert.Equal(new[] { "de-AT", "de-CH", "fr-CH", "de-DE", "fr-FR", "en-GB", "pl-PL", "cz-CZ", "en-US" }, dialog.verfuegbareSprachen().Keys);
            }
            // einLand is static. It splits a code into its language part ("cz") and its country
            // part ("CZ").
            Sprache land = FRM_Sprache.einLand("cz-CZ");
            Assert.Equal("cz", land.SprachCode);
            Assert.Equal("CZ", land.Land);
            Assert.Equal(eGtcLanguage.cSpracheCzech, land.Bribelia);
            Assert.Equal(new Size(48, 48), land.Bild_48.Size);
        }

        [Fact]
        public void BribeliaStelltDenCodeUm()
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                // Setting Bribelia changes the code: English gives en-GB and French gives fr-FR.
                // Russian has no entry in the list, so the code falls back to de-DE.
                dialog.aktuellesLand.Bribelia = eGtcLanguage.cSpracheEnglisch;
                Assert.Equal("en-GB", dialog.Code);
                dialog.aktuellesLand.Bribelia = eGtcLanguage.cSpracheFranzoesisch;
                Assert.Equal("fr-FR", dialog.Code);
                dialog.aktuellesLand.Bribelia = eGtcLanguage.cSpracheRussisch;
                Assert.Equal("de-DE", dialog.Code);
            }
        }
    }
}
