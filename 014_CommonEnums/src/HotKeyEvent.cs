namespace Common.Enums
{
    public enum HotKeyEvent
    {
        /// <summary>
        /// Fixed values for the hot-key actions.
        /// </summary>
        OpenPdf = 0,
        CopyPdf = 1,

        // Names the invoice opener uses for the actions above (same values).
        AltO = OpenPdf,
        AltC = CopyPdf
    }
}
