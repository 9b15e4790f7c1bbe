using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Numer wyciągu z pierwszej linii pasującej do wzorców języka ("Wyciąg nr 3/2024").
    /// </summary>
    public class NrWyciaguAnalize : BaseAnalize
    {
        /// <summary>
        /// Goes through every line of every result, and for each line tries the language patterns
        /// in order; the first match wins.
        /// </summary>
        public override void DoAnalize()
        {
            foreach (var line in Results.SelectMany(r => r.Lines))
            {
                foreach (string p in Lang.NrWyciaguPatterns)
                {
                    Match m = Regex.Match(line.Text, p, RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        // A pattern without a group named nr gives an empty string here, because a
                        // missing group's Value is empty.
                        Wyciag.NrWyciagu = m.Groups["nr"].Value;
                        return;
                    }
                }
            }
        }
    }
}
