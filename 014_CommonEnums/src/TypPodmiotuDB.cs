namespace Common.Enums
{
    public enum TypPodmiotuDB
    {
        /// <summary>
        /// Fixed values for the database entity kind.
        /// </summary>
        KontrahentMob = 0,

        PodmiotAml = 1,

        // Names the other parts use for the kinds above (same stored numbers).
        Klient = KontrahentMob,
        klient = KontrahentMob,
        kontrahent = KontrahentMob,
        Normalny = KontrahentMob,
        Oryginalny = KontrahentMob,
        Odbiorca = KontrahentMob,

        // Filter value for DataLoaders.LoadKontrahenci: every kind.
        Wszystkie = 2,
        All = Wszystkie,
        None = Wszystkie,
        BiuroRachunkowe = 3
    }
}
