using DalreFen.WyciagBnk.Helpers;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Waluta rachunku: kod z linii ze słowem "waluta", inaczej kod najczęstszy w tekście, a bez
    /// żadnego kodu PLN.
    /// </summary>
    public class WalutaAnalizer : BaseAnalize
    {
        /// <summary>
        /// The currency comes from a line with a currency keyword first, then from the code used on
        /// the most lines, and PLN only when no code occurs at all.
        /// </summary>
        public override void DoAnalize()
        {
            var lines = Results.SelectMany(r => r.Lines).Select(l => l.Text).ToList();
            foreach (string line in lines.Where(l => WyciagToolsItems.IsMatch(l, Lang.WalutaWords)))
            {
                // Codes are tried in Lang.Waluty order, so when a keyword line holds two codes,
                // the one listed earlier wins.
                string kod = Lang.Waluty.FirstOrDefault(w => Regex.IsMatch(line, @"\b" + w + @"\b"));
                if (kod != null)
                {
                    Wyciag.Waluta = kod;
                    return;
                }
            }
            // Counts lines that contain each code, not its occurrences; OrderByDescending is
            // stable, so a tie goes to the code listed first.
            var czeste = Lang.Waluty.Select(w => new { w, n = lines.Count(l => Regex.IsMatch(l, @"\b" + w + @"\b")) })
                .Where(x => x.n > 0).OrderByDescending(x => x.n).FirstOrDefault();
            Wyciag.Waluta = czeste?.w ?? "PLN";
        }
    }
}
