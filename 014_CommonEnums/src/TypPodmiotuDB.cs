namespace Common.Enums
{
    public enum TypPodmiotuDB
    {
        /// <summary>
        /// Fixed values for the database entity kind.
        /// </summary>
        KontrahentMob = 0,

        PodmiotAml = 1,

        // Filter value for DataLoaders.LoadKontrahenci: every kind.
        Wszystkie = 2,
        BiuroRachunkowe = 3
    }
}
