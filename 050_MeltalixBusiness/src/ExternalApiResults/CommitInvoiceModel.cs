/*
 * Holds an Indeks and a Pobral value, both empty rather than null by default.
 */
namespace Meltalix.Business.ExternalApiResults
{
    public class CommitInvoiceModel
    {
        public string Indeks { get; set; } = string.Empty;
        public string Pobral { get; set; } = string.Empty;
    }
}
