using DalreFen.Core;
using DalreFen.WyciagBnk.Langs;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.ElementsFinders
{
    /// <summary>
    /// Szuka nagłówka tabeli pozycji wyciągu; zna wzorce języka wyciągu (Vars.LangItem) i te
    /// dodane przez czytnik banku.
    /// </summary>
    public class StartPositionsFinder
    {
        private readonly Dictionary<string, List<string>> patterns = new Dictionary<string, List<string>>();
        private readonly string lang;

        public StartPositionsFinder()
        {
            ILangItem langItem = Vars.LangItem ?? LangManager.InitLang(Languages.Unknow);
            lang = langItem.Code;
            foreach (string p in langItem.StartListPatterns)
                AddPatternItem(p, lang);
        }

        public void AddPatternItem(string pattern, string lang)
        {
            if (!patterns.ContainsKey(lang))
                patterns.Add(lang, new List<string>());
            patterns[lang].Add(pattern);
        }

        /// <summary>
        /// Czy tekst jest nagłówkiem listy (wzorce języka wyciągu, bez rozróżniania wielkości liter).
        /// </summary>
        public bool Find(string text)
        {
            if (string.IsNullOrEmpty(text) || !patterns.ContainsKey(lang))
                return false;
            return patterns[lang].Any(p => Regex.IsMatch(text.Trim(), p, RegexOptions.IgnoreCase));
        }
    }
}
