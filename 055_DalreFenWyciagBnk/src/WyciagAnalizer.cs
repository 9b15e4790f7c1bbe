/*
 * Fills a WyciagBankowy from recognition results. StartAnalize takes the language from the first
 * result and runs six header analyzers in a fixed order. It then chooses a position reader whose
 * BankType attribute matches the statement's bank, falling back to the generic PositionReader.
 * Next it walks each result's lines until the position list start is known. RozczytajPozycje then
 * locates the missing balances and the account number, cuts out the entry block, lets the reader
 * parse it, and copies counts, period and entries back. Scanning stops after the first result for
 * which the statement passes Check.
 */
using Common.Enums;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.AnalizeItems;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Helpers;
using DalreFen.WyciagBnk.Items;
using DalreFen.WyciagBnk.PositionReader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DalreFen.WyciagBnk
{
    public class WyciagAnalizer : IDisposable
    {
        private WyciagBankowy wyciag;
        /// <summary>
        /// Set only from the account number found in SearchAccountNoInBack, and only once.
        /// </summary>
        private BankEnum? Bank;
        private Core.Languages lang = default(Core.Languages);

        public WyciagAnalizer(WyciagBankowy wyciag)
        {
            this.wyciag = wyciag;
        }

        public void StartAnalize(List<ResultsItem> results)
        {
            // results must contain at least one item; its language also sets the static
            // Vars.LangItem.
            lang = results[0].DocumentLang;
            Vars.LangItem = Langs.LangManager.InitLang(lang);
            List<Type> types = new List<Type>();
            types.Add(typeof(NrKontaWlasAnalize));
            types.Add(typeof(WalutaAnalizer));
            types.Add(typeof(NrWyciaguAnalize));
            types.Add(typeof(OkresAnalize));
            types.Add(typeof(SaldoPoczAnalize));
            types.Add(typeof(SaldoKoncoweAnalize));

            foreach (var type in types)
            {
                // Each analyzer type needs a public parameterless constructor and writes its
                // findings into wyciag.
                IAnalizeItem analize = (IAnalizeItem)Activator.CreateInstance(type);
                analize.Init(wyciag, results);
                analize.DoAnalize();
            }

            // Created after the header analyzers, because the choice depends on wyciag.RodzajBanku
            // and Init receives wyciag.Waluta.
            var positionReader = DoCzytajPozycje();
            positionReader.WyciagBankowy = this.wyciag;

            foreach (var ri in results)
            {
                for (int i = 0; i < ri.Lines.Count; i++)
                {
                    string currentLine = ri.Lines[i].Text.Trim();

                    if (wyciag.PozStartListaPozycji == null)
                    {
                        // currentLine is passed by ref, so FindStartList and the date check below
                        // see the line as this call may have left it.
                        List<decimal> amounts = WyciagToolsItems.GetAmountsByText(ref currentLine);
                        positionReader.FindStartList(currentLine, i);
                        // Fallback start: the first line at or after the opening-balance line that
                        // holds both a date and an amount.
                        if (wyciag.PozStartListaPozycji == null && wyciag.PozSaldoPocz != null && wyciag.PozSaldoPocz <= i && WyciagToolsItems.GetDatyByLine(ref currentLine).Count > 0 && amounts.Count() > 0)
                            wyciag.PozStartListaPozycji = i;
                    }


                    // Once the start is known, the whole block is read and i is advanced past it.
                    if (wyciag.PozStartListaPozycji != null) RozczytajPozycje(positionReader, ri, ref i);
                }
                // Later results are scanned only if the statement is still incomplete.
                if (wyciag.Check())
                {
                    break;
                }
            }
        }

        private void RozczytajPozycje(IPositionReader positionReader, ResultsItem ri, ref int i)
        {
            if (wyciag.PozSaldoPocz == null || wyciag.PozSaldoKon == null) SzukajSaldoOdTylu(ri);
            if (string.IsNullOrEmpty(wyciag.NrKontaWlasciciela)) SearchAccountNoInBack(ri);
            var endIndex = PositionEndList(ri.Lines.Count);

            // If the opening-balance line lies inside the block, the start moves to the line just
            // after it.
            if (wyciag.PozSaldoPocz > wyciag.PozStartListaPozycji && wyciag.PozSaldoPocz < endIndex) wyciag.PozStartListaPozycji = wyciag.PozSaldoPocz + 1;
            int count = endIndex - wyciag.PozStartListaPozycji.Value;
            i += count;
            var linesPoz = ri.Lines.Skip(wyciag.PozStartListaPozycji.Value).Take(count).ToList();
            positionReader.Analize(linesPoz, wyciag.SaldoPoczatkowe, wyciag.SaldoKoncowe);
            wyciag.IloscPozycji = positionReader.PozycjeCountMap;
            // Period bounds from the entries are used only where the header analysis left
            // DateTime.MinValue.
            if (wyciag.Okres.OkresOd == DateTime.MinValue) wyciag.Okres.OkresOd = positionReader.OkresOd;
            if (wyciag.Okres.OkresDo == DateTime.MinValue) wyciag.Okres.OkresDo = positionReader.OkresDo;
            wyciag.PozycjeDict = positionReader.Pozycje;
        }

        private IPositionReader DoCzytajPozycje()
        {
            Type T = typeof(IPositionReader);
            // IsAssignableFrom also matches the interface itself, which is skipped for lacking the
            // attribute. The first matching type wins, and GetTypes order is not specified.
            var types = Assembly.GetExecutingAssembly().GetTypes().Where(p => T.IsAssignableFrom(p));
            foreach (var type in types)
            {
                var attribute = (BankTypeAttribute)Attribute.GetCustomAttribute((MemberInfo)type, typeof(BankTypeAttribute));
                if (attribute == null) continue;
                if (attribute.BankTyp.Any(x => x == wyciag.RodzajBanku))
                {
                    IPositionReader positionReader = (IPositionReader)Activator.CreateInstance(type);
                    positionReader.Init(wyciag.Waluta, lang);
                    return positionReader;

                }
            }
            IPositionReader reader = new PositionReader.PositionReader();
            reader.Init(wyciag.Waluta, lang);
            return reader;
        }

        /// <summary>
        /// Scans bottom-up and stops once both positions are known. A balance is taken only while
        /// its value is still 0, so the lowest matching line wins unless its amount is 0.
        /// </summary>
        private void SzukajSaldoOdTylu(ResultsItem ri)
        {
            int i = ri.Lines.Count - 1;
            while (i >= 0)
            {
                string line = ri.Lines[i].Text;
                var amounts = WyciagToolsItems.GetAmountsByText(ref line);
                if (wyciag.SaldoPoczatkowe == 0 && line.IsSaldoPocz() && amounts.Count() > 0)
                {
                    wyciag.SaldoPoczatkowe = amounts.First();
                    wyciag.PozSaldoPocz = i;
                }
                if (wyciag.SaldoKoncowe == 0 && line.IsSaldoKon() && amounts.Count() > 0)
                {
                    wyciag.SaldoKoncowe = amounts.Last();
                    wyciag.PozSaldoKon = i;
                }
                if (wyciag.PozSaldoPocz == null || wyciag.PozSaldoKon == null)
                    i--;
                else
                    return;
            }
        }

        private void SearchAccountNoInBack(ResultsItem ri)
        {
            // Searches only first-page lines, from the bottom. The first number longer than 16
            // characters is accepted, and the bank is derived from it only if it is still unknown
            // and the code is non-zero.
            List<LineItem> lines = ri.Lines.Where(x => x.PageNumber == 1).ToList();
            for (int i = lines.Count - 1; i >= 0; i--)
            {
                string line = lines[i].Text;
                string accountNo = NumerKonta.GetNrKontaZLini(ref line);
                if (accountNo != null && accountNo.Length > 16)
                {
                    wyciag.NrKontaWlasciciela = accountNo;
                    if (Bank == null)
                    {
                        BankEnum tmpBank = (BankEnum)NumerKonta.GetNrBanku(accountNo);
                        if ((int)tmpBank != 0)
                        {
                            Bank = tmpBank;
                            wyciag.RodzajBanku = Bank.Value;
                        }
                    }
                    return;
                }
            }
        }

  


        private int PositionEndList(int maxLines)
        {
            // The end is the smallest of the line count, the opening-balance line when more than
            // two lines after the start, and the closing-balance line when after the start. For
            // example, start 10, opening 11, closing 40 and 60 lines give 40.
            List<int> positions = new List<int>() { maxLines };
            if (wyciag.PozSaldoPocz!=null && wyciag.PozStartListaPozycji.Value + 2 < wyciag.PozSaldoPocz.Value)
                positions.Add(wyciag.PozSaldoPocz.Value);
            if (wyciag.PozSaldoKon != null && wyciag.PozStartListaPozycji.Value < wyciag.PozSaldoKon.Value)
                positions.Add(wyciag.PozSaldoKon.Value);
            return positions.Min();
        }

        public void Dispose()
        {
            // Only drops the statement reference.
            this.wyciag = null;
        }
    }
}
