/*
 * Turns the lines of a bank statement into Pozycja entries. Analize first splits the lines into
 * row ranges in pozycjeMap: a row starts at a line that carries amounts (and normally dates) and
 * runs to the line before the next start, page end or opening-balance line. Column boundaries come
 * from word X positions shared by many rows. Each row is cut into per-column text groups, and
 * dates, account number, amounts, operation type and contractor are stripped from them in that
 * order, with the rest becoming the description. Running balances are then checked against the
 * opening and closing balances, and amounts may be corrected or flagged.
 */
using Common.Functions;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.ElementsFinders;
using DalreFen.WyciagBnk.Helpers;
using DalreFen.WyciagBnk.Items;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.WyciagBnk.PositionReader
{
    /// <summary>
    /// Most steps are virtual, so a derived reader can change how rows are found, split or read
    /// while keeping the balance check at the end.
    /// </summary>
    public class PositionReader : IPositionReader
    {
        /// <summary>
        /// Only FindStartList reads it, so it must be set before that method is called.
        /// </summary>
        public WyciagBankowy WyciagBankowy { get; set; }
        /// <summary>
        /// Keyed by the index of the row's first line, so the dictionary holds at most one entry
        /// per row start.
        /// </summary>
        public Dictionary<int, Pozycja> Pozycje { get; set; } = new Dictionary<int, Pozycja>();
        public int PozycjeCountMap { get { return pozycjeMap.Count; } }
        /// <summary>
        /// Each tuple is an inclusive pair of line indices (first line, last line) for one row.
        /// Filled by ReadStartEnd and read by IndexGroupWords and Analize.
        /// </summary>
        protected List<Tuple<int, int>> pozycjeMap = new List<Tuple<int, int>>();
        /// <summary>
        /// Operation type found for the current row; ReadPozycja clears it so each row is detected
        /// afresh. orgTyp holds the matched source text that GetTypeByGroup replaces with "#".
        /// </summary>
        protected string typ;
        protected string orgTyp;
        /// <summary>
        /// Sorted X boundaries of the columns, always including 0 and the page width; built by
        /// IndexGroupWords before any row is read.
        /// </summary>
        protected int[] IndexGroup { get; set; }
        public DateTime OkresOd { get; protected set; }
        public DateTime OkresDo { get; protected set; }
        protected string waluta = string.Empty;
        protected Languages lang = Languages.Unknow;
        /// <summary>
        /// When false, CheckKwotaPo only sets Warning and leaves amounts and balances unchanged,
        /// apart from the sign flip and the replaced balance.
        /// </summary>
        protected bool Correct { get; set; }
        /// <summary>
        /// When set, ReadStartEnd stops at the first line that holds statement period dates.
        /// </summary>
        protected bool CheckPeriod { get; set; }
        protected bool CheckDate { get; set; } = true;
        /// <summary>
        /// Most frequent number of amounts on a row's starting line; SetAmounts uses it to tell a
        /// single amount from amount-plus-balance.
        /// </summary>
        protected int countAmount;
        private int? _countIndex;
        private List<Pozycja> listaPozycji;
        /// <summary>
        /// Computed once and cached, so changes to pozycjeMap made later are not seen. Spans are
        /// Item2 - Item1, i.e. lines per row minus one. Example: 10 rows with an average span of
        /// 2.4 give a threshold of 20, and a span of 1.5 gives 10. Average throws on an empty
        /// pozycjeMap.
        /// </summary>
        protected int CountIndexPozycji { get { if (_countIndex == null) { var avg = pozycjeMap.Average(x => x.Item2 - x.Item1); _countIndex = avg >= 2 ? pozycjeMap.Count * 2 : pozycjeMap.Count; if (_countIndex < pozycjeMap.Count) _countIndex = pozycjeMap.Count; } return _countIndex.Value; } }
        /// <summary>
        /// Words that mark a page footer or header; any line matching them closes the open row.
        /// </summary>
        protected string[] EndPageWords { get; set; } = new string[0];

        #region Methods

        /// <summary>
        /// Currency text is removed from the first line of each group only when waluta is
        /// non-empty, and lang drives date parsing in ReadStartEnd and GetDatyByGroup.
        /// </summary>
        public virtual void Init(string waluta, Languages lang)
        {
            this.waluta = waluta;
            this.lang = lang;
        }

        /// <summary>
        /// Failures while reading one row are dropped and the next row is still read. Any other
        /// exception, including the one thrown when no row was read, ends the method through the
        /// outer catch, so OkresOd, OkresDo and the balance check are then skipped.
        /// </summary>
        public virtual void Analize(List<LineItem> lines, decimal saldoPoczatkowe, decimal saldoKoncowe)
        {
            try
            {
                // Must run before IndexGroupWords, which counts word positions only inside the
                // ranges this call adds to pozycjeMap.
                this.ReadStartEnd(lines, saldoKoncowe, this.lang);
                this.IndexGroupWords(lines);
                foreach (var item in pozycjeMap)
                {
                    var linesPoz = lines.Skip(item.Item1).Take(item.Item2 - item.Item1 + 1).ToList();
                    try
                    {
                        var pozycja = this.ReadPozycja(linesPoz);
                        if (pozycja != null)
                            this.AddPozycje(item.Item1, pozycja);
                    }
                    catch { }
                }
                if (this.pozycjeMap.Count == 0 || this.Pozycje == null || this.Pozycje.Count == 0)
                    throw new Exception("Bład rozpoznawania pozycji");
                // The period spans the booking dates of the entries read, and this replaces any
                // value IsPeriod set earlier.
                this.OkresOd = this.Pozycje.Values.Min(x => x.DataKsiegowania);
                this.OkresDo = this.Pozycje.Values.Max(x => x.DataKsiegowania);
                this.CheckAndCorectPozycja( saldoKoncowe, saldoPoczatkowe);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The loop variable is a line index, not a page number. A line opens a new row only if it
        /// has at least one amount and, unless RowStart accepts it, at least one date. Its first
        /// date must also come before its first amount, and it must carry at least the expected
        /// number of amounts.
        /// </summary>
        protected virtual void ReadStartEnd(List<LineItem> linesRead, decimal saldoKoncowe, Languages lang)
        {
            List<int> countCol = new List<int>();
            int? startPos = null;
            for (int page = 0; page < linesRead.Count; page++)
            {
                var line = linesRead[page].BaseText.Trim();
                // IsPeriod also stores the period dates as a side effect before the scan stops.
                if (this.CheckPeriod && this.IsPeriod(line))
                {
                    break;
                }
                // A page-end or opening-balance line closes the open row at the line before it, so
                // footer and balance text never join a row.
                if (WyciagToolsItems.IsEndPage(line, this.EndPageWords) || WyciagToolsItems.IsSaldoPocz(line))
                {
                    if (startPos != null)
                        this.pozycjeMap.Add(new Tuple<int, int>((int)startPos, page - 1));
                    startPos = null;
                    if (saldoKoncowe == 0 && WyciagToolsItems.IsSaldoKon(line))
                    {
                        var kwoty = WyciagToolsItems.GetAmountsByText(ref line);
                        if (kwoty != null && kwoty.Count > 0)
                            saldoKoncowe = kwoty.First();
                    }
                    
                    continue;
                }
                var datyPoz = new List<int>();
                // RowStart returns false in this class, so the date test applies to every line
                // here; an override returning true lets a line start a row without dates.
                if (!RowStart(line))
                {
                    datyPoz = WyciagToolsItems.GetPozDatyByLine(line, lang);
                    if (CheckDate && datyPoz.Count == 0)
                        continue;
                }
                var kwotyPoz = WyciagToolsItems.GetPozKwotByLine(line);
                if (kwotyPoz.Count == 0)
                    continue;
                // Until more than five rows have been counted, one amount is enough. After that
                // the truncated average applies. Example: counts 2,2,3,2,2,3 average 2.33, so
                // lines with a single amount no longer start a row.
                int ilosc = countCol.Count <= 5 ? 1 : (int)countCol.Average();
                // For a line with no dates FirstOrDefault yields 0, so the line is skipped only
                // when its first amount sits at position 0.
                if (kwotyPoz.Count < ilosc || datyPoz?.FirstOrDefault() >= kwotyPoz.First().Key)
                    continue;
                // If VAT text is found and removed from the line, the amount positions are read
                // again so the VAT figure is not counted.
                if (WyciagToolsItems.KwotaVatByLine(ref line))
                {
                    kwotyPoz = WyciagToolsItems.GetPozKwotByLine(line);
                    if (kwotyPoz.Count == 0)
                        continue;
                }
                if (startPos != null)
                {
                    var poz = page - 1;
                    pozycjeMap.Add(new Tuple<int, int>((int)startPos, poz));
                    // Only counted when a previous row was open, so the very first starting line
                    // does not add to countCol.
                    countCol.Add(kwotyPoz.Count);
                }
                startPos = page;
            }
            // A row still open at the end is closed at the last line; a row already closed by a
            // page-end or balance line is not opened again.
            if (startPos != null)
                pozycjeMap.Add(new Tuple<int, int>((int)startPos, linesRead.Count - 1));
            // Picks the most common count. On a tie the ordering is stable, so the value whose
            // group comes last wins. Example: counts 2,3,2,3 form groups 2:2 and 3:2, and 3 is
            // chosen. With no counts the default is 1.
            this.countAmount = countCol.Count >0 ? countCol.GroupBy(x => x).ToDictionary(x => x.Key, x => x.Count()).OrderBy(x => x.Value).Last().Key : 1;
        }

        /// <summary>
        /// A match sets OkresOd and OkresDo. A single date serves as both ends.
        /// </summary>
        private bool IsPeriod(string linia)
        {
            var dates = WyciagToolsItems.GetDatesOkres(linia);
            if (dates?.Count > 0)
            {
                this.OkresOd = dates[0];
                this.OkresDo = dates.Count > 1 ? dates[1] : dates[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each extraction step removes what it used from the groups, so the order matters. Dates,
        /// account, amounts and type are read before splitting on "#", the contractor before the
        /// description, and whatever remains becomes Opis.
        /// </summary>
        public virtual Pozycja ReadPozycja(List<LineItem> lines)
        {
            typ = string.Empty;
            var grupy = this.GroupPozycja(lines);
            var newPozycja = new Pozycja();
            GetElementFirstLine(grupy, newPozycja);
            grupy = this.CleanGroup(grupy);
            this.ReadKontrahentaByGroup(ref newPozycja, ref grupy);
            this.ReadTitlle(ref newPozycja, ref grupy);
            if (string.IsNullOrEmpty(newPozycja.TypOperacji))
                newPozycja.TypOperacji = "Przelew";
            if (string.IsNullOrEmpty(newPozycja.Opis))
                newPozycja.Opis = newPozycja.TypOperacji;

            return newPozycja;
        }

        /// <summary>
        /// Each call receives the groups as the previous call left them.
        /// </summary>
        protected virtual void GetElementFirstLine(List<string> grupy, Pozycja pozycja)
        {
            this.GetDatyByGroup(pozycja, grupy);
            this.GetAccountNumberByGroup(pozycja, grupy);
            this.GetAmountsByGroup(pozycja, grupy);
            this.GetTypeByGroup(pozycja, grupy);
        }

        /// <summary>
        /// Appends the remaining groups with spaces in place of line breaks. Opis is only set
        /// before this when an override does so, otherwise ReadPozycja fills it with the operation
        /// type.
        /// </summary>
        protected virtual void ReadTitlle(ref Pozycja pozycja, ref List<string> grupy)
        {
            if (grupy.Count == 0)
                return;
            var text = string.Join("\n", grupy);
            pozycja.Opis += text.Replace("\n", " ");
        }

        /// <summary>
        /// Groups that are empty after collapsing blank lines and trimming are dropped, and the
        /// currency is then removed from the first line of each group that is kept.
        /// </summary>
        protected virtual List<string> GroupPozycja(List<LineItem> linesPoz)
        {
            var grupyOrg = GroupWords(linesPoz);
            var grupy = new List<string>();
            foreach (var g in grupyOrg)
            {
                var grupa = g.Value.Replace("\n\n", "\n").Trim();
                if (!string.IsNullOrEmpty(grupa))
                    grupy.Add(grupa);
            }
            for (var i = 0; i < grupy.Count; i++)
                grupy[i] = ClearGroup(grupy[i]);
            return grupy;
        }

        /// <summary>
        /// Splits every group at "#" markers, from GroupWords or GetTypeByGroup, into separate
        /// trimmed fragments and drops empty ones.
        /// </summary>
        protected virtual List<string> CleanGroup(List<string> group)
        {
            var result = new List<string>();
            for (var i = 0; i < group.Count; i++)
            {
                var g = group[i].Split(new[] { "#" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                for (var j = 0; j < g.Count; j++)
                {
                    var txt = g[j].Trim();
                    if (!string.IsNullOrEmpty(txt))
                        result.Add(txt);
                }
            }
            return result;
        }

        /// <summary>
        /// Every scanned group is written back even when no number was found, and the search stops
        /// at the first account number.
        /// </summary>
        protected void GetAccountNumberByGroup(Pozycja pozycja, List<string> result)
        {
            for (var i = 0; i < result.Count; i++)
            {
                var txt = result[i];
                var nr = NumerKonta.GetNrKontaZLini(ref txt);
                result[i] = txt;
                if (!string.IsNullOrEmpty(nr))
                {
                    pozycja.NrKontaKontrahenta = nr;
                    return;
                }
            }
        }

        /// <summary>
        /// The type is detected only once per row, in the first group that yields one. The matched
        /// source text is then replaced by "#" in that group and in every later group that contains
        /// it, so CleanGroup splits the text around it.
        /// </summary>
        protected virtual void GetTypeByGroup(Pozycja pozycja, List<string> group)
        {
            for (var i = 0; i < group.Count; i++)
            {
                var txt = group[i];
                if (!string.IsNullOrEmpty(txt))
                {
                    if (string.IsNullOrEmpty(typ))
                        typ = WyciagToolsItems.GetTypeOperation(ref txt, out orgTyp);
                    if (!string.IsNullOrEmpty(typ) && txt.IndexOf(orgTyp) > -1)
                        txt = txt.Replace(orgTyp, "#");
                    group[i] = txt;

                }
            }
            pozycja.TypOperacji = typ;
        }

        /// <summary>
        /// The group for the last boundary (the page width) never receives words and stays empty.
        /// The "\n#" added to the first column keeps it as a group of at least "#", which
        /// CleanGroup later drops.
        /// </summary>
        protected virtual Dictionary<int, string> GroupWords(List<LineItem> linesPoz)
        {
            var group = new Dictionary<int, string>();
            group = IndexGroup.ToDictionary(x => x, x => "");
            GetWordsInLine(linesPoz, group, IndexGroup);
            group[IndexGroup[0]] += "\n#";
            return group;
        }

        /// <summary>
        /// An X position becomes a column boundary when at least CountIndexPozycji words across all
        /// row lines start there. The X of the last word on the very first line of the input is
        /// taken out, then 0 and the page width are added so every word falls between two
        /// boundaries.
        /// </summary>
        protected virtual void IndexGroupWords(List<LineItem> linesPoz)
        {
            var wszystkieIndexy = new Dictionary<int, int>();
            foreach (var item in this.pozycjeMap)
            {
                for (int nr = item.Item1; nr <= item.Item2; nr++)
                {
                    var indexy = linesPoz[nr].Words.Select(x => x.X).ToList();
                    foreach (var index in indexy)
                    {
                        if (!wszystkieIndexy.ContainsKey(index))
                            wszystkieIndexy.Add(index, 0);
                        wszystkieIndexy[index]++;
                    }
                }
            }
            var indexAll = wszystkieIndexy.Where(x => x.Value >= CountIndexPozycji).Select(x => x.Key).ToList();
            var last = linesPoz[0].Words.Last();
            if (indexAll.Contains(last.X))
                indexAll.Remove(last.X);
            indexAll.Add(0);
            indexAll.Add((int)last.PageWidth);
            this.IndexGroup = indexAll.OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// A word belongs to column j when index[j] &lt;= X &lt; index[j+1]. Each line adds one
        /// text line to every column, even an empty one, which GroupPozycja later collapses.
        /// </summary>
        protected virtual void GetWordsInLine(List<LineItem> linesPoz, Dictionary<int, string> dictGroup, int[] index)
        {
            for (var i = 0; i < linesPoz.Count(); i++)
            {

                for (var j = 0; j < index.Length - 1; j++)
                {
                    var strnew = linesPoz[i].Words.Where(x => x.X >= index[j] && x.X < index[j + 1]).ToList();
                    var nr = index[j];
                    dictGroup[nr] += string.Join(" ", strnew.Select(x => x.Text)).Trim() + "\n";
                }
            }
        }

        /// <summary>
        /// Adds the last value of indexLine[0] to the caller's list, then keeps the first value and
        /// each value at least 50 beyond its immediate predecessor. Example: 0, 60, 90, 200 keeps
        /// 0, 60, 200.
        /// </summary>
        protected virtual List<int> AddStartEnd(List<int> index, List<List<int>> indexLine)
        {
            var list = new List<int>();
            index.Add(indexLine[0].Last());
            list.Add(index[0]);
            for (var i = 0; i < index.Count - 1; i++)
            {
                if ((index[i + 1] - index[i]) >= 50)
                    list.Add(index[i + 1]);
            }
            return list;
        }

        /// <summary>
        /// Only the first line of the group loses the currency text.
        /// </summary>
        protected virtual string ClearGroup(string value)
        {
            var group = value.Split('\n');
            var first = group[0];
            if (!string.IsNullOrEmpty(this.waluta))
                group[0] = first.Replace(this.waluta, "").Trim();
            return string.Join("\n", group);
        }

        /// <summary>
        /// The first group yielding a name and address wins. The first item becomes the name and
        /// the rest the address, and the group is removed if nothing but whitespace remains.
        /// </summary>
        protected virtual void ReadKontrahentaByGroup(ref Pozycja newPozycja, ref List<string> groups)
        {
            if (groups == null || groups.Count == 0)
                return;
            for (var i = 0; i < groups.Count; i++)
            {
                var group = groups[i];
                var k = WyciagToolsItems.GetNameAddressByText(ref group);
                groups[i] = group;
                if (k.Count > 0)
                {
                    newPozycja.NazwaKontrahenta = k[0].Replace("\n", " ");
                    k.RemoveAt(0);
                    newPozycja.AdresKontrahenta = string.Join(" ", k);
                    if (string.IsNullOrEmpty(group.Trim()))
                        groups.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Scans groups from the last one backwards and reads amounts only from each group's first
        /// line; the first group with amounts is used. The returned list is always empty, since
        /// results go straight into the Pozycja.
        /// </summary>
        protected virtual List<decimal> GetAmountsByGroup(Pozycja newPozycja, List<string> grupy)
        {
            for (var i = grupy.Count - 1; i >= 0; i--)
            {
                var g = grupy[i].Split('\n');
                var list = WyciagToolsItems.GetAmountsByText(ref g[0]);
                if (list != null && list.Count > 0)
                {
                    this.SetAmounts(newPozycja, list);
                    grupy[i] = string.Join("\n", g);
                    break;
                }
            }
            return new List<decimal>();
        }

        /// <summary>
        /// Example with countAmount 2 and amounts 120.00, 5.00, 1500.00: Kwota becomes 5.00 and
        /// KwotaPo 1500.00. With two amounts the first is the amount and the second the balance
        /// after it.
        /// </summary>
        protected void SetAmounts(Pozycja newPozycja, List<decimal> kwoty)
        {
            if (this.countAmount == 1)
                newPozycja.Kwota = kwoty[0];
            else if (kwoty.Count > 2)
            {
                newPozycja.Kwota = kwoty[kwoty.Count - 2];
                newPozycja.KwotaPo = kwoty.LastOrDefault();
            }
            else if (kwoty.Count == 2 && newPozycja.Kwota == 0)
            {
                newPozycja.Kwota = kwoty[0];
                newPozycja.KwotaPo = kwoty[1];
            }
            else
                newPozycja.Kwota = kwoty.First();
        }

        /// <summary>
        /// The first group with dates supplies both: the earliest is the operation date and the
        /// latest the booking date, e.g. 03.01 and 05.01. The group is removed if only whitespace
        /// remains.
        /// </summary>
        protected virtual void GetDatyByGroup(Pozycja newPozycja, List<string> groups)
        {
            for (var i = 0; i < groups.Count; i++)
            {
                var group = groups[i];
                var daty = WyciagToolsItems.GetDatyByLine(ref group, this.lang).Values.ToList();
                if (daty.Count > 0)
                {
                    newPozycja.DataOperacji = daty.Min();
                    newPozycja.DataKsiegowania = daty.Max();
                    if (string.IsNullOrEmpty(group.Trim()))
                        groups.RemoveAt(i);
                    else
                        groups[i] = group;
                    return;
                }
            }
        }

        /// <summary>
        /// An existing entry for the same start line is kept, and the method returns true either
        /// way.
        /// </summary>
        protected virtual bool AddPozycje(int nrLini, Pozycja poz)
        {
            if (!this.Pozycje.TryGetValue(nrLini, out Pozycja pozOld))
            {
                this.Pozycje.Add(nrLini, poz);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Missing operation dates are filled from booking dates first. If the amounts already sum
        /// to closing minus opening balance, nothing else changes. Otherwise, when balances were
        /// read, the chain of running balances is walked from the opening balance, entry by entry.
        /// </summary>
        private void CheckAndCorectPozycja(decimal saldoKoncowe, decimal saldoPoczatkowe)
        {
            if (this.Pozycje.Count == 0)
                return;
            this.listaPozycji = this.Pozycje.Select(x => x.Value).ToList();
            var sumaKwot = this.listaPozycji.Sum(x => x.Kwota);
			var pomocniczaKoc = saldoKoncowe - saldoPoczatkowe;
            foreach (var p in this.listaPozycji)
                if (p.DataOperacji == null || p.DataOperacji == DateTime.MinValue)
                    p.DataOperacji = p.DataKsiegowania;
            if (sumaKwot == pomocniczaKoc)
                return;
            if (this.listaPozycji.Any(x => x.KwotaPo != null))
            {
                Pozycja pozycja = this.listaPozycji.First();
                bool dir = true;
                // If the first entry carries the latest booking date and dates differ, the entries
                // are taken as newest first and the walk starts from the last one.
                if (pozycja.DataKsiegowania == this.listaPozycji.Max(x => x.DataKsiegowania) && this.listaPozycji.Select(x => x.DataKsiegowania).Distinct().Count() > 1)
                {
                    dir = false;
                    pozycja = listaPozycji.Last();
                }
                CheckKwotaPo(saldoPoczatkowe, pozycja, !dir ? this.Pozycje.Count - 2 : 1, saldoKoncowe);
                // Each step starts from the previous entry's KwotaPo. If that is null the cast
                // throws, the catch skips the step, and the chain stays on the earlier entry. On
                // the final step the next index is Count (forward) or -1 (backward), which
                // CheckKwotaPo treats as the closing balance.
                for (int i = 1; i < this.Pozycje.Count; i++)
                {
                    try
                    {
                        var index = dir ? i : this.Pozycje.Count - 1 - i;
                        var nastIndex = dir ? i + 1 : this.Pozycje.Count - 1 - (i + 1);
                        var poz = this.listaPozycji[index];
                        CheckKwotaPo((decimal)pozycja.KwotaPo, poz, nastIndex, saldoKoncowe);
                        pozycja = poz;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when start + Kwota matches KwotaPo, or when start - Kwota does, in which
        /// case the sign is flipped. Example: start 1000, Kwota 200, KwotaPo 800 gives Kwota -200.
        /// </summary>
        private bool CheckKwotaPo(decimal start, Pozycja pozycja, int nrNastPozycji, decimal saldoKoncowe)
        {
            var sprawdzana = start + pozycja.Kwota;
            if (pozycja.KwotaPo == sprawdzana)
                return true;
            var pomP = start + (-1) * pozycja.Kwota;
            if (pozycja.KwotaPo == pomP)
            {
                pozycja.Kwota *= -1;
                return true;
            }
            var tmp = nrNastPozycji < 0 || nrNastPozycji == this.listaPozycji.Count ? new Pozycja() { Kwota = 0, KwotaPo = saldoKoncowe } : this.listaPozycji[nrNastPozycji];
			// tmp2 is the balance this entry should end with, worked back from the next entry, and
			// tmp3 is the amount that would reach it. Example: start 1000, next entry Kwota 30
			// with KwotaPo 1130 gives tmp2 1100 and tmp3 100.
			decimal tmp2 = tmp.KwotaPo.GetValueOrDefault() - tmp.Kwota;
			decimal tmp3 = tmp2 - start;
            if (pozycja.KwotaPo != null)
            {
                // The balance fits the next entry but the amount does not, so the amount is
                // replaced by tmp3.
                if (pozycja.KwotaPo == tmp2)
                {
                    if (this.Correct)
                        pozycja.Kwota = tmp3;
                    pozycja.Warning = true;
                }
                else if (sprawdzana == tmp2)
                    pozycja.KwotaPo = sprawdzana;
                else
                {
                    if (this.Correct)
                        pozycja.Kwota = (decimal)(pozycja.KwotaPo - start);
                    pozycja.Warning = true;
                }
            }
            else if (tmp2 == sprawdzana && this.Correct)
                pozycja.KwotaPo = sprawdzana;
            else if (pozycja.Kwota == tmp2)
            {
                if (this.Correct)
                {
                    pozycja.KwotaPo = pozycja.Kwota;
                    pozycja.Kwota = tmp3;
                }
                pozycja.Warning = true;
            }
            else
            {
                if (this.Correct)
                {
                    pozycja.Kwota = tmp3;
                    pozycja.KwotaPo = start + tmp3;
                }
                pozycja.Warning = true;
            }
            return false;
        }

        /// <summary>
        /// A match on line i sets the list start to the following line, i + 1.
        /// </summary>
        public virtual void FindStartList(string text, int i)
        {
            StartPositionsFinder pf = new StartPositionsFinder();
            if (pf.Find(text))
                this.WyciagBankowy.PozStartListaPozycji = i + 1;
        }

        /// <summary>
        /// Hook for derived readers: true marks a line as a row start even without dates.
        /// </summary>
        public virtual bool RowStart(string txt)
        {
            return false;
        }

        #endregion
    }
}
