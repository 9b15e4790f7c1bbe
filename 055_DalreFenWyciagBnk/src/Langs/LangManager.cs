using DalreFen.Core;

namespace DalreFen.WyciagBnk.Langs
{
    public static class LangManager
    {
        /// <summary>
        /// Słowa wyciągów dla języka dokumentu; są tylko polskie, więc każdy język dostaje je.
        /// </summary>
        public static ILangItem InitLang(Languages lang)
        {
            return new PolishLangItem();
        }
    }
}
