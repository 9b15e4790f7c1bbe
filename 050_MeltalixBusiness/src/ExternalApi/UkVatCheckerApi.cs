/*
 * Checks a VAT number against the HMRC lookup endpoint using RestSharp, treating only an HTTP 200
 * reply as a valid number.
 */
using System.Net;
using RestSharp;

namespace Meltalix.Business.ExternalApi
{
    public class UkVatCheckerApi
    {
        private const string apiUrl = "https://api.service.hmrc.gov.uk";
        private readonly RestClient restClient;

        public UkVatCheckerApi()
        {
            restClient = new RestClient(apiUrl);
        }

        public bool CheckNip(string nip)
        {
            try
            {
                // The number is appended to the path as given.
                var restRequest = new RestRequest("/organisations/vat/check-vat-number/lookup/" + nip);
                var restResponse = restClient.Execute(restRequest);

                // Any other status, such as not found or a server error, gives false.
                if (restResponse.StatusCode != HttpStatusCode.OK)
                    return false;

                return true;
            }
            catch
            {
                // A thrown exception also gives false, so a failed request looks the same as an
                // unknown number.
                return false;
            }
        }
    }
}
