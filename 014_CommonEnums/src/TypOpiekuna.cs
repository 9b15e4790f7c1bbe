using System.ComponentModel;

namespace Common.Enums
{
    public enum TypOpiekuna
    {
        /// <summary>
        /// Kadry has no Description and is shown by its name.
        /// </summary>
        [Description("Księgowość")]
        Ksiegowosc = 0,
        Kadry = 1,

        // Names the other parts use for the kinds above (same stored numbers).
        [Description("Księgowość")]
        ksiegowy = Ksiegowosc,
        [Description("Księgowość")]
        Prowadzacy = Ksiegowosc,
        kadrowy = Kadry
    }
}
