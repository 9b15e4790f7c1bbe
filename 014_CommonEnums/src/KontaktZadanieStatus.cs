using System.ComponentModel;

namespace Common.Enums
{
    public enum KontaktZadanieStatus
    {
        /// <summary>
        /// Zrealizowane has no Description and is shown by its name.
        /// </summary>
        [Description("W realizacji")]
        Wrealizacji = 0, 
        Zrealizowane = 1,
        // Name the CRM worker uses for a new task (same stored number).
        [Description("W realizacji")]
        NOWY = Wrealizacji
    }
}
