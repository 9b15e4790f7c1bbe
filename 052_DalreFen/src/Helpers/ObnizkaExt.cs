/*
 * Extension that scans a result's lines for the discount keyword pattern and reports the first
 * line whose ClearText matches.
 */
using DalreFen.Core.DocItems;
using System.Text.RegularExpressions;

namespace DalreFen.Helpers
{
	public static class OdnizkaExt
	{
		static readonly string[] regexWords = new string[] { @"obn[i,1][z,ż]ka" };

		public static ObnizkaCheckResult SprawdzCzyJestObnizka(this ResultsItem result)
		{
			ObnizkaCheckResult res = new ObnizkaCheckResult();

			foreach (var line in result.Lines)
			{
				// Stops at the first matching line; with no match, Znaleziono stays false and Line
				// stays null.
				if (SprawdzLinie(line.ClearText)) { res.Znaleziono = true; res.Line = line; break; }
			}

			return res;
		}

		static bool SprawdzLinie(string txt)
		{
			foreach (string s in regexWords)
			{
				// The match is case-insensitive, and a new Regex is built on each check.
				Regex r = new Regex(s, RegexOptions.IgnoreCase);
				if (r.IsMatch(txt)) return true;
			}

			return false;
		}
	}

	public class ObnizkaCheckResult
	{
		public bool Znaleziono { get; set; } = false;
		public LineItem Line { get; set; } = null;
	}
}
