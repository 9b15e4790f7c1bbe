/*
 * Holds a pattern with its frequency, priority and source line, plus a string dictionary that
 * accumulates values per key.
 */
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury.HelperItems;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.Helpers
{
	public class NrPatternDicItem
	{
		public string Pattern { get; private set; } = string.Empty;
		public int Freq { get; private set; } = 0;
		public int Priority { get; set; } = 0;
		public LineItem Line { get; set; } = null;
		private readonly Dictionary<string, string> slownik = null;

		public Dictionary<string, string> Slownik
		{
			get
			{
				// Each read builds a new dictionary filled longest key first, so edits to the
				// returned copy do not reach the stored one.
				return slownik.OrderByDescending(q => q.Key.Length).ToDictionary(a => a.Key, x => x.Value);
			}
		}

		public NrPatternDicItem(string pattern, int freq, int priority, LineItem line)
		{
			Pattern = pattern;
			Freq = freq;
			Priority = priority;
			Line = line;
			slownik = new Dictionary<string, string>();
		}

		public void AddToSlownik(string key, string val)
		{
			if (!slownik.ContainsKey(key))
			{
				slownik.Add(key, val);
			}
			else
			{
				// A repeated key appends the value after a space, so adding "a" then "b" under one
				// key gives "a b"; ReplaceSlownik overwrites instead.
				slownik[key] = slownik[key] + " " + val;
			}
		}

		public void ReplaceSlownik(string key, string val)
		{
			slownik[key] = val;
		}
	}
}
