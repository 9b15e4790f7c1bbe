/*
 * Collects JPK VAT marking codes from sale invoices into Faktura.KodyJpkVAT. Init fills a map from
 * each canonical code to patterns that tolerate misread characters. SearchItem narrows the
 * document to lines containing "GTU" and tests every pattern against those lines as a
 * case-insensitive match bounded by whitespace. It then stores the distinct canonical codes it
 * found. Purchase documents get an empty list, and a document with no "GTU" line leaves the
 * property untouched.
 */
using DalreFen.AnalizeItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.KodyJpkVAT)]
    public class KodyJpkVATAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Init fills this through Dictionary.Add, which throws on a repeated key, so Init can run
        /// only once per instance.
        /// </summary>
        private readonly Dictionary<string, string[]> dictJpkVatCode = new Dictionary<string, string[]>();

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            InitJpkVat();
        }
        public override void SearchItem()
        {
            // Codes are only read from sale invoices; any other document gets an empty list rather
            // than null.
            if (!AnalizerParams.SaleInvoice)
            {
                Faktura.KodyJpkVAT = new List<KodJpkVatClass>();
                return;
            }

            // Only lines that mention GTU are searched, so codes such as MPP or TP count only when
            // they are printed on such a line.
            List<LineItem> item_lines = new List<LineItem>();
            foreach (LineItem l in Lines)
            {
                Regex r_gtu = new Regex("GTU", RegexOptions.IgnoreCase);
                Match mr_gtu = r_gtu.Match(l.Text);
                if (mr_gtu.Success)
                    item_lines.Add(l);
            }
            if (item_lines.Count == 0)
                return;

            // A set, so a code hit by several lines or patterns appears once; the list order
            // follows the set, not the document.
            HashSet<string> matched_values = new HashSet<string>();
            foreach (KeyValuePair<string, string[]> kv in dictJpkVatCode)
            {
                for (int i = 0; i < kv.Value.Length; i++)
                {
                    // The pattern must be bounded by the line start or end or by whitespace.
                    // "gtu_o5 " matches GTU_05 through (0|o) and IgnoreCase, while "GTU_05," and
                    // the "SW" inside "SWIFT" do not.
                    Regex regex = new Regex("(^|\\s)" + kv.Value[i] + "($|\\s)", RegexOptions.IgnoreCase);
                    foreach (LineItem l in item_lines)
                    {
                        Match mk = regex.Match(l.Text);
                        if (mk.Success)
                            matched_values.Add(kv.Key);
                    }
                }
            }
            // Each entry's Text is the canonical key, not the text as printed.
            Faktura.KodyJpkVAT = matched_values.Select<string, KodJpkVatClass>(x => new KodJpkVatClass { Text = x }).ToList();
        }
        private void InitJpkVat()
        {
            dictJpkVatCode.Add("GTU_01", new string[] { "GTU_(0|o)(1|i)" });
            dictJpkVatCode.Add("GTU_02", new string[] { "GTU_(0|o)2" });
            dictJpkVatCode.Add("GTU_03", new string[] { "GTU_(0|o)3" });
            dictJpkVatCode.Add("GTU_04", new string[] { "GTU_(0|o)4" });
            dictJpkVatCode.Add("GTU_05", new string[] { "GTU_(0|o)5" });
            dictJpkVatCode.Add("GTU_06", new string[] { "GTU_(0|o)6" });
            dictJpkVatCode.Add("GTU_07", new string[] { "GTU_(0|o)7" });
            dictJpkVatCode.Add("GTU_08", new string[] { "GTU_(0|o)8" });
            dictJpkVatCode.Add("GTU_09", new string[] { "GTU_(0|o)9" });
            dictJpkVatCode.Add("GTU_10", new string[] { "GTU_(1|i)(0|o)" });
            dictJpkVatCode.Add("GTU_11", new string[] { "GTU_(1|i)(1|i)" });
            dictJpkVatCode.Add("GTU_12", new string[] { "GTU_(1|i)2" });
            dictJpkVatCode.Add("GTU_13", new string[] { "GTU_(1|i)3" });
            dictJpkVatCode.Add("SW", new string[] { "SW" });
            dictJpkVatCode.Add("EE", new string[] { "EE" });
            dictJpkVatCode.Add("TP", new string[] { "TP" });
            dictJpkVatCode.Add("TT_WNT", new string[] { "TT_?WNT" });
            dictJpkVatCode.Add("TT_D", new string[] { "TT_?D" });
            dictJpkVatCode.Add("MR_T", new string[] { "MR_?T" });
            dictJpkVatCode.Add("MR_UZ", new string[] { "MR_?UZ" });
            dictJpkVatCode.Add("I_42", new string[] { "I_?42" });
            dictJpkVatCode.Add("I_63", new string[] { "I_?63" });
            dictJpkVatCode.Add("B_SPV", new string[] { "B_?SPV" });
            dictJpkVatCode.Add("B_SPV_DOSTAWA", new string[] { "B_?SPV_?DOSTAWA" });
            dictJpkVatCode.Add("B_MPV_PROWIZJA", new string[] { "B_?MPV_?PROWIZJA" });
            dictJpkVatCode.Add("MPP", new string[] { "MPP" });
            dictJpkVatCode.Add("IMP", new string[] { "IMP" });
            dictJpkVatCode.Add("RO", new string[] { "RO" });
            dictJpkVatCode.Add("WEW", new string[] { "WEW" });
            dictJpkVatCode.Add("FP", new string[] { "FP" });
            dictJpkVatCode.Add("VAT_RR", new string[] { "VAT_?RR" });
            dictJpkVatCode.Add("MK", new string[] { "MK" });
            dictJpkVatCode.Add("ZakupVAT_Marza", new string[] { "ZakupVAT_?Marza" });
        }

    }

}
