namespace Common.Enums
{
    public enum TypIkony
    {
        /// <summary>
        /// Warning and OK take the implicit values 1 and 2.
        /// </summary>
        StartStop = 0,
        Warning,
        OK,

        // Names the import dialogs use for the icons above (same values).
        Brak = StartStop,
        Info = StartStop,
        Ok = OK,
        Sukces = OK,
        Blad = 3,
        Error = Blad
    }
}
