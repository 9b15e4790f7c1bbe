/*
 * Holds two data carriers: the document and ledger numbers returned after a VAT register entry is
 * created, and a contractor that carries two Enova subject kinds.
 */
using Meltalix.Data.Items;

namespace Common.Enova.Logic.Classes
{
    public class CreateResultItem
    {
        public string NrDokumentu { get; set; } = string.Empty;

        public string NrKsiegowy { get; set; } = string.Empty;
    }

    public class KontrahentEnovaItem : KontrahentItem
    {
        public RodzajPodmiotuEnov RodzajPodmiotuZakup { get; set; }
        public RodzajPodmiotuEnov RodzajPodmiotu { get; set; }
    }
}
