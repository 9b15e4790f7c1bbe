/*
 * Provides two fixed lists of DaneClass items, each built from a Polish label and a number, with a
 * zero-numbered entry first.
 */
namespace Meltalix.Business.Sources
{
    using System.Collections.Generic;

    using Common.FK.Items;

    public static class MeltalixApiSources
    {
          /// <summary>
          /// The numbers go 0, then 10 to 25 in steps of 5. "Inne" is 25 here but 0 in
          /// DocumentsTypList, so the two lists' numbers must not be mixed.
          /// </summary>
          public static List<DaneClass> CatalogList()
        {
            return new List<DaneClass>()
            {
                new DaneClass("Nieokreślony", 0),
                new DaneClass("Zakupy towarów", 10),
                new DaneClass("Sprzedaż", 15),
                new DaneClass("Pozostałe koszty", 20),
                new DaneClass("Inne", 25),
            };
        }

        /// <summary>
        /// A new list on each call. The numbers go from 0 to 50 in steps of 10.
        /// </summary>
        public static List<DaneClass> DocumentsTypList()
        {
            return new List<DaneClass>()
            {
                new DaneClass("Inne", 0),
                new DaneClass("Deklaracja VAT", 10),
                new DaneClass("Deklaracja ZUS", 20),
                new DaneClass("Deklaracja PIT roczny", 30),
                new DaneClass("Bilans", 40),
                new DaneClass("Faktura", 50),
            };
        }

    }
}
