/*
 * Pairs a Nip with a Count; Nip starts empty and Count starts at zero.
 */
namespace Meltalix.Business.ExternalApiResults
{
    public class InvoiceCount
    {
        public string Nip { get; set; } = string.Empty;
        public int Count { get; set; }       
    }
}
