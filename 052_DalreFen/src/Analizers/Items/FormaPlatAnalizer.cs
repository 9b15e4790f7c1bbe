/*
 * Sets the invoice payment form from the first line that matches any of the language's payment
 * patterns, and records that match's text and position. When nothing matches, it stores the
 * language's default form and sets no position. Init must run first, because it loads the
 * patterns.
 */
using DalreFen.AnalizeItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [Analize(DaneFaktury.AnalizeDataType.FormaPlatnosci)]
    public class FormaPlatAnalizer : CoreAnalizer, IFakturaItem
	{
		Dictionary<string, string[]> patterns_przelew = null;
		string defaultForma="gotówka";
		public override void Init(IItemAnalizer itemAnalizer, DaneFaktury.Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
		{
			base.Init(itemAnalizer, faktura, results, lang, analizerParams);
			patterns_przelew = lang.Transalte.Patterns_przelew;
			defaultForma = lang.Transalte.DefaultForma;
		}



		public override void SearchItem()
		{
			// Patterns are tried group by group in the dictionary's enumeration order, and each
			// pattern is tried over all lines before the next one, so earlier patterns take
			// precedence.
			foreach (KeyValuePair<string, string[]> p in patterns_przelew)
			{

				foreach (string s in p.Value)
				{
					Regex regex = new Regex(s, RegexOptions.IgnoreCase);
					foreach (LineItem l in Lines)
					{
						Match m = regex.Match(l.Text);
						if (m.Success)
						{
							this.Faktura.Platnosc.Platnosc = m.Value;
							DaneFaktury.HelperItems.PositionItem pos = this.SearchPosition(m.Value, l);
							Faktura.Platnosc.SetPosition(pos);
							return;
						}
					}
				}


			}
			// Only the text is set here, so the payment position keeps whatever value it had
			// before.
			Faktura.Platnosc.Platnosc = defaultForma;

		}


	}
}
