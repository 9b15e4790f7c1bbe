/*
 * Extension methods copy amounts from Enova VAT-7, DRA and PIT-5 declarations into flat result
 * objects. Most amounts are read by block and field name through one helper that falls back to
 * zero.
 */
using Meltalix.Data.DeklItems;
using Soneta.Deklaracje.PIT;
using Soneta.Deklaracje.VAT;
using Soneta.Deklaracje.ZUS;
using System;

namespace Common.Enova.Logic.Deklaracje
{
    public static class DeklaracjeExt
    {
      

        /// <summary>
        /// Three amounts are looked up by field name, while the carry-forward, refund and payable
        /// amounts come straight from the declaration's own properties.
        /// </summary>
        public static Vat7Deklaracja GetVat7Dane(this VAT7 d)
        {
            return new Vat7Deklaracja
            {
                VatNalezny = GetPoleDek(d, "VAT", "C"),
                ZPrzeniesienia = GetPoleDek(d, "Nadwyzka", "D1"),
                VatNaliczony = GetPoleDek(d, "Razem", "D3"), //suma zajetych pol
                DoPrzeniesienia = d.DoPrzeniesienia,
                DoZwrotu = d.NaKonto,
                PodatekVat = d.DoZaplaty,
            };
        }

        /// <summary>
        /// Reads the social, health and FEP amounts through their Value members rather than by
        /// field name.
        /// </summary>
        public static DraDeklaracja GetZusDRA(this DRA dra)
        {
            return new DraDeklaracja
            {
                Spoleczne = dra.Społeczne.Value,
                Zdrowotne = dra.Zdrowotne.Value,
                FpFgps = dra.FEP.Value,
            };
        }


        public static CitDeklaracja GetCITDane(this Soneta.Deklaracje.Deklaracja d)
        {
            return new CitDeklaracja();
        }

        /// <summary>
        /// Every amount goes through GetPoleDek, so a missing field yields 0 instead of an
        /// exception.
        /// </summary>
        public static Pit5Deklaracja GetPit5Dane(this PIT5 d)
        {
            return new Pit5Deklaracja
            {
                Przychod = GetPoleDek(d, "PrzychodRazem", "C"),
                Koszty = GetPoleDek(d, "KosztyRazem", "C"),
                Dochod = GetPoleDek(d, "DochodRazem", "C"),
                Podatek = GetPoleDek(d, "Podatek", "J3"),
            };
        }

        /// <summary>
        /// Callers pass the field name before the block, but the lookup takes the block first. Any
        /// exception from the lookup or conversion becomes 0m, so a real zero cannot be told apart
        /// from an unreadable field.
        /// </summary>
        private static decimal GetPoleDek(Soneta.Deklaracje.Deklaracja d, string pole, string blok)
        {
            try
            {
                return Convert.ToDecimal(d.GetWartoscPola(blok, pole));
            }
            catch
            {
                return 0m;
            }
        }
    }
}
