/*
 * Groups a symbol, a list of KontoItem entries and an integer KontrolaBilansowania; the
 * constructor stores the given list reference without copying.
 */
using System.Collections.Generic;

namespace Common.Insert.Classes
{
    public class SzablonDekretu
    {
        public string Symbol { get; set; }
        public List<KontoItem> Konta { get; set; }
        public int KontrolaBilansowania { get; set; }

        public SzablonDekretu(string symbol, List<KontoItem> konta, int kontrola)
        {
            Symbol = symbol;
            Konta = konta;
            KontrolaBilansowania = kontrola;
        }
    }
}
