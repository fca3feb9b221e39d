using System;
using System.IO;
using DortaRio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DortaRio.Tests
{
    /// <summary>
    /// Each test runs in a new empty folder, which Mono takes as the base of C:\obmeno-pilot-data\.
    /// </summary>
    public abstract class LeererOrdner : IDisposable
    {
        private readonly string m_Vorher = Environment.CurrentDirectory;
        protected readonly string Ordner = Path.Combine(Path.GetTempPath(), "dortario-" + Guid.NewGuid().ToString("N"));

        protected LeererOrdner()
        {
            Directory.CreateDirectory(Ordner);
            Environment.CurrentDirectory = Ordner;
        }

        protected static string LandXml(string Unterordner = "")
        {
            return Path.Combine(Path.Combine(@"C:\obmeno-pilot-data\", Path.Combine(@"C:\obmeno-pilot-data\", Unterordner)), "Land.xml");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_Vorher;
            Directory.Delete(Ordner, true);
        }
    }

    public class FRM_SpracheTests : LeererOrdner
    {
        [Fact]
        public void NeuerDialogSchreibtDeDE()
        {
            using (FRM_Sprache dialog = new FRM_Sprache())
            {
                Assert.Equal("de-DE", dialog.Code);
                Assert.True(File.Exists(LandXml()));
                Assert.Contains("de-DE", File.ReadAllText(LandXml()));
            }
        }
    }
}
