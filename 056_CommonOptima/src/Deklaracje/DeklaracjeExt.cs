/*
 * Maps a declaration's named values into typed result objects, one extension method per form kind,
 * each property read by field name through GetPoleDek. A field that is missing, null or not
 * convertible becomes 0, so these methods do not fail on absent data and every listed property
 * gets a value. OptimaDeklLoader calls them to fill Podatek.DeklaracjaItem.
 */
using Meltalix.Data.Items;
using System;
using CDNDeklaracje;
using Meltalix.Data.DeklItems;

namespace Common.Optima.Deklaracje
{
    public static class DeklaracjeExt
    {
        public static Vat7Deklaracja GetVat7Dane(this IDeklaracja2 d)
        {
            return new Vat7Deklaracja()
            {
                VatNalezny = GetPoleDek(d, "SprzedazVatRazem"),
                ZPrzeniesienia = GetPoleDek(d, "NadwyzkaZPoprzedniej"),
                VatNaliczony = GetPoleDek(d, "VatOdliczonyRazem"),
                DoPrzeniesienia = GetPoleDek(d, "DoPrzeniesienia"),
                DoZwrotu = GetPoleDek(d, "DoZwrotu"),
                PodatekVat = GetPoleDek(d, "VatDoZaplaty")
            };
        }

        public static CitDeklaracja GetCITDane(this IDeklaracja2 d)
        {
            return new CitDeklaracja()
            {
                Przychod = GetPoleDek(d, "Przychody"),
                Koszty = GetPoleDek(d, "KosztyUzyskania"),
                Dochod = GetPoleDek(d, "DochodCalkowity"),
                Podatek = GetPoleDek(d, "DoZaplaty")
            };
        }

        /// <summary>
        /// DoZwrotu is read from the "Nadplata" field and Podatek from "PodatekNarast", while
        /// DoZaplaty has its own field.
        /// </summary>
        public static Pit36Deklaracja GetPit36Dane(this IDeklaracja2 d)
        {
            return new Pit36Deklaracja()
            {
                Przychod = GetPoleDek(d, "DzialPrzychod"),
                Koszty = GetPoleDek(d, "DzialKoszty"),
                Dochod = GetPoleDek(d, "DzialDochod"),
                Podatek = GetPoleDek(d, "PodatekNarast"),
                Zaliczki = GetPoleDek(d, "ZaliczkiWplacone"),
                DoZaplaty = GetPoleDek(d, "DoZaplaty"),
                DoZwrotu = GetPoleDek(d, "Nadplata")
            };
        }

        /// <summary>
        /// Podatek is taken from the "DoZaplaty" field; there is no separate Zaliczki or DoZwrotu
        /// mapping here.
        /// </summary>
        public static Pit5Deklaracja GetPit5Dane(this IDeklaracja2 d)
        {
            return new Pit5Deklaracja()
            {
                Przychod = GetPoleDek(d, "DzialPrzychod"),
                Koszty = GetPoleDek(d, "DzialKoszty"),
                Dochod = GetPoleDek(d, "DzialDochod"),
                Podatek = GetPoleDek(d, "DoZaplaty"),
            };
        }

        /// <summary>
        /// Koszty comes from "RazemOdliczenia"; no Dochod is mapped.
        /// </summary>
        public static PPEDeklaracja GetPPEDane(this IDeklaracja2 d)
        {
            return new PPEDeklaracja()
            {
                Przychod = GetPoleDek(d, "PrzychodPRazem"),
                Koszty = GetPoleDek(d, "RazemOdliczenia"),
                Podatek = GetPoleDek(d, "ZaliczkaDoZaplaty"),
            };
        }

        /// <summary>
        /// Only PodatekVat is read from the declaration; the other five amounts are fixed at 0.
        /// </summary>
        public static Vat9MDeklaracja GetVat9MDane(this IDeklaracja2 d)
        {
            return new Vat9MDeklaracja()
            {
                VatNalezny = 0,
                ZPrzeniesienia = 0,
                VatNaliczony = 0,
                DoPrzeniesienia = 0,
                DoZwrotu = 0,
                PodatekVat = GetPoleDek(d, "ImportNabytekPodatek")
            };
        }

        /// <summary>
        /// Reads the raw value through the Wartosc indexer and converts it; null converts to 0, and
        /// any lookup or conversion exception is swallowed into 0.
        /// </summary>
        private static decimal GetPoleDek(IDeklaracja2 d, string pole)
        {
            try
            {
                return Convert.ToDecimal(d.Wartosc[pole]);
            }
            catch
            {
                return 0;
            }
        }
    }
}
