/*
 * Provides shared date-finding helpers that read dates out of OCR text lines, either with the
 * numeric patterns in patterns_date or by putting the int key of a miesiace spelling in its place
 * and parsing the text with DateExtension.String2Dt. Most helpers keep a date only when it falls
 * after start_date and before the current time, and pair it with a page position from
 * SearchPosition. Init must run first, since it loads miesiace from the language.
 */
using Common;
using Common.Functions;
using DalreFen.AnalizeItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.DaneFaktury.HelperItems;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    public class BaseDate : CoreAnalizer, IFakturaItem
    {


		/// <summary>
		/// The last two patterns use two-digit years, and the trailing (\D|$) stops them from
		/// matching the front of a four-digit year; as a result, a matched value can end with one
		/// extra non-digit character.
		/// </summary>
		protected readonly string[] patterns_date = new string[]
		{
				@"\d{2}[-,—./]\d{2}[-,—./]\d{4}",
				@"\d{4}[-,—./]\d{2}[-,—./]\d{2}",
				@"\d{1,2}[.]\d{1,2}[.]\d{2}(\D|$)",
				@"\d{2}[-,—./]\d{2}[-,—./]\d{2}(\D|$)"
		};

		protected Dictionary<int, string> miesiace = new Dictionary<int, string>();
		/// <summary>
		/// This is the exclusive lower bound of the accepted window, about 5000 days back by
		/// default; SetStartDate moves it.
		/// </summary>
		protected DateTime start_date = DateTime.Now.AddDays(-5000);

		/// <summary>
		/// These rewrites run on raw line text before the patterns are matched: they map single
		/// letters to digits and collapse a space beside a dot. Keys are case-sensitive.
		/// </summary>
		protected Dictionary<string, string> replacment = new Dictionary<string, string>()
		{
				{"i","1"},
				{"s","5"},
				{"o","0"},
				{"q","4"},
				{"U","0"},
				{". ","."},
				{" .","."}
		};
		protected string output_format = "dd-MM-yyyy";

		public void SetStartDate(DateTime start)
		{
			start_date = start;
		}

		public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<Core.DocItems.ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
		{
			base.Init(itemAnalizer, faktura, results, lang, analizerParams);
			miesiace = lang.Transalte.Miesiace;

		}

		/// <summary>
		/// When _res is null, each new date gets a result built from its own match; otherwise it is
		/// stored with the given result. Each date is added only once.
		/// </summary>
		protected void SearchDate(Dictionary<DateTime, ResultFakturaItem> daty, ResultFakturaItem _res, LineItem line, string l, string pattern)
		{
			foreach (Match m in Regex.Matches(l, pattern))
			{
				DateTime? dt = DateExtension.String2Dt(m.Value);
				if (!dt.HasValue) continue;
				if (dt > start_date && dt < DateTime.Now)
				{
					if (!daty.ContainsKey(dt.Value))
					{
						daty.Add(dt.Value, _res ?? new ResultFakturaItem(line, SearchPosition(m.Value, line), dt));
					}
				}
			}
		}

		/// <summary>
		/// Works like SearchDate, but always builds its own result and accepts dates up to 31 days
		/// after the current time.
		/// </summary>
		protected void SearchDateF(Dictionary<DateTime, ResultFakturaItem> daty, LineItem line, string l, string pattern)
		{

			foreach (Match m in Regex.Matches(l, pattern))
			{
				DateTime? dt = DateExtension.String2Dt(m.Value);
				if (!dt.HasValue) continue;
				if (dt > start_date && dt < DateTime.Now.AddDays(31))
				{
					if (!daty.ContainsKey(dt.Value))
					{
						PositionItem p = SearchPosition(m.Value, line);
						daty.Add(dt.Value, new ResultFakturaItem(line, p, dt.Value));
					}
				}
			}
		}

		protected ResultFakturaItem GetDateStringMonth()
		{
			foreach (var l in Lines)
			{
				foreach (KeyValuePair<int, string> mies in miesiace)
				{
					string[] mies_dts = mies.Value.Split(';');
					foreach (string md in mies_dts)
					{
						// The check and the later Replace work on lowercased text, so a spelling
						// matches only if miesiace holds it in lowercase; the regex ignores case
						// either way.
						if (l.Text.ToLower().IndexOf(md) > -1)
						{
							Regex regex = new Regex(String.Format(@"\d+[\s]?{0}[\s]?\d+", md), RegexOptions.IgnoreCase);
							Match m = regex.Match(l.Text);
							if (m.Success)
							{
								// The spelling becomes its key and spaces become slashes, so "dd
								// <spelling> yyyy" with key 3 is parsed as "dd/3/yyyy".
								string res = m.Value.ToLower().Replace(md, mies.Key.ToString()).Replace(" ", "/");
								DateTime? dt = Common.Functions.DateExtension.String2Dt(res);
								if (!dt.HasValue)
									continue;
								if (dt > start_date && dt < DateTime.Now)
									return new ResultFakturaItem(l, SearchPosition(m.Value, l), dt);
							}

						}
					}
				}
			}
			return null;
		}


		/// <summary>
		/// For one line, builds a result for each spelling that parses, using only the first match
		/// of each spelling and applying no date window.
		/// </summary>
		protected List<ResultFakturaItem> ReplaceStrMonth(LineItem line)
		{
			Dictionary<DateTime, List<ResultFakturaItem>> daty = new Dictionary<DateTime, List<ResultFakturaItem>>();
			foreach (KeyValuePair<int, string> mies in miesiace)
			{
				string[] mies_dts = mies.Value.Split(';');
				foreach (string md in mies_dts)
				{
					if (line.Text.ToLower().IndexOf(md) > -1)
					{
						Regex regex = new Regex(String.Format(@"\d+[\s]?{0}[\s]?\d+", md), RegexOptions.IgnoreCase);
						Match m = regex.Match(line.Text);
						if (m.Success)
						{
							// Here spaces are removed instead, so "dd <spelling> yyyy" with key 3
							// becomes "dd-3-yyyy".
							string res = m.Value.ToLower().Replace(md, String.Format("-{0}-", mies.Key)).Replace(" ", "");
							DateTime? dt = Common.Functions.DateExtension.String2Dt(res);
							if (!dt.HasValue)
								continue;
							if (!daty.ContainsKey(dt.Value))
								daty.Add(dt.Value, new List<ResultFakturaItem>());
							daty[dt.Value].Add(new ResultFakturaItem(line, SearchPosition(m.Value, line), dt));


						}

					}
				}
			}
			List<ResultFakturaItem> d_ = daty.SelectMany(a => a.Value).ToList();
			return d_;
		}

		/// <summary>
		/// Runs every pattern over the unmodified line text and keeps all in-window matches,
		/// including repeats of the same date.
		/// </summary>
		protected List<ResultFakturaItem> SearchDates(LineItem l)
		{
			Dictionary<DateTime, List<ResultFakturaItem>> daty = new Dictionary<DateTime, List<ResultFakturaItem>>();
			foreach (var pattern in patterns_date)
			{

				foreach (Match m in Regex.Matches(l.Text, pattern))
				{
					DateTime? dt = DateExtension.String2Dt(m.Value);
					if (!dt.HasValue) continue;
					if (dt > start_date && dt < DateTime.Now)
					{
						if (!daty.ContainsKey(dt.Value))
							daty.Add(dt.Value, new List<ResultFakturaItem>());
						daty[dt.Value].Add(new ResultFakturaItem(l, SearchPosition(m.Value, l), dt));

					}
				}
			}
			List<ResultFakturaItem> d_ = daty.SelectMany(a => a.Value).ToList();
			return d_;
		}

		public virtual string GetDate()
		{
			return string.Empty;
		}
	}
}
