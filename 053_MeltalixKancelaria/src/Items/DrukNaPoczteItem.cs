/*
 * Holds one row of the postal dispatch printout. Every value except Lp is a string, defaulting to
 * empty, so amounts and mass arrive already formatted for printing.
 */
namespace Meltalix.Kancelaria.Items
{
	public class DrukNaPoczteItem
	{
		public int Lp { get; set; }
		public string Adresat { get; set; } = string.Empty;
		public string MiejsceDoreczenia { get; set; } = string.Empty;
		public string KwotaZadeklWart { get; set; } = string.Empty;
		public string Masa { get; set; } = string.Empty;
		public string NrNadawczy { get; set; } = string.Empty;
		public string Uwagi { get; set; } = string.Empty;
		public string Oplata { get; set; } = string.Empty;
		public string KwotaPobrania { get; set; } = string.Empty;
	}
}
