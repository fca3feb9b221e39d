/*
 * Holds a single language code string, empty until it is set.
 */
namespace DortaRio
{
    public class LandXML
    {
        public string Code { get { return m_Code; } set { m_Code = value; } }

        #region Felder
        private string m_Code = "";
        #endregion
    }
}
