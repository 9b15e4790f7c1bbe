namespace Zeus.View.Modules
{
    /// <summary>
    /// Numery obrazków przycisków modułu ZeUS w liście obrazków okna modułu (images32x32).
    /// </summary>
    public static class BarImg
    {
        public const int Import = 4;
        public const int Send = 54;
        public const int SetTimeWysylka = 16;
        public const int AktualizujPlatnikow = 55;
    }
}
