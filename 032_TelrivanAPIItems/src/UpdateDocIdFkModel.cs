/*
 * Holds three strings, Id, IdFk and CommitInvoice, with no logic.
 */
namespace Telrivan.API.Items
{
    public class UpdateDocIdFkModel
    {
        public string Id { get; set; }
        public string IdFk { get; set; }
        public string CommitInvoice { get; set; }
    }
}
