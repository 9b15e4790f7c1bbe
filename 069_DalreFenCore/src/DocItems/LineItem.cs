using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DalreFen.Core.DocItems
{
    /// <summary>
    /// One line of a page: the words whose vertical middles fall within the line, left to right.
    /// BaseText is the text as read; Text starts equal to it and may be changed by the analysers.
    /// LineNumer counts the lines of one result from 0; PozY is the top of the line measured from
    /// the top of the first page, so lines of later pages lie lower.
    /// </summary>
    public class LineItem
    {
        public string LineId { get; set; } = string.Empty;
        public int LineNumer { get; set; }
        public int PozY { get; set; }
        public int PageNumber { get; set; }
        public List<WordItem> Words { get; set; } = new List<WordItem>();
        public string BaseText { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;

        /// <summary>Text without stray OCR marks (see GetClearText).</summary>
        public string ClearText { get => Text.GetClearText(); }

        /// <summary>
        /// Text with letters that OCR takes for digits read as digits where they touch a digit:
        /// O and o as 0, I, l and | as 1, S as 5, Z as 2, B as 8 ("FV/2O24/l5" gives "FV/2024/15").
        /// </summary>
        public string TextRepear
        {
            get
            {
                const string from = "OoIl|SZB", to = "00111528";
                char[] c = Text.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    int k = from.IndexOf(c[i]);
                    if (k < 0) continue;
                    bool digitBefore = i > 0 && char.IsDigit(Text[i - 1]);
                    bool digitAfter = i < c.Length - 1 && char.IsDigit(Text[i + 1]);
                    if (digitBefore || digitAfter) c[i] = to[k];
                }
                return new string(c);
            }
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Groups one page's words into lines: sorted by their top, a word starts a new line when
        /// its middle lies below the bottom of the line being built.
        /// </summary>
        internal static List<LineItem> FromWords(IEnumerable<WordItem> words)
        {
            List<LineItem> lines = new List<LineItem>();
            LineItem current = null;
            int bottom = 0;
            foreach (WordItem w in words.OrderBy(w => w.Y))
            {
                int middle = w.Y + w.Height / 2;
                if (current == null || middle > bottom)
                {
                    current = new LineItem { PageNumber = w.PageNumber, PozY = w.Y, LineId = Guid.NewGuid().ToString("N") };
                    lines.Add(current);
                    bottom = w.Y + w.Height;
                }
                current.Words.Add(w);
            }
            foreach (LineItem l in lines)
            {
                l.Words = l.Words.OrderBy(w => w.X).ToList();
                l.BaseText = string.Join(" ", l.Words.Select(w => w.Text));
                l.Text = l.BaseText;
            }
            return lines;
        }
    }

    public static class TextExt
    {
        /// <summary>
        /// Keeps letters, digits and the marks of amounts, dates and numbers (. , - / : %), turns
        /// anything else into a space and leaves single spaces: "Razem: | 1 234,50 zł ~" gives
        /// "Razem: 1 234,50 zł".
        /// </summary>
        public static string GetClearText(this string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char ch in text)
            {
                bool keep = char.IsLetterOrDigit(ch) || ".,-/:%".IndexOf(ch) >= 0;
                char c = keep ? ch : ' ';
                if (c == ' ' && (sb.Length == 0 || sb[sb.Length - 1] == ' ')) continue;
                sb.Append(c);
            }
            return sb.ToString().TrimEnd();
        }
    }
}
