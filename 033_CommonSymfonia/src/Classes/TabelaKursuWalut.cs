/*
 * Holds one exchange-rate table keyed by currency code, where each entry has buy and sell rates
 * and its own ID.
 */
using System;
using System.Collections.Generic;

namespace Common.Symfonia.Classes
{
    public class TabelaKursuWalut
    {
        public Dictionary<string, KursWaluty> Waluty { get; set; } = new Dictionary<string, KursWaluty>();
        public int Id { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// A currency already in the table is replaced, not duplicated, so the last call for each
        /// code wins. Keys are case-sensitive, so "EUR" and "eur" are separate entries.
        /// </summary>
        public void AddKurs(int id, string waluta, decimal zakup, decimal sprzedaz)
        {
            if (Waluty.ContainsKey(waluta))
            {
                Waluty[waluta] = new KursWaluty(id, zakup, sprzedaz);
            }
            else
            {
                Waluty.Add(waluta, new KursWaluty(id, zakup, sprzedaz));
            }
        }

        /// <summary>
        /// Returns the mean of the buy and sell rates and passes out that rate's ID, so buy 4.00
        /// and sell 4.20 give 4.10.
        /// </summary>
        public decimal GetKurs(string waluta, out int idKursu)
        {
            KursWaluty v;
            Waluty.TryGetValue(waluta, out v);
            idKursu = v.Id;
            return v.Sredni;
        }
    }

    public class KursWaluty
    {
        public KursWaluty()
        {

        }

        public KursWaluty(int id, decimal zakup, decimal sprzedaz)
        {
            Id = id;
            Zakup = zakup;
            Sprzedaz = sprzedaz;
        }

        public int Id { get; set; }
        public decimal Zakup { get; set; }
        public decimal Sprzedaz { get; set; }
        public decimal Sredni
        {
            get
            {
                return (Zakup + Sprzedaz) / 2;
            }
        }
    }
}
