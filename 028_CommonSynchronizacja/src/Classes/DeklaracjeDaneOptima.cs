/*
 * Turns an Optima declaration object into decimal dictionaries with fixed keys, one per form kind,
 * by reading named values through GetPoleDek. OptimaDeklLoader calls these methods after it has
 * worked out the declaration kind. Each method adds every key at zero and then overwrites the keys
 * it maps from a named field. Keys without a mapping stay zero. GetPoleDek catches every
 * exception, so an unknown field name or a value that cannot be converted gives zero instead of
 * stopping the load.
 */
using System;
using System.Collections.Generic;
using CDNDeklaracje;

namespace Common.Synchronizacja.Classes
{
    public class DeklaracjeDaneOptima
    {

        /// <summary>
        /// Uses the same six keys as the VAT7 methods for the other sources, so downstream code can
        /// treat results from every source alike.
        /// </summary>
        public Dictionary<string, decimal> GetVat7Dane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("vat_nalezny", decimal.Zero);
            slownik.Add("z_przeniesienia", decimal.Zero);
            slownik.Add("vat_naliczony", decimal.Zero);
            slownik.Add("do_przeniesienia", decimal.Zero);
            slownik.Add("do_zwrotu", decimal.Zero);
            slownik.Add("podatek_vat", decimal.Zero);

            // The Add calls above only make sure each key exists. These assignments replace all
            // six values with the declaration's fields.
            slownik["vat_nalezny"] = GetPoleDek(d, "SprzedazVatRazem");
            slownik["z_przeniesienia"] = GetPoleDek(d, "NadwyzkaZPoprzedniej");
            slownik["vat_naliczony"] = GetPoleDek(d, "VatOdliczonyRazem");
            slownik["do_przeniesienia"] = GetPoleDek(d, "DoPrzeniesienia");
            slownik["do_zwrotu"] = GetPoleDek(d, "DoZwrotu");
            slownik["podatek_vat"] = GetPoleDek(d, "VatDoZaplaty");
            return slownik;
        }

        /// <summary>
        /// do_zwrotu is read from the "Nadplata" field; the other six keys come from fields with
        /// matching meanings.
        /// </summary>
        public Dictionary<string, decimal> GetPit36Dane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("przychod", decimal.Zero);
            slownik.Add("koszty", decimal.Zero);
            slownik.Add("dochod", decimal.Zero);
            slownik.Add("podatek", decimal.Zero);
            slownik.Add("zaliczki", decimal.Zero);
            slownik.Add("do_zaplaty", decimal.Zero);
            slownik.Add("do_zwrotu", decimal.Zero);

            slownik["przychod"] = GetPoleDek(d, "DzialPrzychod");
            slownik["koszty"] = GetPoleDek(d, "DzialKoszty");
            slownik["dochod"] = GetPoleDek(d, "DzialDochod");
            slownik["podatek"] = GetPoleDek(d, "PodatekNarast");
            slownik["zaliczki"] = GetPoleDek(d, "ZaliczkiWplacone");
            slownik["do_zaplaty"] = GetPoleDek(d, "DoZaplaty");
            slownik["do_zwrotu"] = GetPoleDek(d, "Nadplata");
            return slownik;
        }

        /// <summary>
        /// There is no separate tax field here: podatek is read from "DoZaplaty".
        /// </summary>
        public Dictionary<string, decimal> GetPit5Dane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("przychod", decimal.Zero);
            slownik.Add("koszty", decimal.Zero);
            slownik.Add("dochod", decimal.Zero);
            slownik.Add("podatek", decimal.Zero);

            slownik["przychod"] = GetPoleDek(d, "DzialPrzychod");
            slownik["koszty"] = GetPoleDek(d, "DzialKoszty");
            slownik["dochod"] = GetPoleDek(d, "DzialDochod");
            slownik["podatek"] = GetPoleDek(d, "DoZaplaty");
            return slownik;
        }

        /// <summary>
        /// Like the PIT-5 mapping, podatek is read from "DoZaplaty" rather than from a tax-amount
        /// field.
        /// </summary>
        public Dictionary<string, decimal> GetCITDane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("przychod", decimal.Zero);
            slownik.Add("koszty", decimal.Zero);
            slownik.Add("dochod", decimal.Zero);
            slownik.Add("podatek", decimal.Zero);

            slownik["przychod"] = GetPoleDek(d, "Przychody");
            slownik["koszty"] = GetPoleDek(d, "KosztyUzyskania");
            slownik["dochod"] = GetPoleDek(d, "DochodCalkowity");
            slownik["podatek"] = GetPoleDek(d, "DoZaplaty");
            return slownik;
        }

        /// <summary>
        /// dochod is never assigned here, so it stays zero. koszty is read from the total of
        /// deductions.
        /// </summary>
        public Dictionary<string, decimal> GetPPEDane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("przychod", decimal.Zero);
            slownik.Add("koszty", decimal.Zero);
            slownik.Add("dochod", decimal.Zero);
            slownik.Add("podatek", decimal.Zero);
            slownik["przychod"] = GetPoleDek(d, "PrzychodPRazem");
            slownik["koszty"] = GetPoleDek(d, "RazemOdliczenia");
            slownik["podatek"] = GetPoleDek(d, "ZaliczkaDoZaplaty");
            return slownik;
        }

        /// <summary>
        /// Only podatek_vat is read from the declaration. The five assignments before it just
        /// restate the zeros already added.
        /// </summary>
        public Dictionary<string, decimal> GetVat9MDane(IDeklaracja2 d)
        {
            var slownik = new Dictionary<string, decimal>();
            slownik.Add("vat_nalezny", decimal.Zero);
            slownik.Add("z_przeniesienia", decimal.Zero);
            slownik.Add("vat_naliczony", decimal.Zero);
            slownik.Add("do_przeniesienia", decimal.Zero);
            slownik.Add("do_zwrotu", decimal.Zero);
            slownik.Add("podatek_vat", decimal.Zero);

            slownik["vat_nalezny"] = decimal.Zero;
            slownik["z_przeniesienia"] = decimal.Zero;
            slownik["vat_naliczony"] = decimal.Zero;
            slownik["do_przeniesienia"] = decimal.Zero;
            slownik["do_zwrotu"] = decimal.Zero;
            slownik["podatek_vat"] = GetPoleDek(d, "ImportNabytekPodatek");
            return slownik;
        }

        /// <summary>
        /// Convert.ToDecimal returns zero for a null value and parses strings with the current
        /// culture. Any exception, whether from get_Wartosc or from the conversion, also gives
        /// zero.
        /// </summary>
        private decimal GetPoleDek(IDeklaracja2 d, string pole)
        {
            try
            {
                return System.Convert.ToDecimal(d.get_Wartosc(pole));
            }
            catch
            {
                return decimal.Zero;
            }
        }
    }
}
