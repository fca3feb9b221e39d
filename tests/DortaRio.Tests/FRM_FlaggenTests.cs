/*
 * Tests the flag picker FRM_Flaggen and the crash log of the DortaRio program, each test running
 * in a fresh empty working folder from LeererOrdner. The picker tests check flag order, flag size,
 * layout, form size and placement, and that a click records the chosen code and closes the form.
 * The log tests run the built program under mono with a broken Land.xml, and call the program's
 * private logging method through reflection with a nested exception.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DortaRio.Tests
{
    public class FRM_FlaggenTests : LeererOrdner
    {
        [Fact]
        public void SenkrechtAktuelleSpracheZuerstUndKlickSetztCode()
        {
            using (FRM_Sprache sprache = new FRM_Sprache())
            {
                // The current language is set before the picker is built, so its flag is expected
                // in first place.
                sprache.Code = "pl-PL";
                FRM_Flaggen flaggen = new FRM_Flaggen(sprache, true, new Point(30, 40), FRM_Flaggen.Bildformate.mittel);
                flaggen.Show();
                Control.ControlCollection bilder = Finde(flaggen, "PNL_Flaggen").Controls;
                Assert.Equal(9, bilder.Count);
                Assert.Equal("pl-PL", bilder[0].Name);
                // In this vertical layout with the medium format each flag is 48 pixels, so the
                // second flag sits one image lower, at (0, 48).
                Assert.Equal(new Point(0, 48), bilder[1].Location);
                Assert.Equal(new Size(48, 48), ((PictureBox)bilder[1]).Image.Size);
                // Width is one 48-pixel image plus 3, and height is nine images stacked: 9 × 48 =
                // 432.
                Assert.Equal(new Size(3 + 48, 9 * 48), flaggen.Size);
                Assert.Equal(new Point(30, 40), flaggen.Location);
                // The click disposes the picker and stores en-US in neueLaendereinstellung, while
                // the FRM_Sprache passed in keeps pl-PL.
                Klick(Finde(flaggen, "en-US"));
                Assert.True(flaggen.IsDisposed);
                Assert.Equal("en-US", flaggen.neueLaendereinstellung.Code);
                Assert.Equal("pl-PL", sprache.Code);
            }
        }

        [Fact]
        public void WaagerechtMitWpfPunkt()
        {
            using (FRM_Sprache sprache = new FRM_Sprache())
            using (FRM_Flaggen flaggen = new FRM_Flaggen(sprache, false, new System.Windows.Point(10.7, 20.2), FRM_Flaggen.Bildformate.klein))
            {
                flaggen.Show();
                Control.ControlCollection bilder = Finde(flaggen, "PNL_Flaggen").Controls;
                // No code was set, so the default de-DE flag comes first.
                Assert.Equal("de-DE", bilder[0].Name);
                Assert.Equal(new Point(32, 0), bilder[1].Location);
                // Small flags are 32 pixels in a row: 3 + 9 × 32 = 291 wide and 32 high.
                Assert.Equal(new Size(3 + 9 * 32, 32), flaggen.Size);
                Assert.Equal(new Point(10, 20), flaggen.Location);
            }
        }
    }

    public class AbsturzprotokollTests : LeererOrdner
    {
        [Fact]
        public void AusnahmeBeimStartLandetImProtokoll()
        {
            // The unescaped "<" makes Land.xml invalid XML, so reading it at start-up throws.
            SchreibeLand("kaputt<");
            // The empty test folder is the working folder, so the program finds the broken
            // Land.xml written just before.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DortaRio.exe") + "\"")
            {
                WorkingDirectory = Ordner,
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            using (Process programm = Process.Start(start))
            {
                // Standard error is read to the end before waiting, so the child cannot block on a
                // full pipe while the test waits for it to exit.
                programm.StandardError.ReadToEnd();
                Assert.True(programm.WaitForExit(60000));
            }
            string protokoll = File.ReadAllText(Path.Combine(@"C:\obmeno-pilot-data\", "obmeno.log"));
            Assert.Contains("Exception caught: There is an error in XML document", protokoll);
            Assert.Contains("Target Sites:", protokoll);
        }

        [Fact]
        public void NieGeworfeneInnereAusnahmeLandetImProtokoll()
        {
            Exception aussen;
            try { throw new InvalidOperationException("aussen", new Exception("innen")); }
            catch (Exception ex) { aussen = ex; }
            // LogExceptionDetails is private and static, so it is reached through reflection. The
            // expected log holds the outer message, a newline and then the inner message, even
            // though the inner exception was never thrown on its own.
            typeof(FRM_Sprache).Assembly.GetType("DortaRio.Program").GetMethod("LogExceptionDetails", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { aussen });
            Assert.Contains("Exception caught: aussen\ninnen", File.ReadAllText(Path.Combine(@"C:\obmeno-pilot-data\", "obmeno.log")));
        }
    }
}
