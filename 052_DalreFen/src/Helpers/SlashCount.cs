/*
 * Pairs a word with a count and with the id and LineItem of its line, and the constructor sets all
 * four.
 */
using DalreFen.Core.DocItems;

namespace DalreFen.Helpers
{
	public class SlashCount
	{
		public string Word { get; set; } = string.Empty;
		public int Count { get; set; } = 0;
		public int LineId { get; set; } = -1;
		public LineItem Line { get; set; } = null;

		public SlashCount(string word, int count, int line_id, LineItem line)
		{
			Word = word;
			Count = count;
			LineId = line_id;
			Line = line;
		}
	}
}
