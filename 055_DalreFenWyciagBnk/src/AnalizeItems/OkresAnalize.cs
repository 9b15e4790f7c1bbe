using DalreFen.WyciagBnk.Helpers;
using System.Linq;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Okres wyciągu: najwcześniejsza i najpóźniejsza data pierwszej linii okresu.
    /// </summary>
    public class OkresAnalize : BaseAnalize
    {
        /// <summary>
        /// Stores the earliest and latest date of the first line, across all results, that yields
        /// period dates, so their order on the line doesn't matter; a single date sets both ends to
        /// it.
        /// </summary>
        public override void DoAnalize()
        {
            foreach (var line in Results.SelectMany(r => r.Lines))
            {
                var daty = WyciagToolsItems.GetDatesOkres(line.Text);
                if (daty.Count > 0)
                {
                    Wyciag.Okres.OkresOd = daty.Min();
                    Wyciag.Okres.OkresDo = daty.Max();
                    return;
                }
            }
        }
    }
}
