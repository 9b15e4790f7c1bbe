/*
 * Finds an invoice number in the recognised text lines of a document and stores it, with its
 * position, in Faktura.NrFaktury. Init loads language-specific word lists and drops lines whose
 * PozY is not above a total line; SearchItem then runs a fixed cascade of strategies and stops at
 * the first hit: text after the invoice keyword, the configured number patterns from
 * itemAnalizer.FvatPatterns, slash-containing tokens and prefix words, and finally key phrases.
 * Every strategy filters candidates through CheckNumer, which rejects dates, amounts, account-like
 * digit runs, tax IDs and similar look-alikes, and NumerClear normalises the winner. Init must run
 * before SearchItem because the word lists, NIP values and line filter are set there.
 */
using DalreFen.AnalizeItems;
using DalreFen.ApiItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.DaneFaktury.HelperItems;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.ANALIZE_NR_FAKTURY)]
    public class NumerFakturyAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Default word lists; Init overwrites each of these six arrays, and faktura_word, with the
        /// values from lang.Transalte. Entries here are used as regular expressions in some places
        /// and as plain substrings in others.
        /// </summary>
        private string[] nr_fvat_patterns = { "numer faktury","numerfaktury", "nr faktury", "faktura nr", "numer dok", "numer dokumentu", "faktura vat", "faktur[ay]", "numer[\\s]?faktury[\\s]?[:]?", "numer[\\s]?[:]?", "vat[\\s]?[:]?", "nr[\\s]?[:]?", "dokument","faktura nr[\\s]?[:]?","faktura vat[\\s]?[:]?","faktury", "aktura", "[l,i]nv[o,0][i,l]ce n[o,0]", "[l,i]dentyf[l,i]kat[o,0]r transakcj[l,i]" };
        /// <summary>
        /// Used as substrings by GetLinesWithSpecialWord and GetNumerBySpecialChar, as exact
        /// previous-token matches in GetShalhesCount, and as regex fragments in
        /// GetNumerWithKeyWord.
        /// </summary>
        private string[] slashes_special_word = { "FV", "FVAT", "FA/", "FK/", "FKOR/" };
        /// <summary>
        /// Regexes matched case-insensitively; GetNumerByPrefix reads the number after the match
        /// and GetLinesWithSpecialKeys selects the matching line plus the one after it.
        /// </summary>
        private string[] prefix_words = { "FAKT(URA|.+)[\\s]VAT", "FAKT(URA|.+)[\\s]NR", "(FAKT|.+)URA[\\s]NR" };
        private string[] keys_words = { "faktura vat", "faktura vat nr", "faktura nr", "numer faktury", "numer dokumentu", "numerfaktury", "nr faktury", "identyfikator transakcji" };
        /// <summary>
        /// The literal text "[pattern]" is replaced by a configured pattern in SearchByStaticWords,
        /// and the named group nr captures the number.
        /// </summary>
        private string[] static_words = { "faktura (vat|\\s) (?<nr>[pattern])" };
        private string[] sum_words = { "razem", "suma" };

        /// <summary>
        /// FirstAnalizer compares this against lower-cased line text, so it has to be lower case to
        /// ever match.
        /// </summary>
        private string faktura_word = "faktura vat";
        private string nip = string.Empty;
        private string nip_base = string.Empty;

        /// <summary>
        /// Start-anchored patterns used by IsWykluczenie; unlike the lists above, Init does not
        /// replace them.
        /// </summary>
        private readonly string[] wykluczenia = { "^[0-9]{2}-[0-9]{3}", "^[0-9]{1}-[0-9]{2}" };

        public NumerFakturyAnalizer() : base() { }

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            // Both NIP values are used by CheckNumer to reject candidates that occur inside the
            // client's or the contractor's tax ID.
            nip = analizerParams.ClientNip;
            nip_base = faktura.Kontrahent.NIP;

            nr_fvat_patterns = lang.Transalte.Nr_fvat_patterns;
            slashes_special_word = lang.Transalte.Slashes_special_word;
            prefix_words = lang.Transalte.Prefix_words;
            keys_words = lang.Transalte.Keys_words;
            static_words = lang.Transalte.Static_words;
            sum_words = lang.Transalte.Sum_words;
            faktura_word = lang.Transalte.Faktura_word;


            // Runs after the language lists are loaded because GetPozySum reads sum_words. Lines
            // keeps only entries strictly above the returned PozY, reordered by LineNumer. With
            // PozY values 100, 200, 300 and no sum word, the maximum 300 is returned and only the
            // lines at 100 and 200 remain.
            int poz_y = GetPozySum();
            // A result of 0, from an empty list or from a sum line at PozY 0, leaves Lines
            // unfiltered.
            if (poz_y > 0)
                Lines = Lines.Where(q => q.PozY < poz_y).OrderBy(e => e.LineNumer).ToList();
        }
        /// <summary>
        /// zwraca pozycje ponizej ktorej szukac nr faktury tj. jest to ponizej razem lub suma
        /// </summary>
        /// <returns></returns>
        private int GetPozySum()
        {
            if (Lines.Count == 0)
                return 0;

            // The outer loop is over words, so the first word in sum_words order wins, and within
            // it the first line in Lines order.
            foreach (string pattern in sum_words)
            {
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase);
                foreach(var line in Lines)
                {
                    Match m = reg.Match(line.Text);
                    if (m.Success)
                        return line.PozY;
                }
            }
            // Without any sum word the bottom-most PozY is returned, so only the lines at that
            // maximum are dropped.
            return Lines.Max(q => q.PozY);
        }
        public override void SearchItem()
        {
            // A hit from the keyword line is accepted at once and skips every other strategy.
            var analize = FirstAnalizer();
            if (analize != null)
            {
                Faktura.NrFaktury.NrFaktury = NumerClear(analize.Item);
                Faktura.NrFaktury.SetPosition(analize.Position);
                return;
            }

            // The pattern-based steps run only when configured patterns exist. They go from the
            // narrowest line set to the widest: static phrases, lines with special words, prefix
            // lines plus the line after them, then all lines with and without keyword limiting.
            if (itemAnalizer.FvatPatterns.Count > 0)
            {
                analize = SearchByStaticWords(itemAnalizer.FvatPatterns);
                // This is computed even when SearchByStaticWords already found a number; the
                // result is then unused.
                List<LineItem> tmpline = GetLinesWithSpecialWord();

                if (analize == null && tmpline.Count > 0)
                    analize = GetNumerByPattern(itemAnalizer.FvatPatterns, tmpline,true);

                if (analize == null)
                {
                    tmpline = GetLinesWithSpecialKeys();
                    if (tmpline.Count > 0)
                        analize = GetNumerByPattern(itemAnalizer.FvatPatterns, tmpline, false);
                }                   

                if (analize == null)
                    analize = GetNumerByPattern(itemAnalizer.FvatPatterns, Lines,true);

                if(analize == null)
                    analize = GetNumerByPattern(itemAnalizer.FvatPatterns, Lines, false);
            }

            if (analize == null)
                analize = GetNumerFvat();

            if (analize == null)
                analize = SearchByKeys();

            // When nothing qualifies, Faktura.NrFaktury is left as it was.
            if (analize == null)
                return;

            Faktura.NrFaktury.NrFaktury = NumerClear(analize.Item);
            Faktura.NrFaktury.SetPosition(analize.Position);
        }

        private string NumerClear(object v)
        {
            // Replacements act anywhere in the string, not only at its start. For example, "nr
            // fw12!" becomes "NR FW12!", then "NR FV/121", and stripping the leading NR gives
            // "FV/121".
            var tmp = v.ToString().ToUpper();
            // The order matters: "FW" becomes "FV/" only after the earlier replacements have run,
            // and "FV5" is turned into "FVS" before the shorter "F5" rule can act on it.
            tmp = tmp.Replace("EA", "FA").Replace("FU", "FA").Replace("FY","FA").Replace("FW","FV/");
            tmp = tmp.Replace("FV5", "FVS").Replace("F5","FS");

            tmp = tmp.Replace("!", "1");
            if (tmp.Length > 2)
            {
                // Only a leading upper-case NR is stripped, which works because the text is
                // already upper-cased; the rest is trimmed of spaces.
                if (tmp.Substring(0, 2) == "NR")
                    return tmp.Substring(2).Trim(' ');
            }
            return tmp.Trim(' ');
        }

        public ResultFakturaItem FirstAnalizer()
        {
            List<LineItem> faktura_vat = new List<LineItem>();
            /*znajdujemy nr w tej samej linii co faktura.vat*/
            List<string> szukane = new List<string>() { "nr", "nr:", "numer" };
            foreach (LineItem item in Lines)
            {
                // Lines are collected in Lines order, so the first qualifying line wins in the
                // loop below.
                if (item.Text.ToLower().IndexOf(faktura_word) > -1)
                    faktura_vat.Add(item);
            }
            if (faktura_vat.Count == 0) return null;

            foreach (LineItem li in faktura_vat)
            {
                // Skips everything up to the end of the language's keyword, measured from where
                // the keyword was found in the line.
                string text = li.Text.Substring(li.Text.ToLower().IndexOf(faktura_word) + faktura_word.Length);
                // Splitting on single spaces yields empty tokens for double spaces. Except removes
                // exact, case-sensitive matches of szukane and also collapses duplicates. For
                // "Faktura VAT nr FV/1/2023" the text after the keyword yields ["nr",
                // "FV/1/2023"], and only "FV/1/2023" is left.
                var numery = text.Trim().Split(' ').ToList();
                numery = numery.Except(szukane).ToList();
                if (numery.Count > 0)
                {
                    // Only the first remaining token of each line is tested; if it fails, the next
                    // keyword line is tried.
                    var chk_numer = CheckNumer(numery[0]);
                    if (chk_numer)
                    {
                        var pos = SearchPosition(numery[0], li);
                        return new ResultFakturaItem(li, pos, numery[0]);
                    }
                }
            }
            return null;
        }
        private ResultFakturaItem GetNumerByPattern(List<WzorzecNrFvat> patterns, List<LineItem> lines, bool with_slowa_kluczowe)
        {
            
            List<NrPatternDicItem> tmp = new List<NrPatternDicItem>();
            int cnt = 0;

            try
            {
                while (cnt < patterns.Count)
                {
                    /*ograniczamy num faktury do ukladu wyszukanego*/
                    List<LineItem> limit_lines = new List<LineItem>();
                    // Keyword limiting uses case-sensitive IndexOf. A line containing several
                    // keywords is added once per keyword.
                    if (with_slowa_kluczowe)
                    {
                        foreach (string _slowo in patterns[cnt].SlowaKluczowe)
                        {
                            limit_lines.AddRange(lines.Where(x => x.Text.IndexOf(_slowo) > -1));
                        }
                    }
                    // If no line holds any keyword, or limiting is off, every line given is
                    // searched.
                    if (limit_lines.Count == 0)
                        limit_lines = lines;
                    // The number must start at a word boundary and be followed by whitespace or
                    // the end of the text. "[\]" is rewritten to "[\\]" so that the class matches
                    // a single backslash.
                    string tmp_pattern = "\\b" + patterns[cnt].Wzorzec.Replace(@"[\]", @"[\\]") + @"(?!\S)";
                    if (VerifyRegEx(tmp_pattern))
                    {
                        Regex r = new Regex(tmp_pattern, RegexOptions.IgnoreCase);
                        foreach (LineItem li in limit_lines)
                        {
                            // The raw Text is tried first with priority 1; only if it does not
                            // match is TextRepear, with all spaces removed, tried with priority 0.
                            bool is_matches = MatchesNrFvatPattern(li, r, li.Text, patterns[cnt], tmp, 1);
                            if (!is_matches)
                                MatchesNrFvatPattern(li, r, li.TextRepear.Replace(" ", ""), patterns[cnt], tmp, 0);
                        }
                    }
                    cnt++;
                }

                // Entries are grouped per regex, and the helper looks only at the group or groups
                // with the highest priority.
                if (tmp.Count > 0)
                {
                    tmp = tmp.OrderByDescending(w => w.Priority).ToList();
                    var _analize = GetNumerByPatternHelper(tmp);
                    if (_analize != null) return _analize;
                }

                tmp = null;
                return null;
            }
            catch
            {
                return null;
            }
        }
        private ResultFakturaItem GetNumerByPatternHelper(List<NrPatternDicItem> tmp)
        {
            int max = tmp.Max(w => w.Priority);

            /*pobieramy dane z najwiekszym priorite*/
            List<NrPatternDicItem> data_max = tmp.Where(q => q.Priority == max).ToList();

            /*wybieramy numer z najwiekszym priorytetem, zaczynamy od najdluzszych*/
            List<ResultFakturaItem> items = new List<ResultFakturaItem>();
            // Every stored key of the top-priority entries becomes a candidate, tied to the line
            // stored with that entry.
            foreach (NrPatternDicItem dat in data_max)
            {
                items.AddRange(dat.Slownik.Select(t => new ResultFakturaItem(dat.Line, null, t.Key)));
            }

            if (items.Count > 0)
            {
                // Longer candidates are tried first. For example, "FV/12/2023" is checked before
                // "12/2023" at the same priority; ties keep their insertion order.
                items = items.OrderByDescending(g => g.Item.ToString().Length).ToList();
                foreach (var item in items)
                {
                    if (CheckNumer(item))
                    {
                        item.Position = SearchPosition(item.Item.ToString(), item.Line);
                        return item;
                    }
                }
            }
            return null;
        }
        private bool MatchesNrFvatPattern(LineItem line, Regex r, string text, WzorzecNrFvat wzorzec, List<NrPatternDicItem> tmp, int priority)
        {
            // Spaces around slashes and dashes are removed before matching, so "FV / 12 / 2023"
            // can match a pattern written for "FV/12/2023".
            string rep_txt = RemoveSpacesNerSlash(text);
            Match m = r.Match(rep_txt);
            if (m.Success)
            {
                var tmp_nr = RemoveSpacesNerSlash(m.Value.Trim());
                /*sprawdzamy czy nie wystepuja slowa kluczowe*/
                foreach (string s in wzorzec.SlowaKluczowe)
                {
                    // A match that contains one of the pattern's keywords (case-sensitive) is
                    // raised to priority 2, above both text sources.
                    if (tmp_nr.IndexOf(s) > -1)
                    {
                        priority = 2;
                        break;
                    }
                }

                /*szukamy w tymczasowej tablicy -> jesli istnieje numer o takim wyzorcu to dodajemy numer do podstawowej listy*/
                NrPatternDicItem obj = tmp.FirstOrDefault(e => e.Pattern == r.ToString());
                if (obj == null)
                {
                    obj = new NrPatternDicItem(r.ToString(), wzorzec.Czestotliwosc, priority, line);
                    obj.AddToSlownik(tmp_nr, text);
                    tmp.Add(obj);
                }
                else
                {
                    // A higher priority discards the collected numbers and starts over. An equal
                    // or lower one only adds the number, and the entry's priority never drops.
                    if (obj.Priority < priority)
                    {
                        obj.Priority = priority;
                        obj.ReplaceSlownik(tmp_nr, text);
                    }
                    else
                        obj.AddToSlownik(tmp_nr, text);
                }
                // Returning true here stops GetNumerByPattern from also trying the TextRepear form
                // of the same line.
                return true;
            }
            return false;
        }
        private ResultFakturaItem GetNumerBySpecialChar()
        {
            List<SlashCount> items = GetShalhesCount();
            // Duplicates are removed before ranking, and the list is then ordered by slash count,
            // most slashes first.
            SortSlashList(items);
            if (items.Count == 0)
                return null;

            items = items.OrderByDescending(h => h.Count).ToList();
            // First pass: a word containing a special word, checked against the upper-cased word
            // with the list entries as given.
            foreach (var item in items)
            {
                foreach (string s in slashes_special_word)
                {
                    if (item.Word.ToUpper().IndexOf(s) > -1)
                    {
                        if (CheckNumer(item.Word))
                        {
                            PositionItem pos = SearchPosition(item.Word, item.Line);
                            return new ResultFakturaItem(item.Line, pos, item.Word);
                        }
                    }
                }
            }

            // Second pass: any word whose line matches one of the invoice-number phrase regexes.
            foreach (var item in items)
            {
                if (item.Line == null)
                    continue;
                foreach (string s in nr_fvat_patterns)
                {
                    Regex r = new Regex(s, RegexOptions.IgnoreCase);
                    Match m = r.Match(item.Line.Text);
                    if (m.Success)
                    {
                        if (CheckNumer(item.Word))
                        {
                            PositionItem pos = SearchPosition(item.Word, item.Line);
                            return new ResultFakturaItem(item.Line, pos, item.Word);
                        }
                    }
                }
            }
            // Last resort: the word with the most slashes, accepted only if it has at least three
            // slashes.
            if (items[0].Count > 2 && CheckNumer(items[0].Word))
            {
                PositionItem pos = SearchPosition(items[0].Word, items[0].Line);
                return new ResultFakturaItem(items[0].Line, pos, items[0].Word);
            }
            return null;

        }
        /// <summary>
        /// Changes the list in place: each distinct word is kept once, using the entry with the
        /// smallest LineId.
        /// </summary>
        private void SortSlashList(List<SlashCount> list)
        {
            Dictionary<string, SlashCount> tmp = new Dictionary<string, SlashCount>();
            foreach(var sl in list)
            {
                if (!tmp.ContainsKey(sl.Word))
                    tmp.Add(sl.Word, sl);
                else
                {
                    if (sl.LineId < tmp[sl.Word].LineId)
                        tmp[sl.Word] = sl;
                }
            }
            list.Clear();
            foreach (var key in tmp)
                list.Add(key.Value);
        }
        private ResultFakturaItem GetNumerWithKeyWord()
        {
            Dictionary<string, LineItem> stash_dict = new Dictionary<string, LineItem>();
            // pobierz wszystkie slowa z linii i dodaj do slownika jako klucz slowo
            foreach (var line in Lines)
            {
                foreach (var word in line.Words)
                {
                    foreach (string f in slashes_special_word)
                    {
                        // Each special word is used as a regex fragment that must sit at the start
                        // of the word or after whitespace, matched case-insensitively.
                        Regex r = new Regex(@"(?:\s|^)" + f, RegexOptions.IgnoreCase);
                        Match m = r.Match(word.Text);
                        // Keys are upper-cased and trimmed. The first line seen for a key is kept,
                        // and later duplicates are ignored.
                        if (m.Success && !stash_dict.ContainsKey(word.Text.ToUpper().Trim()))
                            stash_dict.Add(word.Text.ToUpper().Trim(), line);
                    }
                }
            }

            foreach (var key in stash_dict)
            {
                if (CheckNumer(key.Key))
                {
                    PositionItem pos = SearchPosition(key.Key, key.Value);
                    return new ResultFakturaItem(key.Value, pos, key.Key);
                }
            }
            return null;

        }
        private ResultFakturaItem GetNumerByPrefix()
        {
            foreach (var line in Lines)
            {
                foreach (string s in prefix_words)
                {
                    Regex r = new Regex(s, RegexOptions.IgnoreCase);
                    Match m = r.Match(line.Text);
                    if (m.Success)
                    {
                        // The match offset is taken from the match itself, so a keyword in any
                        // case is located correctly.
                        int pos = m.Index + m.Value.Length;
                        // At least one character must follow the skipped separator; otherwise the
                        // line is ignored.
                        if (line.Text.Length > pos + 1)
                        {
                            string tmp = line.Text.Substring(pos + 1).Trim();
                            string[] tabstash = tmp.Split(' ');

                            /*usuwamy jednej literowe*/
                            tabstash = tabstash.Where(t => t.Length > 1).ToArray<string>();

                            if (tabstash.Length == 1)
                            {
                                var numer = ReturnNumber(tabstash[0], line);
                                if (CheckNumer(numer))
                                    return numer;
                            }
                            else if (tabstash.Length > 1)
                            {
                                // With several tokens, only the first two are tried.
                                for (int i = 0; i < 2; i++)
                                {
                                    var numer = ReturnNumber(tabstash[i], line);
                                    if (CheckNumer(numer))
                                        return numer;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        private ResultFakturaItem GetNumerFvat()
        {

            // The three searches run in order, and the first non-null result is used. The prefix
            // result is returned without FixNr because ReturnNumber already cleans it.
            ResultFakturaItem info = GetNumerBySpecialChar();
            //sprawdzamy czy nr fvat nie jest jednym ze znanych typow liczb, np. data, numer rachunku
            if (info != null)
                return FixNr(info);
            else
            {
                info = GetNumerWithKeyWord();
                if (info == null)
                    return GetNumerByPrefix();
                else if (info != null)
                    return FixNr(info);
            }
            return null;
        }
        private bool CheckNumer(ResultFakturaItem nr)
        {
            if (nr.Item == null) return false;
            return CheckNumer(nr.Item.ToString());
        }
        private bool CheckNumer(string nr)
        {
            char[] specialCharacters = { '\\', '/', ',', '-', ' ' };
            // Separators are stripped from both ends before any test, so "/FV/1/2023-" is judged
            // as "FV/1/2023".
            nr = nr.Trim(specialCharacters);

            //czasami jest, ze sa zera zamiast O
            nr = RemoveZero(nr);
            // Spaces, slashes, dashes and any other non-alphanumeric characters all count as
            // special characters.
            int spec_char = SpecialCharCount(nr);

            int length = nr.Length - spec_char;
            // The candidate loses its dashes before the search. If it occurs anywhere inside a
            // NIP, it is rejected, so a short digit run that is part of a tax ID cannot pass.
            int pos_nip = nip.IndexOf(nr.Replace("-", ""));
            int pos_base_nip = nip_base.IndexOf(nr.Replace("-", ""));//sprawdzamy czy nie ma nr nip klienta
            bool is_nr_numer = CheckIsNrNumer(nr);
            int letters = nr.Count(q => char.IsLetter(q));

            // Every test below must hold. Example: "FV/12/2023" has length 10, 2 special
            // characters, 6 digits and 2 letters (2 < 10/2), and it is neither a date nor an
            // account-like run, so it passes. "12-05-2023" fails as a date, and "ABCD12" fails
            // because it has 4 letters, which is not fewer than 6/2.
            bool is_num = nr.Length > 3;
            is_num &= !IsString(nr);                    //sprawdzenie czy nie jest napisem
            is_num &= length > spec_char;               //sprawdzenie czy ilosc liter i cyfr jest wieksza od znakow specjalnych
            // Only a bare four-digit current year is excluded; this depends on the clock at run
            // time.
            is_num &= nr != DateTime.Now.Year.ToString();//sprawdzenie czy nie aktualny rok
            is_num &= pos_nip == -1;
            is_num &= pos_base_nip == -1;
            is_num &= !is_nr_numer;
            is_num &= nip_base != nr;
            is_num &= !CheckIsData(nr);
            is_num &= !CheckIsOneNumber(nr);
            is_num &= !CheckIsKonto2(nr);
            is_num &= !IsWykluczenie(nr);
            is_num &= nr.Count(h => h == ',') == 0;
            is_num &= nr.Count(z => char.IsDigit(z)) > 2;
            is_num &= letters < nr.Length / 2;

            // Delivery-note style numbers starting with "wz/" are rejected regardless of case.
            if (nr.Length >= 3)
                is_num &= nr.Substring(0, 3).ToLower() != "wz/";
            return is_num;
        }
        /// <summary>
        /// sprawdzamy czy aby nie jest to liczba lub czy po bokach linijek nie ma zer - co by transformowalo ta liczbe na dziesietna sume
        /// np wyszukiwalo ze jest to 115,00
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private bool CheckIsNrNumer(string nr)
        {
            string pattern = @"\d+,\d{2}";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = r.Match(nr);
            return m.Success;
        }
        /// <summary>
        /// sprawdzamy czy jest to przypadkiem nie konto
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private bool CheckIsKonto2(string nr)
        {
            // The count includes only digits that remain after removing dashes, spaces and "PL".
            // Exactly 26 digits, the length of a Polish bank account number, are treated as an
            // account, wherever they appear in the text.
            nr = nr.ToUpper().Replace("-", "").Replace(" ", "").Replace("PL", "");
            int numer_cnt = 0;
            foreach (var n in nr)
            {
                if (Char.IsNumber(n))
                    numer_cnt++;
            }
            if (numer_cnt == 26) return true;
            return false;
        }
        private bool CheckIsData(string nr)
        {
            // Only these two dash-separated layouts count as dates; a date written with dots or
            // slashes is not caught here.
            string[] formats = { "dd-MM-yyyy", "yyyy-MM-dd" };

            if (DateTime.TryParseExact(nr, formats, new CultureInfo("en-US"),
                                           DateTimeStyles.None, out _))
                return true;

            return false;
        }
        /* sprawdzamy czy nie jest to zbior z listy wykluczen 
         * np.:  66-113 lub 1-46
         */
        private bool IsWykluczenie(string v)
        {
            foreach (string p in wykluczenia)
            {
                // The patterns are anchored only at the start, so "66-113/2023" is excluded as
                // well as "66-113".
                Regex r = new Regex(p);
                Match m = r.Match(v);
                if (m.Success)
                    return true;
            }
            return false;
        }
        private bool CheckIsOneNumber(string v)
        {
            int numer_cnt = 0;
            foreach (var n in v)
            {
                if (Char.IsNumber(n))
                    numer_cnt++;
            }
            // Exactly one digit in a text longer than two characters. For example, "FV/1" has 4
            // characters and one digit, so it returns true.
            if (numer_cnt == 1 && v.Length > 2) return true;
            return false;
        }
        private bool IsString(string v)
        {
            // Slashes, dashes and parentheses are removed first. An empty or digit-free remainder
            // counts as plain text.
            v = v.Replace("/", "").Replace("-", "").Replace("(", "").Replace(")", "");
            for (int i = 0; i < v.Length; i++)
            {
                if (char.IsDigit(v[i]))
                    return false;
            }
            return true;
        }
        private List<SlashCount> GetShalhesCount()
        {
            List<SlashCount> sl = new List<SlashCount>();
            foreach (var item in Lines)
            {
                string[] tab = item.Text.Split(' ');
                for (int i = 0; i < tab.Length; i++)
                {
                    int cnt = tab[i].Count(q => q == '/' || q == '\\');
                    // A token qualifies with two or more slashes or backslashes, or with one slash
                    // if it is at least 7 characters long. "12/2023" qualifies; "FV/123" has 6
                    // characters and does not.
                    if (cnt > 1 || (cnt == 1 && tab[i].Length >= 7))
                    {
                        string _word = tab[i];
                        // If the previous token is exactly a special word, for example "FV
                        // 12/05/2023", it is joined to the candidate with a space. The slash count
                        // stays that of the second token.
                        if (i > 0 && slashes_special_word.Any(x => x == tab[i - 1].Trim().ToUpper()))
                            _word = tab[i - 1] + " " + tab[i];
                        sl.Add(new SlashCount(_word, cnt, item.LineNumer, item));
                    }
                }
            }
            return sl;
        }
        private int SpecialCharCount(string nr)
        {
            int cnt = 0;
            for (int i = 0; i < nr.Length; i++)
            {
                if (!Char.IsLetterOrDigit(nr[i]))
                    cnt++;
            }
            return cnt;
        }
        private string RemoveSpacesNerSlash(string v)
        {
            v = v.Replace(" / ", "/").Replace(" /", "/").Replace("/ ", "/");
            v = v.Replace(" - ", "-").Replace(" -", "-").Replace("- ", "-");
            v = v.Replace(",/", "/");
            // Positions are computed after the space collapsing above. Each replacement swaps one
            // character for one, so later positions stay valid.
            int[] poz = GetPosChar(v, 'o');

            foreach(var p in poz)
            {
                if (p > 0 && p < v.Length - 1)
                {
                    char prev_char = v[p - 1];
                    char nex_char = v[p + 1];
                    // A letter o in either case between two digits becomes zero. For example,
                    // "2O23/1" becomes "2023/1".
                    if (Char.IsDigit(prev_char) && Char.IsDigit(nex_char))
                    {
                        StringBuilder rep = new StringBuilder();
                        rep.Append(v.Substring(0, p));
                        rep.Append("0");
                        rep.Append(v.Substring(p + 1));
                        v = rep.ToString();
                    }
                }
            }
            return v;
        }
        private int[] GetPosChar(string text, char c)
        {
            text = text.ToLower();
            List<int> lst = new List<int>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == c)
                    lst.Add(i);
            }
            return lst.ToArray();
        }
        private string RemoveZero(string nr)
        {
            int[] pos = GetPosChar(nr, '0');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pos.Length; i++)
            {
                if (pos[i] > 0 && pos[i] < nr.Length - 1)
                {
                    // This is the reverse of the digit fix: a zero between two letters becomes the
                    // letter O. For example, "F0S" becomes "FOS".
                    if (char.IsLetter(nr[pos[i] - 1]) && char.IsLetter(nr[pos[i] + 1]))
                    {
                        sb.Clear();
                        sb.Append(nr.Substring(0, pos[i]));
                        sb.Append("O");
                        sb.Append(nr.Substring(pos[i] + 1));
                        nr = sb.ToString();
                    }
                }
            }
            return nr;
        }
        public ResultFakturaItem SearchByKeys()
        {
            for (int i = 0; i < Lines.Count; i++)
            {
                string v = Lines[i].Text.ToLower();
                foreach (string k in keys_words)
                {
                    // The last occurrence of each key phrase in the lower-cased line is used, so
                    // numbers found on the same line are returned in lower case until NumerClear
                    // upper-cases them.
                    int poz = v.LastIndexOf(k);
                    if (poz > -1)
                    {
                        string posSuffix = v.Substring(poz + k.Length).Trim();
                        string[] tmp = posSuffix.Split(' ').Take(2).ToArray();

                        /*sprawdzamy czy to nie numery od razu po*/
                        foreach (string _tmp in tmp)
                        {
                            // Only the first two space-separated tokens after the phrase are
                            // tried.
                            if (CheckNumer(_tmp))
                                return ReturnNumber(_tmp, Lines[i]);
                        }

                        WordItem word_key = GetWordFromLineTxt(v, Lines[i].Words);
                        if (word_key == null)
                            continue;
                        // The next-line lookup runs only for lines that have at least two lines
                        // after them.
                        if (i >= Lines.Count - 2)
                            continue;
                        List<WordItem> words = GetNearestWord(Lines[i + 1].Words, word_key, 2);
                        foreach (var word in words)
                        {
                            // A word taken from the following line is still returned with the key
                            // phrase's line, which is then passed to SearchPosition.
                            if (CheckNumer(word.Text))
                                return ReturnNumber(word.Text, Lines[i]);
                        }
                    }
                }

            }
            return null;
        }

        private List<LineItem> GetLinesWithSpecialWord()
        {
            List<LineItem> res = new List<LineItem>();
            foreach (var line in Lines)
            {
                foreach (string w in slashes_special_word)
                {
                    // A line is added once for each special word it contains, so it can appear
                    // more than once in the result.
                    if (line.Text.ToUpper().IndexOf(w.ToUpper()) > -1)
                        res.Add(line);
                }
            }
            return res;
        }
        private List<LineItem> GetLinesWithSpecialKeys()
        {
            List<LineItem> res = new List<LineItem>();
            foreach (string s in prefix_words)
            {
                Regex r = new Regex(s, RegexOptions.IgnoreCase);
                for (int i = 0; i < Lines.Count; i++)
                {
                    Match m = r.Match(Lines[i].Text);
                    if (m.Success)
                    {
                        // The line after a prefix match is included too, for layouts where the
                        // number sits below its label.
                        res.Add(Lines[i]);
                        if (i < Lines.Count - 1)
                            res.Add(Lines[i + 1]);
                    }
                }
            }
            return res;
        }
        private ResultFakturaItem SearchByStaticWords(List<WzorzecNrFvat> patterns)
        {
            foreach (string w in static_words)
            {
				foreach(var p in patterns)
                {
                    // The placeholder is replaced as plain text, not as regex syntax. The whole
                    // phrase must be surrounded by whitespace or by the start and end of the text.
                    string ps = @"(?:\s|^)" + w.Replace("[pattern]", p.Wzorzec) + @"(?:\s|$)";
					try
                    {
						Regex r = new Regex(ps, RegexOptions.IgnoreCase);
						foreach (var line in Lines)
						{
							Match m = r.Match(line.Text);
							if (m.Success)
							{
								// The named group is empty when the static phrase has no nr group,
								// and CheckNumer then rejects it.
								string k = m.Groups["nr"].Value;
								if (CheckNumer(k))
								{
									PositionItem pos = SearchPosition(k, line);
									return new ResultFakturaItem(line, pos, k);
								}
							}
						}
						r = null;
					}
					catch
                    {

                    }
                }                
            }
            return null;
        }
        private ResultFakturaItem ReturnNumber(string nr, LineItem line)
        {
            // The position is looked up with the raw token, before the punctuation trim and the
            // dash and tab fixes below.
            PositionItem pos = SearchPosition(nr, line);
            return new ResultFakturaItem(line, pos, nr.Trim(' ', ',', '.', ':' , '-', ';').Replace("—", "-").Replace("\t",""));
        }
        private ResultFakturaItem FixNr(ResultFakturaItem nr)
        {
            // Changes the given item in place and returns the same object, applying the same
            // cleanup as ReturnNumber.
            nr.Item = nr.Item.ToString().Trim(' ', ',', '.', ':', '-', ';').Replace("—", "-").Replace("\t", "");
            return nr;
        }
    }
}
