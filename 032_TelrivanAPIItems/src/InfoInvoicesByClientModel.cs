/*
 * Holds a count, Ilosc, with two strings that start empty rather than null.
 */
namespace Telrivan.API.Items
{
    public class InfoInvoicesByClientModel
    {
        public int Ilosc { get; set; }
        public string NazwaKnt { get; set; } = string.Empty;
        public string Id { get; set; } = string.Empty;
    }
}
