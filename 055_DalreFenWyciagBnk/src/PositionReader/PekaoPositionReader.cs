/*
 * Splits a position's lines into column groups for the bank type set by the attribute. It uses 0,
 * one X shared by several words, and the page width as the column edges.
 */
using Common.Enums;
using System.Collections.Generic;
using System.Linq;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Helpers;

using DocItems = DalreFen.Core.DocItems;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.Pekao_SA)]
    public class PekaoPositionReader : PositionReader, IPositionReader
    {

        protected override Dictionary<int, string> GroupWords(List<DocItems.LineItem> linesPoz)
        {


            var words = new List<DocItems.WordItem>();
            foreach (var lineItem in linesPoz)
            {
                words.AddRange(lineItem.Words);
            }



            // Column split is the smallest X shared by two or more words; when there is none,
            // the default 0 merges with the first column and the row stays a single group.
            var slowa = words.GroupBy(x => x.X).Where(x => x.Count() > 1).ToDictionary(x => x.Key, x => x.ToList());
            var index = new HashSet<int>
            {
                0,slowa.Select(x=>x.Key).FirstOrDefault(),  (int)linesPoz[0].Words[0].PageWidth
            };
            var order = index.OrderBy(x => x).ToList();
            var groups = order.ToDictionary(x => x, x => "");


            for (int i = 0; i < linesPoz.Count(); i++)
            {
                for (int j = 0; j < order.Count - 1; j++)
                {
                    int index1 = order[j];
                    int index2 = order[j + 1];
                    // Each group gets one line per source line, even an empty one, so lines stay
                    // aligned across groups; words at or beyond the page width fall into no group.
                    var item = linesPoz[i].Words.Where(x => x.X >= index1 && x.X < index2).ToList();
                    groups[index1] += string.Join(" ", item.Select(x => x.Text)).Trim() + "\n";

                }
            }

            return groups;
        }

    }
}
