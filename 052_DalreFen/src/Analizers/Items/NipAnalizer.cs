/*
 * Finds the counterparty's NIP in the document lines and stores it, with its position, on
 * Faktura.Kontrahent. SearchItem first tries lines carrying a NIP label, then ten-character tokens
 * after letter-to-digit substitution, then the language's formatted digit patterns. Every
 * candidate must pass IsNipOK: digits only, a valid checksum, not the client's own number, not
 * excluded, and a first three digits found in the allowed prefix list. AfterSearch then uses a NIP
 * to load invoice patterns from the dictionary service.
 */
using Common.Functions.Validators;
using DalreFen.AnalizeItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.Nip)]
    public class NipAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Default formats such as 123-456-78-90 or 123 456 78 90; Init replaces them with the
        /// language's list.
        /// </summary>
        protected string[] wzorceNipNumer = new string[] {"[0-9]{3}-[0-9]{3}-[0-9]{2}-[0-9]{2}" ,
                                                           "[0-9]{3}-[0-9]{2}-[0-9]{2}-[0-9]{3}",
                                                           "[0-9]{2}-[0-9]{2}-[0-9]{3}-[0-9]{3}",
                                                           "[0-9]{3} [0-9]{3} [0-9]{2} [0-9]{2}",
                                                           "[0-9]{3} [0-9]{2} [0-9]{2} [0-9]{3}",
                                                           "[0-9]{3} [0-9]{3} [0-9]{4}"};

        protected string[] nipNamePrefix = new string[] { "NIP", "NLP", "N1P" };
        protected string nipRegex = @"\d{2,10}";
        protected List<string> regioReplace = new List<string> { "DE", "DB", "OB", "OE" };
        /// <summary>
        /// These are removed in order, so " -" and "- " go before the bare hyphen. "PL" and its
        /// substituted form "P1" strip a country prefix.
        /// </summary>
        protected string[] replaces_nip = new string[] { " -", "- ", "-", "—", "PL", "P1", "(", ")", "," };
        protected string client_nip = string.Empty;
        /// <summary>
        /// Null until Init. IsNipOK reads it for every candidate, so an empty list rejects all of
        /// them.
        /// </summary>
        protected List<string> nip_prefix = null;
        protected string[] wykluczenia = new string[] { "1111111111", "2222222222", "3333333333", "4444444444", "5555555555", "6666666666"
                                                 ,"7777777777", "8888888888", "9999999999", "0000000000", "0123456789", "1234567890" };


        public override void SearchItem()
        {
            ResultFakturaItem best_nip = GetNipByKeyWords();
            if (best_nip == null)
            {
                Dictionary<string, ResultFakturaItem> list = GetTmpNip(replaces_nip);
                // The pattern fallback runs only when no ten-character token was accepted. It uses
                // its own removal list, which also drops dots and apostrophes.
                if (list.Count == 0)
                    list = GetNipFromRegex(new string[] { ".", "'", "  ", "PL", "P1", "(", ")", "," });

                if (list.Count == 1)
                    best_nip = list.FirstOrDefault().Value;
                else if (list.Count > 1)
                    best_nip = SearchBestResult(list);

                // With no candidate at all, Kontrahent keeps whatever it held.
                if (best_nip == null)
                    return;
            }

            Faktura.Kontrahent.SetPosition(best_nip.Position);

            Faktura.Kontrahent.NIP = best_nip.Item.ToString();


        }

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura,
            List<ResultsItem> results, Lang.Lang lang,
            AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            SetLang(lang);
            // The client's own NIP is kept so that IsNipOK and GetNipByKeyWords can exclude it as
            // a counterparty.
            client_nip = analizerParams.ClientNip;
            nip_prefix = analizerParams.NipPrefix;
        }

        private void SetLang(Lang.Lang lang)
        {
            wzorceNipNumer = lang.Transalte.WzorceNipNumer;
            nipNamePrefix = lang.Transalte.NipNamePrefix;
            regioReplace = lang.Transalte.RegioReplace;
            nipRegex = lang.Transalte.NipRegex;
            wykluczenia = lang.Transalte.Wykluczenia;
        }

        protected override string ClearValue(string nip)
        {
            foreach (string r in replaces_nip)
                nip = nip.Replace(r, "");
            return nip;
        }

        /// <summary>
        /// Example: "NIP: 123-456-78-90" is uppercased and letter-mapped to "N1P: 123-456-78-90",
        /// and its hyphens are removed. Splitting on single spaces then yields the token
        /// "1234567890", which is kept if IsNipOK accepts it. Only the first line where a number
        /// appears is recorded.
        /// </summary>
        protected Dictionary<string, ResultFakturaItem> GetTmpNip(string[] replace)
        {
            Dictionary<string, ResultFakturaItem> list = new Dictionary<string, ResultFakturaItem>();
            foreach (LineItem l in Lines)
            {
                string text = ReplaceLineTxt(l.Text);
                foreach (string r in replace)
                    text = text.Replace(r, string.Empty);
                string[] ss = text.Split(' ');
                foreach (string tmps in ss)
                {
                    if (tmps.Length == 10)
                    {
                        SearchItemResult res = IsNipOK(tmps, l);
                        if (res.Ok)
                        {
                            if (!list.ContainsKey(tmps))
                                list.Add(tmps, new ResultFakturaItem(l, res.Position, tmps));
                        }
                    }

                }
            }

            return list;
        }

        protected Dictionary<string, ResultFakturaItem> GetNipFromRegex(string[] replace)
        {
            Dictionary<string, ResultFakturaItem> list = new Dictionary<string, ResultFakturaItem>();
            foreach (LineItem l in Lines)
            {
                string text = ReplaceLineTxt(l.Text);
                text = text.Replace(" -", "-").Replace("- ", "-");
                foreach (string r in replace)
                    text = text.Replace(r, string.Empty);

                foreach (var p in wzorceNipNumer)
                {

                    foreach (Match match in Regex.Matches(text, p))
                    {
                        string m = match.Value.Replace(" ", "").Replace("-", "");

                        SearchItemResult res = IsNipOK(m, l);
                        if (res.Ok)
                        {
                            if (!list.ContainsKey(m))
                                list.Add(m, new ResultFakturaItem(l, res.Position, m));
                        }

                    }
                }


            }
            return list;
        }
        /// <summary>
        /// Prefers a candidate whose original line contains "nip" or "n1". Next comes one that
        /// appears as a whole space-separated word of the raw line once hyphens are dropped, that
        /// is, one not produced by substitution or joining. Otherwise it returns the first entry
        /// enumerated.
        /// </summary>
        private ResultFakturaItem SearchBestResult(Dictionary<string, ResultFakturaItem> list)
        {
            foreach (KeyValuePair<string, ResultFakturaItem> kv in list)
            {
                string line = kv.Value.Line.Text.ToLower();
                if (line.IndexOf("nip") > -1 || line.IndexOf("n1") > -1)
                    return kv.Value;
            }
            foreach (KeyValuePair<string, ResultFakturaItem> kv in list)
            {
                string[] items = kv.Value.Line.Text.Split(' ');
                foreach (string i in items)
                {
                    string n = i.Replace("-", "");
                    if (n == kv.Key)
                        return kv.Value;
                }
            }
            return list.FirstOrDefault().Value;
        }

        /// <summary>
        /// Only lines whose uppercased text contains a label prefix are searched. Each such line is
        /// reduced to digits and spaces and passed through CutSpace, and every nipRegex match that
        /// IsNipOK accepts becomes a candidate. A line with several prefixes is scanned once per
        /// prefix, so duplicates can occur.
        /// </summary>
        protected ResultFakturaItem GetNipByKeyWords()
        {
            List<ResultFakturaItem> tmpNips = new List<ResultFakturaItem>();

            Regex reg = new Regex(nipRegex, RegexOptions.IgnoreCase);
            foreach (LineItem l in this.Lines)
            {
                foreach (string tmpP in nipNamePrefix)
                {
                    int indexNip = l.Text.ToUpper().IndexOf(tmpP);
                    if (indexNip > -1)
                    {
                        string line = GetWordDigitsWithSpace(l.Text).Replace("/", "7");
                        var maches = reg.Matches(CutSpace(line));

                        foreach (Match m in maches)
                        {
                            SearchItemResult res = IsNipOK(m.Value, l);
                            if (m.Success && res.Ok)
                                tmpNips.Add(new ResultFakturaItem(l, res.Position, m.Value));

                        }
                    }
                }
            }
            // Only the first candidate equal to the client's own NIP is removed.
            var curr_client_nip = tmpNips.FirstOrDefault(q => q.Item.ToString() == client_nip);
            if(curr_client_nip != null)
                tmpNips.Remove(curr_client_nip);

            return tmpNips.Count > 0 ? tmpNips[0] : null;
        }

        protected string GetWordDigitsWithSpace(string txt)
        {
            string value = string.Empty;

            foreach (char c in txt)
            {
                if (char.IsDigit(c) || c == ' ')
                    value += c;
            }


            return value;
        }
        /// <summary>
        /// The checks run in this order, and any failure returns a result with Ok false and no
        /// position. Only a number that passes every check gets a position from SearchPosition.
        /// </summary>
        private SearchItemResult IsNipOK(string nip, LineItem l)
        {
            SearchItemResult result = new SearchItemResult();

            if (!IsNipDigits(nip)) return result;

            if (!NipValidator.IsValidNIP(nip)) return result;

            if (client_nip == nip)
                return result;

            if (wykluczenia.Where(a => a == nip).Count() > 0) return result;

            if (nip_prefix.Where(y => y == nip.Substring(0, 3)).Count() > 0)
            {

                result.Position = SearchPosition(nip, l);
                result.Ok = true;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Returns true for an empty string, since no character fails.
        /// </summary>
        protected bool IsNipDigits(string nip)
        {
            foreach (char x in nip)
            {
                if (!Char.IsDigit(x)) return false;
            }
            return true;
        }


        protected string ReplaceLineTxt(string txt)
        {
            return txt.ToUpper().Replace("I", "1").Replace("S", "5").Replace("L", "1").Replace("O", "0").Replace("Q", "0").Replace("Ó", "0");
        }


        public override void AfterSearch()
        {
            base.AfterSearch();

            // For a sale invoice the client's own NIP selects the patterns; otherwise the
            // counterparty NIP found by SearchItem does.
            string nip = this.AnalizerParams.SaleInvoice ? client_nip : Faktura.Kontrahent.NIP;

            if (string.IsNullOrEmpty(nip))
                return;

            try
            {
                // A null result keeps the current patterns. Any exception from the lookup is
                // swallowed, which also leaves them unchanged.
                itemAnalizer.FvatPatterns = itemAnalizer.SlownikService.GetWzorceFvat(nip) ?? itemAnalizer.FvatPatterns;
            }
            catch { }
        }
    }
}
