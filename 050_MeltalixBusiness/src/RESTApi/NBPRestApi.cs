/*
 * Fetches a currency's exchange rate for a given day from the NBP REST API, using RestSharp for
 * the HTTP call and Json.NET to read the reply into RootObject. If the day has no rate,
 * GetKursFromDate walks back one day at a time. It returns the rate together with the date
 * actually found.
 */
namespace Meltalix.Business.RESTApi
{
    using System;
    using System.Net;

    using ExternalApiResults;

    using Newtonsoft.Json;

    using RestSharp;

    /// <summary>
    /// Klasa zawierające metody klienta REST API dla:
    /// Narodowego Banku Polskiego
    /// </summary>
    public class NBPRestApi : IDisposable
    {
        /// <summary>
        /// Base address comes from the application settings in the constructor; request paths are
        /// relative to it.
        /// </summary>
        private RestClient api_nbp;

        public NBPRestApi()
        {
            this.api_nbp = new RestClient(global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_RESTApi_NBPRestApi);
        }

        /// <summary>
        /// Metoda wyciągająca kurs dla waluty na dzień wybranej daty
        /// </summary>
        /// <param name="waluta"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public NBPApiResult GetKursFromDate(string waluta, DateTime data)
        {
            // Only set once a 200 response is parsed, so the zero is never returned.
            decimal kurs = 0;
            RootObject objects = null;
            bool status = true;
            // Checked before each request and lowered on each 404, so the date and up to 10
            // earlier days are tried (11 requests). Example: a 404 on the last allowed day leaves
            // it at -1, and the next pass throws.
            int iloscProb = 10;

            do
            {
                if (iloscProb < 0)
                    throw new Exception($"Bład pobierania kursu dla waluty: {waluta}.\nBrak danych do daty: {data.ToString()}");

                var request = new RestRequest($"api/exchangerates/rates/A/{waluta}/{data.ToString("yyyy-MM-dd")}?format=json", Method.Get);
                var platnikResponse = this.api_nbp.Execute(request);

                // A 404 is treated as no rate for that day: step back one day and try again. The
                // continue jumps to the while test, where status is still true.
                if (platnikResponse.StatusCode == HttpStatusCode.NotFound)
                {
                    data = data.AddDays(-1);
                    iloscProb--;
                    continue;
                }
                else if (platnikResponse.StatusCode != HttpStatusCode.OK)
                {
                    // Any other non-OK status ends the search at once, with no retry.
                    throw new Exception($"Serwer zwrócił bład.\nStatus: {platnikResponse.StatusCode.ToString()}\n Tresć: {platnikResponse.ErrorMessage}\n{platnikResponse.StatusDescription}");
                }

                objects = JsonConvert.DeserializeObject<RootObject>(platnikResponse.Content);

                // Only the first entry in Rates is used, and its double Mid is converted to
                // decimal.
                kurs = Convert.ToDecimal(objects.Rates[0].Mid);
                status = false;
            } while(status);


            // Data is the day that actually answered, which may be earlier than the one requested.
            return new NBPApiResult
            {
                Data = data,
                Kurs = kurs,
                NrTabeli = objects.Rates[0].No,
                Waluta = objects.Currency
            };
        }



        public void Dispose()
        {
            // Only drops the client reference, so GetKursFromDate cannot be used on this instance
            // afterwards.
            this.api_nbp = null;
        }
    }
}
