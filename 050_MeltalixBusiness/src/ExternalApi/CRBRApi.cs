/*
 * Asks the beneficial-owners register over SOAP for the companies linked to one NIP, and reads
 * single values out of a beneficiary's paired name and value arrays. The service address is read
 * from settings once per instance, while each query builds its own binding and client, sends one
 * request, then closes the client, or aborts it and rethrows on error.
 */
using Meltalix.Business.CRBR_v4;
using System;
using System.Linq;
using System.ServiceModel;

namespace Meltalix.Business.ExternalApi
{
    /// <summary>
    /// Zapytania do Centralnego Rejestru Beneficjentów Rzeczywistych przez klienta ApiPrzegladoweCRBR;
    /// adres usługi z ustawienia Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR.
    /// </summary>
    public class CRBRApi
    {
        private readonly string url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR;

        /// <summary>
        /// Spółki o podanym NIP z ich beneficjentami i zgłaszającymi; null, gdy rejestr nie ma informacji.
        /// </summary>
        public SpolkaIBeneficjenciApiZapytaniaTyp[] GetPodmiotyPowiazaneByNip(string nip)
        {
            // Transport security is used only when the address starts with https in any letter
            // case; for example, an http address gets no security.
            var binding = new BasicHttpBinding(url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            // Raises the receive limit so that a long list of companies and beneficiaries is not
            // rejected as too large.
            binding.MaxReceivedMessageSize = int.MaxValue;
            var client = new ApiPrzegladoweCRBRClient(binding, new EndpointAddress(url));
            try
            {
                // The request names its single choice item through the parallel ItemsElementName
                // array; here that item is the NIP.
                var zapytanie = new PobierzInformacjeOSpolkachIBeneficjentachTyp()
                {
                    PobierzInformacjeOSpolkachIBeneficjentachDane = new PobierzInformacjeOSpolkachIBeneficjentachDaneTyp()
                    {
                        SzczegolyWniosku = new SzczegolyWnioskuTyp()
                        {
                            Items = new object[] { nip },
                            ItemsElementName = new[] { ItemsChoiceType.NIP }
                        }
                    }
                };
                var dane = client.PobierzInformacjeOSpolkachIBeneficjentach(zapytanie)?.PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDane;
                client.Close();
                // No data, or any status other than IstniejaInformacje, gives null rather than an
                // empty array.
                if (dane == null || dane.Status != StatusTyp.IstniejaInformacje)
                {
                    return null;
                }
                return dane.ListaInformacjiOSpolkachIBeneficjentach;
            }
            catch
            {
                // After a failure the client is aborted rather than closed, and this includes a
                // failure thrown by Close itself; the bare throw keeps the original stack trace.
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Wartość elementu danego rodzaju z danych beneficjenta; null, gdy go nie ma.
        /// </summary>
        public static string GetValue(BeneficjentRzeczywistyTyp row, ItemsChoiceType1 typ)
        {
            if (row?.Items == null || row.ItemsElementName == null)
            {
                return null;
            }
            // Items and ItemsElementName run in parallel, so the position of the first matching
            // name is also the position of its value.
            int idx = Array.IndexOf(row.ItemsElementName, typ);
            if (idx < 0 || idx >= row.Items.Length)
            {
                return null;
            }
            // A date comes out as yyyy-MM-dd, for example 1980-05-07; other values use ToString,
            // and a null item gives null.
            return row.Items[idx] is DateTime data ? data.ToString("yyyy-MM-dd") : row.Items[idx]?.ToString();
        }
    }
}
