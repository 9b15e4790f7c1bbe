/*
 * Fills the invoice date, and when possible the delivery date, from OCR lines. It first looks for
 * dates on lines that match the language's date keyword; the first of these becomes the invoice
 * date, and DateDostawySearch picks the delivery date from the same list. Without keyword lines,
 * it scans every line after applying the replacment rewrites, choosing with BestDateSearch when
 * several dates are found and falling back to spelled-month text when none are. If nothing is
 * found, Faktura is left unchanged.
 */
using DalreFen.AnalizeItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
	[AnalizeAttribute(AnalizeDataType.Data)]
    public class DataFakturyAnalizer : BaseDate
    {
		/// <summary>
		/// This is a regex, and Init replaces it with the language's keyword pattern.
		/// </summary>
		string dataWord = "da[tłl]a";


		public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
		{
			base.Init(itemAnalizer, faktura, results, lang, analizerParams);
			this.dataWord = lang.Transalte.DataWord;

		}

		public override void SearchItem()
		{
			base.SearchItem();
			ResultFakturaItem baseData = null;
			ResultFakturaItem dataDostawy = null;


			Dictionary<DateTime, ResultFakturaItem> daty = new Dictionary<DateTime, ResultFakturaItem>();
			List<ResultFakturaItem> daty__ = DatyKeyWords();
			if (daty__.Count > 0)
			{
				baseData = daty__.FirstOrDefault();
				dataDostawy = DateDostawySearch(daty__);
			}

			else
			{
				if (daty.Count == 0)
					GetDatyByLines(Lines, daty);
				if (daty.Count == 1)
					baseData = daty.FirstOrDefault().Value;
				else if (daty.Count > 1)
					baseData = BestDateSearch(daty);
				else
					baseData = GetDateStringMonth();
			}
			if (baseData == null)
				return;
			// Dates are written in output_format, so both fields come out as day-month-year.
			Faktura.Data.Data = ((DateTime)baseData.Item).ToString(output_format);
			Faktura.Data.SetPosition(baseData.Position);
			if (dataDostawy != null)
			{
				Faktura.DataDostawy.Data = ((DateTime)dataDostawy.Item).ToString(output_format);
				Faktura.DataDostawy.SetPosition(dataDostawy.Position);
			}


		}
		
		void GetDatyByLines(List<LineItem> lines, Dictionary<DateTime, ResultFakturaItem> daty)
		{
			foreach (LineItem line in lines)
			{
				string l = line.Text;
				foreach (KeyValuePair<string, string> r in replacment)
					l = l.Replace(r.Key, r.Value);

				foreach (KeyValuePair<int, string> mies in miesiace)
				{

					string[] mies_dts = mies.Value.Split(';');
					foreach (string md in mies_dts)
					{
						// Each spelling is treated as a regex. Its first matched text is replaced
						// everywhere in the line with a two-digit key between dashes, so key 3
						// gives "-03-", which fits the numeric patterns when no spaces surround
						// it.
						Regex now_ = new Regex(md, RegexOptions.IgnoreCase);
						Match mnow_ = now_.Match(l);
						if (mnow_.Success)
							l = l.Replace(mnow_.Value, String.Format("-{0:D2}-", mies.Key));
					}

				}
				foreach (var pattern in patterns_date)
					SearchDate(daty, null, line, l, pattern);
			}
		}

		List<ResultFakturaItem> DatyKeyWords()
		{
			List<ResultFakturaItem> daty_s = new List<ResultFakturaItem>();
			Regex regex = new Regex(dataWord, RegexOptions.IgnoreCase);
			foreach (LineItem line in Lines)
			{
				Match matchword = regex.Match(line.Text);
				if (matchword.Success)
				{

					List<ResultFakturaItem> t = ReplaceStrMonth(line);
					if (t.Count == 0)
						t = SearchDates(line);

					daty_s.AddRange(t);

				}

			}
			return daty_s;
		}

		ResultFakturaItem BestDateSearch(Dictionary<DateTime, ResultFakturaItem> daty)
		{
			// Prefers dates in the calendar month before the current one and returns the earliest
			// of those.
			DateTime dt = DateTime.Now.AddMonths(-1);
			var okres = daty.Where(h => h.Key.Year == dt.Year && h.Key.Month == dt.Month);

			if (okres.Count() > 0)
			{
				var mina = okres.FirstOrDefault(a => a.Key == okres.Min(h => h.Key));
				return mina.Value;
			}
			else
			{
				foreach (var dat_ in daty)
				{
					string t = dat_.Value.Item.ToString().Replace(" ", "").ToLower();
					if (t.IndexOf(dataWord) > -1)
						return dat_.Value;
				}
				var f = daty.FirstOrDefault();
				return f.Value;
			}
		}

		ResultFakturaItem DateDostawySearch(List<ResultFakturaItem> daty)
		{
			string[] words = new string[]{
				"dos[tłl]awy",
				"wykoniania",
				"us[łlI]ugi",
			"sprzeda[żz]y",
			"zakupu"
			};
			Regex r;

			// Result order wins over pattern order: the first result whose line matches any
			// pattern is returned, and if none matches, the first result is used.
			foreach (ResultFakturaItem w in daty)
			{

				// The loop starts at index 0.
				for (int i = 0; i < words.Length; i++)
				{
					r = new Regex(words[i], RegexOptions.IgnoreCase);
					Match m = r.Match(w.Line.BaseText);
					if (m.Success)
					{
						return w;
					}

				}
			}

			return daty.FirstOrDefault();


		}

	}
}
