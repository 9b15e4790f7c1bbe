/*
 * Adjusts the base position reader for the bank type set by the attribute. Lines are cut into
 * three groups at the first three column edges. Amounts and the transaction number come from a
 * group's first line. When the position has an account number, the last group supplies the
 * counterparty, and it also gives the title.
 */
using Common.Enums;
using System.Collections.Generic;
using System.Linq;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.ElementsFinders;
using DalreFen.WyciagBnk.Helpers;

using DocItems = DalreFen.Core.DocItems;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.PKO_BP)]
    public class PkoPositionReader : PositionReader, IPositionReader
    {
        public override void Init(string waluta, Languages lang)
        {
            base.Init(waluta, lang);
            EndPageWords = new[] {"Saldo do przeniesienia"};
        }
        protected override Dictionary<int, string> GroupWords(List<DocItems.LineItem> linesPoz)
        {
            var index = ((IndexGroup).Take(3)).ToArray();
            var groups = index.ToDictionary(x => x, x => "");
            // The second group gets the first line's text right of the second edge, followed by a
            // '#' marker.
            groups[index[1]] += string.Join(" ", linesPoz[0].Words.Where(x => x.X > index[1]).Select(x => x.Text))+"\n"+"#" ;
            for (int l = 0; l < linesPoz.Count(); l++)
            {
                // Words at X up to and including the second edge go to the first group, one output
                // line per source line.
                var item = linesPoz[l].Words.Where(x => x.X <= index[1]).ToList();
                groups[index[0]] += string.Join(" ", item.Select(x => x.Text)).Trim()+"\n";
            }
            // From the second line on, text right of the second edge goes to the third group, so
            // the first line's right part sits only in the second group.
            for (int l = 1; l < linesPoz.Count(); l++)
            {
                var item = linesPoz[l].Words.Where(x => x.X > index[1]).ToList();
                groups[index[2]] += string.Join(" ", item.Select(x => x.Text)).Trim()+"\n";
            }
            groups[index[1]] += "\n#";
            return groups;
        }
        protected override void GetElementFirstLine(List<string> grupy, Pozycja pozycja)
        {
            GetDatyByGroup(pozycja, grupy);
            GetTypeByGroup(pozycja, grupy);
            GetAmountsByGroup(pozycja, grupy);
            GetAccountNumberByGroup(pozycja, grupy);
        }
        protected override List<decimal> GetAmountsByGroup(Pozycja newPozycja, List<string> grupy)
        {
            for (int i = 0; i < grupy.Count; i++)
            {
                string[] items = grupy[i].Split('\n');
                // Only each group's first line is searched; the first group yielding amounts sets
                // them, its leftover text without '#' becomes the transaction number, and the
                // group is cleared.
                var list = WyciagToolsItems.GetAmountsByText(ref items[0]);
                if (list != null && list.Count > 0)
                {
                    SetAmounts(newPozycja, list);
                    newPozycja.NrTransakcji = items[0].Replace("#", "").Trim();
                    grupy[i] = "";
                    break;
                }
            }
            // The returned list is always empty; the amounts reach the position only through
            // SetAmounts.
            return new List<decimal>();
        }

        protected override void ReadTitlle(ref Pozycja pozycja, ref List<string> grupy)
        {
            if (grupy == null || grupy.Count == 0) return;
            var tytul = grupy.LastOrDefault().Trim();
            if (string.IsNullOrEmpty(tytul)) tytul = "";
            pozycja.Opis = tytul.Replace("\n", " ");
        }
        protected override void ReadKontrahentaByGroup(ref Pozycja pozycja, ref List<string> groups)
        {
            // The counterparty is read only when the position already has a counterparty account
            // number.
            if (string.IsNullOrEmpty(pozycja.NrRahunkuKontrahenta)) return;

            if (groups == null || groups.Count == 0) return;
            var desc = groups.LastOrDefault();
            var opisy = WyciagToolsItems.GetNameAddressByText(ref desc);
            if (opisy.Count > 0)
            {
                pozycja.NazwaKontrahenta = opisy[0].Replace("\n", " ");
                opisy.RemoveAt(0);
                pozycja.AdresKontrahenta = string.Join(" ", opisy);
            }
            else
                pozycja.NazwaKontrahenta = desc.Replace("\n", " ");

            // Removing the last group keeps the counterparty text from being read again by a step
            // that takes the last group.
            groups.RemoveAt(groups.Count - 1);
        }
    }
}
