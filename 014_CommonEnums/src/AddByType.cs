namespace Common.Enums
{
    public enum AddByType
    {
        /// <summary>
        /// Values are fixed numbers, so they can be stored; do not renumber them.
        /// </summary>
        NIP = 0,
        PESEL = 1,
        Akronim = 2,
        // Entered by hand (the default of a new contractor item).
        Manualny = 3
    }
}
