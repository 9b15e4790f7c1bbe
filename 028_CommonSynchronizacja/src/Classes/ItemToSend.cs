/*
 * Pairs a contractor and its tax item with a display name and a period. The period is fixed at
 * construction because its setter is private.
 */
using Meltalix.DB.Model;
using Meltalix.Data.Items;

namespace Common.Synchronizacja.Classes
{
    public  class ItemToSend
    {
        public string Okres { get; private set; }
        public string KontrhaneName { get; set; } = string.Empty;

        public ItemToSend(string okres)
        {
            Okres = okres;
        }

        public Kontrahenci Kontrahent { get; set; }

        public Podatek Podatek { get; set; }
    }
}
