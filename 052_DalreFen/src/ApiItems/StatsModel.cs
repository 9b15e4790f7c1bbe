/*
 * Request body posted by SlownikApi.AddStats: office key, NIP and document count.
 */
namespace DalreFen.ApiItems
{
	public class StatsModel
	{
		public string KluczBiura { get; set; } = string.Empty;
		public string Nip { get; set; } = string.Empty;
		public int IloscDok { get; set; } = 0;
	}
}
