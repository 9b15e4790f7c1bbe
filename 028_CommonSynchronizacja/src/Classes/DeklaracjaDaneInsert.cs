/*
 * Reads amounts from a declaration record's numbered fields into decimal dictionaries with fixed
 * keys, one method per form kind. Each method first adds every key at zero, so callers can index
 * any key without checking. It then reads specific field numbers through GetWartoscPola, but only
 * when the form version is one the method knows. For any other version every amount stays zero.
 * GetWartoscPolaStr is the static counterpart that returns the raw text of a field without parsing
 * it.
 */
using Common.Insert.DB.V173;
using System.Collections.Generic;
using System.Linq;

namespace Common.Synchronizacja.Classes
{
    public class DeklaracjaDaneInsert
    {
        /// <summary>
        /// Fills the seven PIT-36 keys, and only for form version 20. For example, if field 53
        /// holds "1500,50", przychod becomes 1500.50.
        /// </summary>
        public Dictionary<string, decimal> GetPit36Dane(Common.Insert.DB.V173.dekl__Ewid d, int wersjaOryg)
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

            // The field numbers below belong to the layout of version 20, so reading them under
            // another version would pick up unrelated fields. Any other version returns all zeros.
            if (wersjaOryg == 20)
            {
                slownik["przychod"] = GetWartoscPola(d.dekl_Pole, 53);
                slownik["koszty"] = GetWartoscPola(d.dekl_Pole, 54);
                slownik["dochod"] = GetWartoscPola(d.dekl_Pole, 55);
                slownik["podatek"] = GetWartoscPola(d.dekl_Pole, 191);
                slownik["zaliczki"] = GetWartoscPola(d.dekl_Pole, 196);
                slownik["do_zaplaty"] = GetWartoscPola(d.dekl_Pole, 209);
                slownik["do_zwrotu"] = GetWartoscPola(d.dekl_Pole, 210);
            }

            return slownik;
        }

        /// <summary>
        /// Same seven keys as GetPit36Dane, filled only for version 10 and read from a different
        /// set of field numbers.
        /// </summary>
        public Dictionary<string, decimal> GetPit36LDane(Common.Insert.DB.V173.dekl__Ewid d, int wersjaOryg)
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
            if (wersjaOryg == 10)
            {
                slownik["przychod"] = GetWartoscPola(d.dekl_Pole, 13);
                slownik["koszty"] = GetWartoscPola(d.dekl_Pole, 14);
                slownik["dochod"] = GetWartoscPola(d.dekl_Pole, 15);
                slownik["podatek"] = GetWartoscPola(d.dekl_Pole, 43);
                slownik["zaliczki"] = GetWartoscPola(d.dekl_Pole, 48);
                slownik["do_zaplaty"] = GetWartoscPola(d.dekl_Pole, 55);
                slownik["do_zwrotu"] = GetWartoscPola(d.dekl_Pole, 56);
            }

