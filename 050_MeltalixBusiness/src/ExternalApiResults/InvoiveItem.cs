/*
 * Flat record for one invoice entry. Every string member except DataSkanowania starts as an empty
 * string, so DataSkanowania is the only string that is null when unset.
 */
namespace Meltalix.Business.ExternalApiResults
{
    public class InvoiveItem
    {
        public string Status { get; set; } = string.Empty;
        public string StatusMsg { get; set; } = string.Empty;
        public int TypeDoc { get; set; }
        public string DocUrl { get; set; } = string.Empty;
        public string Xml { get; set; } = string.Empty;
        public string Indeks { get; set; } = string.Empty;
        public string Catalog { get; set; } = string.Empty;
        public string DataSkanowania { get; set; }
        /// <summary>
        /// The decimal RecognaizeQual starts at zero.
        /// </summary>
        public decimal RecognaizeQual { get; set; }
    }
}
