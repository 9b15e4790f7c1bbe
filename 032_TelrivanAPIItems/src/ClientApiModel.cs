/*
 * Holds a client's string identifiers with two int fields, InvoiceCount and RodzajKsiegowosci.
 * None of them has an initializer, so the strings start null and the ints start at zero.
 */
namespace Telrivan.API.Items
{
    public class ClientApiModel
    {
        public string Id { get; set; }
        public string BiuroId { get; set; }
        public string Nip { get; set; }
        public string Nazwa { get; set; }
        public string LoginFK { get; set; }
        public string IdFK { get; set; }
        public string BiuroUser { get; set; }
        public int InvoiceCount { get; set; }
        public int RodzajKsiegowosci { get; set; }

    }
}
