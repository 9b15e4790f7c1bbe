/*
 * Reads a template file from dir and swaps each key of values for its value by plain text
 * replacement.
 */
using System.Collections.Generic;
using System.IO;

namespace Mailer
{
    public static class Helper
    {
        public static string LoadHtmlContent(string dir, string fileName, Dictionary<string, string> values)
        {
            string path = Path.Combine(dir, fileName);

            if (!File.Exists(path))
                throw new System.Exception("Brak pliku " + path);

            string txt = File.ReadAllText(path);

            // Replacements run one pair after another, so a value containing a later key is
            // replaced again. With {"{a}":"{b}","{b}":"x"}, "{a}" can end as "x".
            foreach (KeyValuePair<string, string> pair in values)
                txt = txt.Replace(pair.Key, pair.Value);

            return txt;
        }      
    }
}
