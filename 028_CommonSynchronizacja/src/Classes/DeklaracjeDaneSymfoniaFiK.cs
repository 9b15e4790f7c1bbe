/*
 * Maps a Symfonia FK declaration into decimal dictionaries with fixed keys. The declaration
 * arrives as a dictionary from field number to text. Only GetVat7Dane reads data. It finds which
 * field numbers hold each amount by searching the supplied field descriptors, then reads those
 * numbers from the value dictionary. The PIT-36, PIT-5 and CIT methods return their keys at zero
 * without touching d. GetPoleDek turns a missing descriptor, a missing number or unparsable text
 * into zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Synchronizacja.Classes
{
    public class DeklaracjeDaneSymfoniaFiK
    {

        public Dictionary<string, decimal> GetVat7Dane(Dictionary<int, string> d, List<SymfoniaPolaDeklaracji> polaDeklaracji)
        {
            var slownik = new Dictionary<string, decimal>()
                               {
                                   {"vat_nalezny", decimal.Zero},
                                   {"z_przeniesienia", decimal.Zero},
                                   {"vat_naliczony", decimal.Zero},
                                   {"do_przeniesienia", decimal.Zero},
                                   {"do_zwrotu", decimal.Zero},
                                   {"podatek_vat", decimal.Zero}
                               };

            // The descriptor is found by PoleDeklaracji, but the value is then read at its NrPola,
            // so these are two different numbers. SingleOrDefault returns null when nothing
            // matches but throws when more than one entry matches.
            var poleNalezny = polaDeklaracji.SingleOrDefault(x => x.PoleDeklaracji == 41);
            // The remaining descriptors are found by a case-sensitive substring match on the
            // description. If two descriptions contain the same phrase, SingleOrDefault throws and
            // the whole call fails.
            var poleNadwyzka = polaDeklaracji.SingleOrDefault(x => x.OpisPola.Contains("Kwota nadwyżki z poprzedniej deklaracji"));
            var poleNaliczony = polaDeklaracji.SingleOrDefault(x => x.OpisPola.Contains("Razem kwota podatku naliczonego do odliczenia"));
            var poleDoWplaty = polaDeklaracji.SingleOrDefault(x => x.OpisPola.Contains("Kwota podatku podlegającego wpłacie"));
            var poleDoZwrotu = polaDeklaracji.SingleOrDefault(x => x.OpisPola.Contains("Kwota do zwrotu"));
            var poleDoPrzeniesienia = polaDeklaracji.SingleOrDefault(x => x.OpisPola.Contains("Kwota do przeniesienia"));

            // When a descriptor was not found, ?. passes null, and GetPoleDek returns zero for
            // that key.
            slownik["vat_nalezny"] = GetPoleDek(d, poleNalezny?.NrPola);
            slownik["z_przeniesienia"] = GetPoleDek(d, poleNadwyzka?.NrPola);
            slownik["vat_naliczony"] = GetPoleDek(d, poleNaliczony?.NrPola);
            slownik["do_przeniesienia"] = GetPoleDek(d, poleDoPrzeniesienia?.NrPola);
            slownik["do_zwrotu"] = GetPoleDek(d, poleDoZwrotu?.NrPola);
            slownik["podatek_vat"] = GetPoleDek(d, poleDoWplaty?.NrPola);
            return slownik;
        }

        /// <summary>
        /// Returns all seven keys at zero; d is not read.
        /// </summary>
        public Dictionary<string, decimal> GetPit36Dane(Dictionary<int, string> d)
        {
            var slownik = new Dictionary<string, decimal>()
                                  {
                                      {"przychod", decimal.Zero},
                                      {"koszty", decimal.Zero},
                                      {"dochod", decimal.Zero},
                                      {"podatek", decimal.Zero},
                                      {"zaliczki", decimal.Zero},
                                      {"do_zaplaty", decimal.Zero},
                                      {"do_zwrotu", decimal.Zero}

                                  };
            return slownik;
        }

        /// <summary>
        /// Returns the four keys at zero without reading d.
        /// </summary>
        public Dictionary<string, decimal> GetPit5Dane(Dictionary<int, string> d)
        {
            var slownik = new Dictionary<string, decimal>()
                                  {
                                      {"przychod", decimal.Zero},
                                      {"koszty", decimal.Zero},
                                      {"dochod", decimal.Zero},
                                      {"podatek", decimal.Zero},
                                  };

            return slownik;
        }

        /// <summary>
        /// Returns the four keys at zero without reading d.
        /// </summary>
        public Dictionary<string, decimal> GetCITDane(Dictionary<int, string> d)
        {
            var slownik = new Dictionary<string, decimal>()
                                  {
                                      {"przychod", decimal.Zero},
                                      {"koszty", decimal.Zero},
                                      {"dochod", decimal.Zero},
                                      {"podatek", decimal.Zero},
                                  };

            return slownik;
        }

        /// <summary>
        /// A null field number gives zero before the lookup. A number missing from rs throws
        /// KeyNotFoundException, and text that does not parse throws FormatException; both are
        /// caught and give zero. For example, pole 45 with no entry 45 in rs returns 0.
        /// </summary>
        private decimal GetPoleDek(Dictionary<int, string> rs, int? pole)
        {
            if (!pole.HasValue)
            {
                return decimal.Zero;
            }
            try
            {
                return System.Convert.ToDecimal(rs[pole.Value]);
            }
            catch
            {
                return decimal.Zero;
            }
        }
    }
}
