namespace Meltalix.Data.Items
{
    /// <summary>
    /// Email block of a Customer XML document.
    /// </summary>
    public class Email
    {
        public string Notes { get; set; }
        public string Main { get; set; }
        public string Email1 { get; set; }
    }
}
