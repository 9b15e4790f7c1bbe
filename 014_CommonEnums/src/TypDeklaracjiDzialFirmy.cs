namespace Common.Enums
{
    public enum TypDeklaracjiDzialFirmy
    {
        /// <summary>
        /// Fixed values for the company department.
        /// </summary>
        Ksiegowosc = 0,
        Kadry = 1,

        // Names the other parts use for the two departments (same stored numbers).
        Księgowość = Ksiegowosc,
        Ksiegi = Ksiegowosc,
        DEKLARACJA = Ksiegowosc,
        Deklaracje = Ksiegowosc,
        Podatnik = Ksiegowosc,
        VAT = Ksiegowosc,
        Vat = Ksiegowosc,
        PIT = Ksiegowosc,
        Ogolny = Kadry,
        Podatki = Kadry,
        ZUS = Kadry,
        Platnik = Kadry,
        INNE = Kadry,

        Globalny = 2,
        Eskladki_wspolnik = 3
    }
}