            return slownik;
        }

        /// <summary>
        /// Returns only four keys, with no zaliczki, do_zaplaty or do_zwrotu. They are filled only
        /// for version 15, and podatek comes from field 62.
        /// </summary>
        public Dictionary<string, decimal> GetPit5Dane(Common.Insert.DB.V173.dekl__Ewid d, int wersjaOryg)
        {
            var slownik = new Dictionary<string, decimal>()
                                  {
                                      {"przychod", decimal.Zero},
                                      {"koszty", decimal.Zero},
                                      {"dochod", decimal.Zero},
                                      {"podatek", decimal.Zero},
                                  };

            if (wersjaOryg == 15)
            {
                slownik["przychod"] = GetWartoscPola(d.dekl_Pole, 19);
                slownik["koszty"] = GetWartoscPola(d.dekl_Pole, 20);
                slownik["dochod"] = GetWartoscPola(d.dekl_Pole, 21);
                slownik["podatek"] = GetWartoscPola(d.dekl_Pole, 62);
            }

            return slownik;
        }

        /// <summary>
        /// Uses the same fields 19 to 21 as GetPit5Dane for przychod, koszty and dochod, but only
        /// under version 3, and it takes podatek from field 41 instead of 62.
        /// </summary>
        public Dictionary<string, decimal> GetPit5LDane(Common.Insert.DB.V173.dekl__Ewid d, int wersjaOryg)
        {
            var slownik = new Dictionary<string, decimal>()
                                  {
                                      {"przychod", decimal.Zero},
                                      {"koszty", decimal.Zero},
                                      {"dochod", decimal.Zero},
                                      {"podatek", decimal.Zero},
                                  };

            if (wersjaOryg == 3)
            {
                slownik["przychod"] = GetWartoscPola(d.dekl_Pole, 19);
                slownik["koszty"] = GetWartoscPola(d.dekl_Pole, 20);
                slownik["dochod"] = GetWartoscPola(d.dekl_Pole, 21);
                slownik["podatek"] = GetWartoscPola(d.dekl_Pole, 41);
            }

            return slownik;
        }

        public Dictionary<string, decimal> GetVat7Dane(Common.Insert.DB.V173.dekl__Ewid d, int wersjaOryg)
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

            // Versions 14 and 17 fill the same six keys from shifted field numbers; for example,
            // vat_nalezny comes from field 36 in version 14 and field 41 in version 17. Any other
            // version falls through the switch and returns zeros.
            switch (wersjaOryg)
            {
                case 14:
                    slownik["vat_nalezny"] = GetWartoscPola(d.dekl_Pole, 36);
                    slownik["z_przeniesienia"] = GetWartoscPola(d.dekl_Pole, 37);
                    slownik["vat_naliczony"] = GetWartoscPola(d.dekl_Pole, 45);
                    slownik["do_przeniesienia"] = GetWartoscPola(d.dekl_Pole, 55);
                    slownik["do_zwrotu"] = GetWartoscPola(d.dekl_Pole, 51);
                    slownik["podatek_vat"] = GetWartoscPola(d.dekl_Pole, 48);
                    break;
                case 17:
                    slownik["vat_nalezny"] = GetWartoscPola(d.dekl_Pole, 41);
                    slownik["z_przeniesienia"] = GetWartoscPola(d.dekl_Pole, 42);
                    slownik["vat_naliczony"] = GetWartoscPola(d.dekl_Pole, 51);
                    slownik["do_przeniesienia"] = GetWartoscPola(d.dekl_Pole, 61);
                    slownik["do_zwrotu"] = GetWartoscPola(d.dekl_Pole, 57);
                    slownik["podatek_vat"] = GetWartoscPola(d.dekl_Pole, 54);
                    break;
            }

            return slownik;
        }

        /// <summary>
        /// Missing field gives zero. A comma is turned into a dot before parsing with the invariant
        /// culture, so "123.45" and "123,45" give the same amount under any culture; a malformed
        /// value throws.
        /// </summary>
        private decimal GetWartoscPola(ICollection<dekl_Pole> pola, int nr_pola)
        {
            // If several entries share the same field number, only the first one in the
            // collection's order is used. A null collection makes FirstOrDefault throw
            // ArgumentNullException.
            var pole = pola.FirstOrDefault(p => p.dp_NrPola == nr_pola);
            if (pole != null)
                return System.Convert.ToDecimal(pole.dp_Wartosc.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

            return decimal.Zero;
        }

        /// <summary>
        /// Static, so it can be called without an instance. It returns the stored text unparsed,
        /// with any comma left as it is, and gives an empty string when the field number is absent.
        /// </summary>
        public static string GetWartoscPolaStr(ICollection<dekl_Pole> pola, int nr_pola)
        {
            var pole = pola.FirstOrDefault(p => p.dp_NrPola == nr_pola);
            if (pole != null)
                return pole.dp_Wartosc;

            return string.Empty;
        }
    }
}
