/*
 * A JPK code entry with Rodzaj, Typ, Kod and Nazwa. ToString joins Kod "X1" and Nazwa "Opis" as
 * "X1 - Opis".
 */
using Common.Enums;

namespace Meltalix.Data.Items
{
    public class KodJPKVatItem
    {
        public int Id { get; set; }
        public JpkKodRodzaj Rodzaj { get; set; }
        public JpkKodTyp Typ { get; set; }
        public string Kod { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public string ZjeId { get; set; } = string.Empty;

        public override string ToString()
        {
            return Kod + " - " + Nazwa;
        }
    }
}
