/*
 * Outcome of one search: success flag, position and untyped found value, with Ok false by default.
 */
using DalreFen.DaneFaktury.HelperItems;

namespace DalreFen.Helpers
{
	public class SearchItemResult
	{
		public bool Ok { get; set; } = false;
		public PositionItem Position { get; set; }
		public object ItemValue { get; set; }
	}
}
