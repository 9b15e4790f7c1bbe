/*
 * Serves as the base for item analyzers, holding the invoice, the language, the parameters and
 * every OCR line, which Init gathers from all results. It maps a found text value back to a page
 * position: it first looks for a word containing the value, and otherwise picks the run of
 * consecutive words whose text is most similar to it. Other helpers strip spaces between digits,
 * check regex syntax, pick a word by prefix and list nearby words. Init has to run before
 * SearchItem so that Lines is filled.
 */
using Common.Functions;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.HelperItems;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
	public class CoreAnalizer
	{
		public Faktura Faktura
		{
			get; protected set;
		}



		public List<LineItem> Lines { get; set; }

		public AnalizerParams AnalizerParams { get; set; }

		public Lang.Lang Lang { get; set; }

		protected List<ResultsItem> ResultsOcr
		{ get; private set; }
		protected IItemAnalizer itemAnalizer;
		/// <summary>
		/// Lines is rebuilt on each call by concatenating the lines of every result in list order.
		/// </summary>
		public virtual void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
		{
			this.Faktura = faktura;
			this.Lang = lang;
			this.AnalizerParams = analizerParams;
			this.ResultsOcr = results;
			this.Lines = new List<LineItem>();
			this.itemAnalizer = itemAnalizer;
			foreach (ResultsItem result in results)
				Lines.AddRange(result.Lines);



		}
		public virtual void SearchItem()
		{

		}

		/// <summary>
		/// Drops a single space only when it sits between two digits, so "1 234 5" becomes "12345";
		/// a double space survives, and strings shorter than 4 characters are returned unchanged.
		/// </summary>
		protected string CutSpace(string v)
		{
			if (v.Length < 4)
				return v;
			StringBuilder sb = new StringBuilder();
			sb.Append(v[0]);
			for (int i = 1; i < v.Length - 1; i++)
			{
				if (char.IsDigit(v[i - 1]) && char.IsDigit(v[i + 1]) && v[i] == ' ')
					continue;
				sb.Append(v[i]);
			}
			sb.Append(v[v.Length - 1]);
			return sb.ToString();
		}

		public virtual void AfterSearch()
		{

		}
		/// <summary>
		/// Returns the geometry of the first word whose ClearValue text contains v; when no word
		/// matches, it falls back to fuzzy matching, and it returns null for a null line.
		/// </summary>
		protected PositionItem SearchPosition(string v, LineItem l)
		{
			if (l == null)
				return null;
			WordItem selW = null;
			foreach (WordItem wo in l.Words)
			{
				if (ClearValue(wo.Text).IndexOf(v) > -1)
				{
					selW = wo;
					break;
				}
			}

			if (selW == null)
				return BestPatternWords(l.Words, v);

			if (selW != null)
			{
				PositionItem p = new PositionItem();
				p.Init(selW.PageWidth, selW.PageHeight,
					selW.X, selW.Y,
					selW.Width, selW.Height,
					selW.PageNumber, selW.PageRotate);
				return p;
			}
			else
				return null;
		}
		protected PositionItem SearchPositionList(LineItem l, params string[] list)
		{
			foreach (string s in list)
			{
				PositionItem pos = SearchPosition(s, l);
				if (pos != null)
					return pos;
			}
			return null;
		}
		protected PositionItem SearchPositionDecimal(LineItem l, decimal v)
		{
			// Tries the value with a dot and then with a comma as the separator, so the result
			// does not depend on how the current culture formats decimals.
			return SearchPositionList(l, v.ToString().Replace(",", "."), v.ToString().Replace(".", ","));
		}

		/// <summary>
		/// For each start index, it gathers just enough consecutive words to cover txt and scores
		/// them with CalculateSimilarity; the best-scoring group gives the position, or null when
		/// there are no words.
		/// </summary>
		PositionItem BestPatternWords(List<WordItem> words, string txt)
		{
			Dictionary<FindNextWordResult, int> resl = new Dictionary<FindNextWordResult, int>();
			Dictionary<FindNextWordResult, double> resl2 = new Dictionary<FindNextWordResult, double>();
			for (int i = 0; i < words.Count; i++)
			{

				FindNextWordResult res = FindNextWord(words, txt, i);
				if (res.Words.Count > 0)
				{
					double los1 = DalreFen.Helpers.StringComparer.CalculateSimilarity(txt, res.Result);
					resl2.Add(res, los1);

				}
			}

			var q_ = resl2.OrderByDescending(q => q.Value).Select(z => z.Key).FirstOrDefault();
			return q_?.GetPosition();
		}

		/// <summary>
		/// For words "AB", "CD", "EF" and a six-character target, starting at 0 gathers all three
		/// words. Near the end of the list, the group can stay shorter than the target.
		/// </summary>
		FindNextWordResult FindNextWord(List<WordItem> words, string word, int n)
		{
			List<WordItem> l = new List<WordItem>();
			string txt = string.Empty;
			for (int i = n; i < words.Count; i++)
			{
				txt += words[i].Text;
				l.Add(words[i]);
				if (txt.Length < word.Length)
					continue;
				else
					break;
			}

			return new FindNextWordResult() { Words = l };
		}


		protected virtual string ClearValue(string v)
		{
			return v;
		}

		public static bool VerifyRegEx(string testPattern)
		{
			bool isValid = true;
			if (testPattern != null && testPattern.Trim().Length > 0)
			{
				try
				{
					Regex.Match("", testPattern);
				}
				catch (ArgumentException)
				{
					// BAD PATTERN: Syntax error
					isValid = false;
				}
			}
			else
			{
				// BAD PATTERN: Pattern is null or blank
				isValid = false;
			}
			return (isValid);
		}



		/// <summary>
		/// Grows a lowercase prefix of txt one character at a time and keeps only the words that
		/// contain it. For words "abc" and "abd" with txt "abd", a single word remains at "abd",
		/// and that word is returned; it returns null when none remain or several still do.
		/// </summary>
		protected WordItem GetWordFromLineTxt(string txt, List<WordItem> words)
		{
			List<WordItem> wordt = new List<WordItem>();
			wordt.AddRange(words.ToArray());
			string a = string.Empty;
			foreach (char c in txt)
			{
				a += c.ToString().ToLower();
				wordt = wordt.Where(q => q.Text.ToLower().IndexOf(a) > -1).ToList();
				if (wordt.Count == 1)
					return wordt[0];
				if (wordt.Count == 0)
					break;
			}
			return null;
		}

		double NotReallyDistanceButShouldDo(WordItem source, WordItem target)
		{
			// The squared distance gives the same ordering as the true distance without taking a
			// square root.
			return Math.Pow(target.X - source.X, 2) + Math.Pow(target.Y - source.Y, 2);
		}
		public List<WordItem> GetNearestWord(List<WordItem> words, WordItem w, int count)
		{
			// Only words with a greater Y than w are kept; w itself is excluded by reference.
			var query = words
				  .Where(point => point != w && point.Y > w.Y)
				  .OrderBy(point => NotReallyDistanceButShouldDo(w, point))
				  .Take(count);
			return query.ToList();
		}
	}
}
