/*
 * Reads entries for cooperative-bank statements, which use a three-column layout. AddStartEnd and
 * GetWordsInLine reduce the column boundaries to three column ranges. ReadKontrahentaByGroup takes
 * the counterparty from the last group, and ReadTitlle takes the description from that same last
 * group.
 */
using Common.Enums;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;



namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.BankSpoldzielczy)]
    public class BsPositionReader : PositionReader, IPositionReader
    {
        protected override void ReadKontrahentaByGroup(ref Pozycja newPozycja, ref List<string> groups)
        {
            // Uses the last group when there are several, otherwise the only one.
            if (groups == null || groups.Count == 0) return;
            int index = 0;
            if (groups.Count > 1) index = groups.Count - 1;
            string first = groups[index];
            string[] strings = first.Split(new char[] { '\n' });
            // The group's last line is held back and reattached unchanged, so only the lines above
            // it are parsed for name and address.
            var tmpStr = strings.Take(strings.Length - 1);
            string last = strings.Last();
            string txt = string.Join("\n", tmpStr);
            var list = WyciagToolsItems.GetNameAddressByText(ref txt);
            if (list.Count > 0)
            {
                newPozycja.NazwaKontrahenta = list[0].Replace("\n", " ");
                list.RemoveAt(0);
                newPozycja.AdresKontrahenta = string.Join(" ", list);
            }
            else
            {
                // Fallback: the first non-empty line is the name. For "A\nB\nC", last is "C", the
                // name is "A" and the group is rewritten as "B\nC".
                list = txt.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (list.Count > 0)
                {
                    newPozycja.NazwaKontrahenta = list[0];
                    list.RemoveAt(0);
                }
                txt = string.Join("\n", list);
            }
            // The name is removed from the group, so a later ReadTitlle call sees only what
            // remains.
            groups[index] = txt + "\n" + last;

        }

        protected override List<int> AddStartEnd(List<int> index, List<List<int>> indexLine)
        {
            // Keeps at most the first three column starts plus the last boundary of the first
            // line's index list.
            List<int> resultIndex = new List<int>();
            for (int i = 0; i < index.Count && i < 3; i++)
            {
                resultIndex.Add(index[i]);
            }
            resultIndex.Add(indexLine[0].Last());
            return resultIndex;
        }

        protected override void GetWordsInLine(List<LineItem> linesPoz, Dictionary<int, string> dictGroup, int[] index)
        {
            // Drops the first boundary, keeps the next three and appends the last. For example,
            // [0,50,120,300,500,700] becomes [50,120,300,700], giving the ranges 50–119, 120–299
            // and 300–699; words with X below 50 are ignored.
            List<int> tmpIndex = index.Skip(1).Take(3).ToList();
            tmpIndex.Add(index.Last());
            index = tmpIndex.ToArray();
            for (int k = 0; k < linesPoz.Count(); k++)
            {
                for (int i = 0; i < index.Length - 1 && i < 3; i++)
                {

                    List<WordItem> wordItems = linesPoz[k].Words.Where(x => x.X >= index[i] && x.X < index[i + 1]).ToList();
                    int keyGroupe = index[i];
                    // dictGroup must already hold a key for each column start, or the indexer read
                    // throws. Each line appends that column's words plus a newline.
                    dictGroup[keyGroupe] = dictGroup[keyGroupe] + string.Join(" ", wordItems.Select(x => x.Text)).Trim() + "\n";
                }
            }

        }

        protected override void ReadTitlle(ref Pozycja pozycja, ref List<string> grupy)
        {
            // The description is the last group, with its newlines flattened to spaces.
            if (grupy.Count == 0) return;
            var tmp = grupy.Last();
            pozycja.Opis = tmp.Replace("\n", " ");
        }
    }
}
