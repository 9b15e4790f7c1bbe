namespace Common.Enums
{
    public enum LicenseType
    {
        /// <summary>
        /// Eva is 100, set apart from the tiered licences.
        /// </summary>
        Basic = 0,
        Normal50 = 1,
        Unlimited = 2,
        Eva = 100,

        // Names the other parts use for the tiers above (same stored numbers).
        Light = Basic,
        Stadard = Normal50,
        Full = Unlimited,

        Demo = 3,
        FKFree = 4,
        Zeus = 5
    }
}
