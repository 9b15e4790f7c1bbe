namespace Meltalix.Data.Items
{
    /// <summary>
    /// Phone block of a Customer XML document.
    /// </summary>
    public class Phone
    {
        public string Type { get; set; }
        public string Notes { get; set; }
        public string Main { get; set; }
        public string Number { get; set; }
    }
}
