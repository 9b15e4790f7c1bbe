namespace RDPFileLib
{
    /// <summary>
    /// Kind of session information asked of WTSQuerySessionInformation (TerminalNative); it goes to
    /// the WTS API as its number. No caller asks for any yet, so no kind is named here.
    /// </summary>
    public enum WTS_INFO_CLASS
    {
    }
}
