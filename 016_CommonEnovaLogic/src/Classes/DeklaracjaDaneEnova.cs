/*
 * Turns Enova tax declarations into dictionaries of named decimal amounts, which EnovaDeklLoader
 * stores as the elements of a Podatek. Each method first seeds a fixed set of keys with 0, so
 * every key is always present. Most methods then overwrite those keys, either from declaration
 * properties or from form fields read through GetPoleDek, which turns any failure into 0.
 */
using Soneta.Deklaracje;
using Soneta.Deklaracje.PIT;
using Soneta.Deklaracje.VAT;
using Soneta.Deklaracje.ZUS;
using System;
using System.Collections.Generic;

namespace Common.Enova.Logic.Classes
{
    public class DeklaracjaDaneEnova
    {
        public Dictionary<string, decimal> GetVat7Dane(VAT7 d)
        {
            Dictionary<string, decimal> dane = new Dictionary<string, decimal>();
            // The keys are added first, so the dictionary always holds all six even when a field
            // read gives nothing. Add throws on a duplicate key, while the indexer assignments
            // below do not.
            dane.Add("vat_nalezny", 0);
            dane.Add("z_przeniesienia", 0);
            dane.Add("vat_naliczony", 0);
            dane.Add("do_przeniesienia", 0);
            dane.Add("do_zwrotu", 0);
            dane.Add("podatek_vat", 0);

            // GetPoleDek passes its arguments to GetWartoscPola as (block, field), so this reads
            // field "VAT" of block "C". A failed read gives 0 instead of an exception.
            dane["vat_nalezny"] = GetPoleDek(d, "VAT", "C");
            dane["z_przeniesienia"] = GetPoleDek(d, "Nadwyzka", "D1");
            dane["vat_naliczony"] = GetPoleDek(d, "Razem", "D3");
            // These three values come straight from VAT7 properties and do not go through
            // GetPoleDek. An exception here therefore reaches the caller.
            dane["do_przeniesienia"] = d.DoPrzeniesienia;
            dane["do_zwrotu"] = d.NaKonto;
            dane["podatek_vat"] = d.DoZaplaty;


            return dane;
        }

        public Dictionary<string, decimal> GetZusDRA(DRA dra)
        {
            Dictionary<string, decimal> dane = new Dictionary<string, decimal>
            {
                { "spoleczne", 0 },
                { "zdrowotne", 0 },
                { "fp_fgps", 0 }
            };
            dane["spoleczne"] = dra.Społeczne.Value;
            dane["zdrowotne"] = dra.Zdrowotne.Value;
            dane["fp_fgps"] = dra.FEP.Value;
            return dane;
        }

        public Dictionary<string, decimal> GetCITDane(Deklaracja d)
        {
            Dictionary<string, decimal> dane = new Dictionary<string, decimal>
            {
                { "przychod", 0 },
                { "koszty", 0 },
                { "dochod", 0 },
                { "podatek", 0 }
            };
            return dane;
        }

        public Dictionary<string, decimal> GetPit5Dane(PIT5 d)
        {
            Dictionary<string, decimal> dane = new Dictionary<string, decimal>();
            dane.Add("przychod", 0);
            dane.Add("koszty", 0);
            dane.Add("dochod", 0);
            dane.Add("podatek", 0);

            dane["przychod"] = GetPoleDek(d, "PrzychodRazem", "C");
            dane["koszty"] = GetPoleDek(d, "KosztyRazem", "C");
            dane["dochod"] = GetPoleDek(d, "DochodRazem", "C");
            dane["podatek"] = GetPoleDek(d, "Podatek", "J3");
            return dane;
        }

        private decimal GetPoleDek(Deklaracja d, string pole, string blok)
        {
            try
            {
                // Convert.ToDecimal turns a null field value into 0. Any exception from the lookup
                // or the conversion, such as a non-numeric value, is caught and also gives 0, so a
                // 0 cannot tell an empty field from a failed read.
                return Convert.ToDecimal(d.GetWartoscPola(blok, pole));
            }
            catch
            {
                return 0;
            }
        }
    }
}
