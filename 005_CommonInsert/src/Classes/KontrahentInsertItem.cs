/*
 * Extends KontrahentItem with two EwidencjaItem registers, a DaneClass group, a CountryItem, two
 * integer ids and an account string.
 */
using Common.FK.Items;
using Meltalix.Data.Items;

namespace Common.Insert.Classes
{
    /// <summary>
    /// Klasa używana tylko do dodawania kontrahentów do Bazy
    /// </summary>
    public class KontrahentInsertItem : KontrahentItem
    {
        public EwidencjaItem EwidencjaZakup { get; set; }
        public EwidencjaItem EwidencjaSprzedaz { get; set; }
        public DaneClass Grupa { get; set; }
        public CountryItem Panstwo { get; set; }
        public int RodzajID { get; set; }
        public int OdliczeniaID { get; set; }

        public KontrahentInsertItem()
        {
            // Grupa starts with Wartosc 1; the other reference properties stay null until a caller
            // sets them.
            Grupa = new DaneClass { Wartosc = 1 };
        }

        public string KontoAnalityczne { get; set; }

    }
}
