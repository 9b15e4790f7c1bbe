/*
 * Collects account entries under one description. Each added entry gets a sequential Id and a
 * type, and later calls find entries by type to change an amount, check for a VAT entry or drop
 * it. Every lookup by type touches only the first matching entry, so a second entry of the same
 * type is never updated or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Symfonia.Classes
{
    public class KontoItem
    {
        #region Model


        /// <summary>
        /// Elementy dotyczące wpisania wartości na koncie
        /// </summary>
        public List<ElementKonta> Elements { get; set; }
        /// <summary>
        /// Opis
        /// </summary>
        public string Opis { get; set; } = string.Empty;


        public KontoItem()
        {
            Elements = new List<ElementKonta>();
        }

        /// <summary>
        /// Add element to list
        /// </summary>
        /// <param name="konto">Konto</param>
        /// <param name="kwota">Kwota</param>
        /// <param name="strona">Strona</param>
        public void AddElements(string konto, decimal kwota, StronaKonta strona, KontoItemType typ)
        {
            ElementKonta item = new ElementKonta
            {
                Konto = konto,
                Kwota = kwota,
                Strona = strona,
                Id = Elements.Count + 1,
                Typ = typ
            };
            Elements.Add(item);
        }

        public void UpdateByType(KontoItemType typ, decimal kwota)
        {
            // Only the first element of the given type gets the new amount; when none matches, the
            // call changes nothing.
            ElementKonta item = Elements.FirstOrDefault(q => q.Typ == typ);
            if (item == null)
                return;
            item.Kwota = kwota;
        }

        public bool IsVatElement()
        {
            // True when at least one element has the Vat type.
            return Elements.Count(q => q.Typ == KontoItemType.Vat) > 0;
        }

        public void RemoveVatElement()
        {
            // Removes just the first Vat element and does nothing when there is none.
            ElementKonta item = Elements.FirstOrDefault(f => f.Typ == KontoItemType.Vat);
            if(item == null)
                return;
            Elements.Remove(item);
        }
        #endregion
    }

    public class ElementKonta
    {

        public int Id { get; set; }
        public string Konto { get; set; } = string.Empty;
        public decimal Kwota { get; set; }
        public StronaKonta Strona { get; set; }
        public KontoItemType Typ { get; set; }
    }
}
