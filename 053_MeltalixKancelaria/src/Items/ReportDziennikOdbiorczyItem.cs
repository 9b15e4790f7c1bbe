/*
 * Holds one row of the incoming-mail register report. All fields are preformatted strings that
 * default to empty.
 */
namespace Meltalix.Kancelaria.Items
{
	public class ReportDziennikOdbiorczyItem
	{
		public string Lp { get; set; }= string.Empty;
		public string Data { get; set; }= string.Empty;
		public string OdKogo { get; set; }= string.Empty;
		public string Tresc { get; set; }= string.Empty;
		public string NrNadawczy { get; set; }= string.Empty;
		public string NrOdpowiedzi { get; set; }= string.Empty;
		public string Uwagi { get; set; }= string.Empty;
	}
}
