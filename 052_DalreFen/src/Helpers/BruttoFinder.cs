/*
 * Checks whether an amount in a list equals a given net plus 23, 8 or 5 percent VAT, within a
 * small tolerance, and on a match records the net, rate, rate enum and VAT. The tolerance is a
 * fixed 0.005 for nets up to 10; above that it comes from per-rate tables that the constructor
 * takes from the chosen language. FindBrutto searches for one specific net and fills the result
 * properties. CheckValues only reports whether any two amounts in a list fit the net-plus-VAT
 * relation, and stores nothing.
 */
using DalreFen.DaneFaktury;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.Helpers
{
    public class BruttoFinder
    {
        /// <summary>
        /// Per-rate tolerance for nets above 10 and below 1000; the only constructor replaces it
        /// with the language's table, so these inline values are overwritten on construction.
        /// </summary>
        private readonly Dictionary<decimal, decimal> DELTA_KWOTY_DO1000 = new Dictionary<decimal, decimal>()
        {
            [0.23m] = 0.009m,
            [0.08m] = 0.005m,
            [0.05m] = 0.005m,
        };

        /// <summary>
        /// Per-rate tolerance for nets of 1000 or more; the constructor also replaces it.
        /// </summary>
        private readonly Dictionary<decimal, decimal> DELTA_KWOTY_OD1000 = new Dictionary<decimal, decimal>()
        {
            [0.23m] = 0.05m,
            [0.08m] = 0.05m,
            [0.05m] = 0.05m,
        };
        /// <summary>
        /// Rates tried by both search methods, fixed here for every language; a rate missing from
        /// the language's tolerance tables keeps the default tolerance of 0.009.
        /// </summary>
        private readonly Dictionary<StawkaVatMob, decimal> stawki_vat = new Dictionary<StawkaVatMob, decimal>()
        {
            [StawkaVatMob.vat23] = 0.23M,
            [StawkaVatMob.vat8] = 0.08M,
            [StawkaVatMob.vat5] = 0.05M,
        };
        public BruttoFinder(Lang.Lang lang)
        {
            DELTA_KWOTY_DO1000 = lang.Transalte.DELTA_KWOTY_DO1000;
            DELTA_KWOTY_OD1000 = lang.Transalte.DELTA_KWOTY_OD1000;
        }
        /// <summary>
        /// Netto, Vat, StawkaVat and StawkaVatMob keep the values of the last successful
        /// FindBrutto; a failed call leaves them unchanged.
        /// </summary>
        public decimal Netto { get; private set; } = default;
        public decimal Vat { get; private set; } = default;
        public decimal StawkaVat { get; private set; } = default;
        public StawkaVatMob StawkaVatMob { get; set; }

        public bool FindBrutto(decimal netto_val, List<decimal> kwoty)
        {
            List<decimal> sprawdzaj;
            // With fewer than five amounts, all of them are checked; otherwise only the three
            // largest, largest first, e.g. from 10.00, 20.00, 100.00, 123.00 and 150.00 only
            // 150.00, 123.00 and 100.00 remain.
            if (kwoty.Count < 5)
                sprawdzaj = kwoty;
            else
                sprawdzaj = kwoty.OrderByDescending(s => s).Take(3).ToList();
            for (int x = 0; x < sprawdzaj.Count; x++)
            {
                // An amount equal to the net is never treated as its own gross.
                if (sprawdzaj[x] == netto_val)
                    continue;
                // GetDecimalPlaces returns 100 when the net's text has no decimal point, so a net
                // such as 100m (no scale) or 12.345m is skipped on every pass and the method
                // returns false; 100.00m passes.
                if (GetDecimalPlaces(netto_val) > 2)
                    continue;

                foreach (KeyValuePair<StawkaVatMob, decimal> st in stawki_vat)
                {

                    var brutto = netto_val * st.Value + netto_val;
                    var delta = 0.009M;
                    // Tolerance tiers: a net up to 10 (negatives included) uses 0.005; above 10
                    // and below 1000 uses the DO1000 table; 1000 and above uses the OD1000 table;
                    // a rate missing from the table keeps 0.009.
                    if (netto_val <= 10)
                        delta = 0.005M;
                    else if (netto_val < 1000 && netto_val > 10)
                    {
                        if (DELTA_KWOTY_DO1000.ContainsKey(st.Value))
                            delta = DELTA_KWOTY_DO1000[st.Value];
                    }
                    else
                    {
                        if (DELTA_KWOTY_OD1000.ContainsKey(st.Value))
                            delta = DELTA_KWOTY_OD1000[st.Value];
                    }

                    // With the Polish tables, net 100.00 at 0.23 gives brutto 123.00 and delta
                    // 0.009, so any amount from 122.991 to 123.009 matches; the first candidate
                    // and rate that match end the search.
                    if (sprawdzaj[x] >= brutto - delta && sprawdzaj[x] <= brutto + delta)
                    {
                        StawkaVat = st.Value;
                        Netto = netto_val;
                        StawkaVatMob = st.Key;
                        // VAT is the matched amount minus the net, so it absorbs any difference
                        // allowed by the tolerance: net 1000.00 at 0.23 with delta 0.05 accepts
                        // 1230.04 and yields VAT 230.04.
                        var tmpVat = sprawdzaj[x] - netto_val;
                        Vat = tmpVat;
                        foreach (var v in sprawdzaj)
                        {
                            if (v == tmpVat || v == tmpVat - 0.01M || v == tmpVat + 0.01M)
                            {
                                Vat = tmpVat;
                                break;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        public bool CheckValues(List<decimal> kwoty)
        {
            // Removes duplicates and sorts the amounts ascending into a new list; the caller's
            // list is not changed.
            kwoty = kwoty.Distinct().OrderBy(s => s).ToList();
            foreach (var k in kwoty)
            {
                foreach (var st in stawki_vat)
                {
                    // Each amount in turn is taken as a net and each rate is tried, using the same
                    // tolerance tiers as FindBrutto.
                    decimal netto = k;
                    decimal vat = netto * st.Value;
                    var brutto = netto + vat;
                    var delta = 0.009M;
                    if (netto <= 10)
                        delta = 0.005M;
                    else if (netto < 1000 && netto > 10)
                    {
                        if (DELTA_KWOTY_DO1000.ContainsKey(st.Value))
                            delta = DELTA_KWOTY_DO1000[st.Value];
                    }
                    else
                    {
                        if (DELTA_KWOTY_OD1000.ContainsKey(st.Value))
                            delta = DELTA_KWOTY_OD1000[st.Value];
                    }
                    // Returns true as soon as a different amount lies within delta of that gross,
                    // e.g. {100.00, 123.00} is true through 100.00 at 0.23; an empty or
                    // single-amount list returns false.
                    if (kwoty.Any(c => c != k && c - delta <= brutto && c + delta >= brutto))
                        return true;
                }
            }
            return false;
        }

        private int GetDecimalPlaces(decimal n)
        {
            // The invariant culture always uses '.' as the separator, and decimal keeps trailing
            // zeros, so 1.50m gives 2 places.
            string[] parts = n.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
            if (parts.Length > 1)
            {
                var len = parts[1].Length;
                return len;
            }

            return 100;
        }
    }
}
