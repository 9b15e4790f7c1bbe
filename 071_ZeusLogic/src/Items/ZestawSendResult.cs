namespace Zeus.Logic.Items
{
    /// <summary>
    /// Outcome of sending one set through Płatnik.
    /// </summary>
    public class ZestawSendResult
    {
        public bool IsZestawSend { get; set; }
        public string Error { get; set; } = string.Empty;
        public bool FatalError { get; set; }
        public bool OpenWyslijWizardError { get; set; }
    }
}
