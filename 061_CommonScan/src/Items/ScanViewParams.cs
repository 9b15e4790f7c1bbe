/*
 * Carries an invoice record and the application context to a scan view.
 */
using Meltalix.Business;
using Meltalix.DB.Model;

namespace Common.Scan.Items
{
	public class ScanViewParams
	{
		public DaneFaktury DaneFaktury { get; set; }
		public ContextApp Context { get; set; }
	}
}
