namespace Zeus.Logic.Items
{
    /// <summary>
    /// A notice ready to send: its text and, for e-mail, its subject.
    /// </summary>
    public class MessageItems
    {
        public string Tresc { get; set; } = string.Empty;
        public string Temat { get; set; } = string.Empty;
    }
}
