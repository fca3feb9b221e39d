using Taschenrechner;
using Taschenrechner.Klassen_für_Formelsammlung._4_seitig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bauhelfer.Tests
{
    public class FormelsammlungTests
    {
        [Fact]
        public void RechteckAusLaengeUndBreite()
        {
            Viereck_Rechteck rechteck = new Viereck_Rechteck();
            rechteck.Initialize();
            Geometrieform.Btn1_number = 6;
            Geometrieform.Btn2_number = 4;
            rechteck.Berechnung("btn1", "btn2");
            Assert.Equal(24, Geometrieform.Btn3_number);
            Assert.Equal(20, Geometrieform.Btn4_number);
            Assert.Equal("", Geometrieform.Message);
        }
    }
}
