/*
 * Guesses a text's language by counting how many of each language's keywords occur in it.
 */
using DalreFen.Core;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.Helpers
{
	public class LangDetector
	{
		private readonly Dictionary<Languages, List<string>> langs = new Dictionary<Languages, List<string>>
		{
			//PL
			{ Languages.LangPL, new List<string>(){ "faktura", "data","dokument",
					"kwota","razem","strona",
					"netto"}},
			//EN
			{ Languages.LangENG, new List<string>(){ "invoice", "date","document",
					"amount","total"} }
		};

		public Languages CheckLang(string txt)
		{
			Dictionary<Languages, int> matches = new Dictionary<Languages, int>();

			foreach (KeyValuePair<Languages, List<string>> item in langs)
			{
				if (!matches.ContainsKey(item.Key))
				{
					matches.Add(item.Key, 0);
				}

				foreach (string word in item.Value)
				{
					// This is a substring match that ignores case under the current culture, so a
					// keyword inside a longer word also counts, and each keyword counts at most
					// once.
					if (txt.IndexOf(word, System.StringComparison.CurrentCultureIgnoreCase) > -1)
					{
						matches[item.Key]++;
					}
				}
			}

			KeyValuePair<Languages, int> langItem = matches.OrderByDescending(c => c.Value).FirstOrDefault();

			// With no hits Polish is returned, and on a tie the stable sort keeps the language
			// enumerated first; "Invoice total" scores English 2, Polish 0.
			return langItem.Value > 0 ? langItem.Key : Languages.LangPL;
		}
	}
}
