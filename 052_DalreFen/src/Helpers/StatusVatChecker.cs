/*
 * Queries the VAT status SOAP service for a NIP and reduces the returned verification code to true
 * or false.
 */
using StatusVatService;
using System;
using System.Configuration;
using System.ServiceModel;

namespace DalreFen.Helpers
{
	public class StatusVatChecker
	{
		readonly WeryfikacjaVAT statusVat = null;

		/// <summary>
		/// Adres usługi: ustawienie "StatusVatUrl" w pliku .config programu, inaczej usługa MF.
		/// </summary>
		public static string ServiceUrl { get; set; } = ConfigurationManager.AppSettings["StatusVatUrl"] ?? "https://sprawdz-status-vat.mf.gov.pl/";

		public StatusVatChecker()
		{
			// Transport security is used only for an https address, so a plain http ServiceUrl
			// also works; the URL is read when each instance is built.
			BasicHttpBinding binding = new BasicHttpBinding(ServiceUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			statusVat = new WeryfikacjaVATClient(binding, new EndpointAddress(ServiceUrl));
		}

		public bool CheckStatusVat(string nip)
		{
			try
			{
				SprawdzNIPOdpowiedz odpowiedz = statusVat.SprawdzNIP(new SprawdzNIPZapytanie(nip));

				// Returns true only for codes C and Z; any other code or any exception, including
				// a network failure, gives false.
				return odpowiedz.WynikOperacji.Kod == TKodWeryfikacjiVAT.C || odpowiedz.WynikOperacji.Kod == TKodWeryfikacjiVAT.Z;
			}
			catch
			{
				return false;
			}
		}
	}
}
