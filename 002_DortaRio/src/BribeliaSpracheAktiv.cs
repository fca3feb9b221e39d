namespace DortaRio
{
    /// <summary>
    /// One BribeliaMatrix value: the language-country code and whether that language is enabled.
    /// </summary>
    class BribeliaSpracheAktiv
    {
        public BribeliaSpracheAktiv(string Code , bool Aktiv)
        {
            LaenderCode = Code;
            IstAktiv = Aktiv;
        }

        public string LaenderCode { get; set; }
        public bool IstAktiv { get; set; }
    }
}
