using StatusVatService;

namespace DalreFen.Helpers
{
	public class StatusVatChecker
	{
		readonly WeryfikacjaVAT statusVat = null;

		public StatusVatChecker()
		{
			statusVat = new WeryfikacjaVATClient();
		}

		public bool CheckStatusVat(string nip)
		{
			try
			{
				SprawdzNIPOdpowiedz odpowiedz = statusVat.SprawdzNIP(new SprawdzNIPZapytanie(nip));

				// Only codes C and Z count as an active VAT status.
				return odpowiedz.WynikOperacji.Kod == TKodWeryfikacjiVAT.C || odpowiedz.WynikOperacji.Kod == TKodWeryfikacjiVAT.Z;
			}
			catch
			{
				return false;
			}
		}
	}
}
