/*
 * Describes a selectable UI language: its enum value, culture code and display name.
 */
using Common.Enums;
using System.Collections.Generic;

namespace Meltalix.Business
{
    public class LangItem
    {
        public Language Language { get; set; }
        public string Iso { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Returns a new list of the four supported languages on each call. Names come from
        /// resources, so they follow the UI culture at call time.
        /// </summary>
        public static List<LangItem> Langs()
        {
            return new List<LangItem>()
            {
                new LangItem { Iso="pl-PL", Language = Language.Polski, Name=Meltalix.Business.Langs.Business.Polski },
                new LangItem { Iso="en-EN", Language = Language.Angielski, Name=Meltalix.Business.Langs.Business.Angielski },
                new LangItem { Iso="cs-CZ", Language = Language.Czeski, Name=Meltalix.Business.Langs.Business.Czeski },
                new LangItem { Iso="de-DE", Language = Language.Niemiecki, Name=Meltalix.Business.Langs.Business.Niemiecki },
            };
        }
    }
}
