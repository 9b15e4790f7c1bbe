/*
 * Holds three integer counts: IloscPracownikow, IloscUmow and Wlasciciele.
 */
namespace Meltalix.Data.Items
{
    public class KadryIloscPracUmowItem
    {
        public int IloscPracownikow { get; set; }
        public int IloscUmow { get; set; }
        public int Wlasciciele { get; set; }
    }
}
