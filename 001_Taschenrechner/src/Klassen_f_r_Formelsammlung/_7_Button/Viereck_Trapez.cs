namespace Taschenrechner.Klassen_für_Formelsammlung._7_Button
{
    /// <summary>
    /// Holds no state or calculation; constructing it has no effect.
    /// </summary>
    class Viereck_Trapez
    {
        public Viereck_Trapez()
        {

        }
    }
}
