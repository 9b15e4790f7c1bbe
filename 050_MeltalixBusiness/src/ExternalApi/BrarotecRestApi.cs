using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Meltalix.Business.ExternalApi
{
    /// <summary>An invoice waiting in the client's online panel (scanned there).</summary>
    public class BrarotecInvoiceItem
    {
        public string Indeks { get; set; }
        public string DataSkanowania { get; set; }
        public string DocUrl { get; set; }
        public int TypeDoc { get; set; }
        public string Xml { get; set; }
        public decimal RecognaizeQual { get; set; }
        public string Catalog { get; set; }
    }

    /// <summary>
    /// Client of the online panel's REST service (documents scanned online): login with the
    /// program's API key, list of the client's waiting invoices, one invoice, acknowledge as taken.
    /// The address is the licence's OCR service address (Konfiguracja UrlOcr).
    /// </summary>
    public class BrarotecRestApi
    {
        private readonly string url;
        private string token;

        public BrarotecRestApi(string url)
        {
            this.url = url;
        }

        public static string GetOcrUrl(string serviceUrl)
        {
            return (serviceUrl ?? string.Empty).Trim().TrimEnd('/');
        }

        public void Login()
        {
            var res = Send("POST", "/login", JsonConvert.SerializeObject(new { apiKey = ContextApp.API_KEY }));
            token = JsonConvert.DeserializeAnonymousType(res, new { token = "" }).token;
        }

        public List<string> GetInvoiceList(string nip)
        {
            return JsonConvert.DeserializeObject<List<string>>(Send("GET", "/invoices?nip=" + Uri.EscapeDataString(nip ?? ""), null)) ?? new List<string>();
        }

        public List<string> GetInvoiceListByDates(string nip, DateTime start, DateTime end)
        {
            return JsonConvert.DeserializeObject<List<string>>(Send("GET", "/invoices?nip=" + Uri.EscapeDataString(nip ?? "")
                + "&from=" + start.ToString("yyyy-MM-ddTHH:mm:ss") + "&to=" + end.ToString("yyyy-MM-ddTHH:mm:ss"), null)) ?? new List<string>();
        }

        /// <summary>Null when the panel has no invoice of that index.</summary>
        public BrarotecInvoiceItem GetOneInvoice(string nip, string indeks)
        {
            try
            {
                return JsonConvert.DeserializeObject<BrarotecInvoiceItem>(Send("GET", "/invoice?nip=" + Uri.EscapeDataString(nip ?? "") + "&indeks=" + Uri.EscapeDataString(indeks), null));
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
        }

        public void ComminInvoice(string indeks, string username)
        {
            Send("POST", "/invoice/commit", JsonConvert.SerializeObject(new { indeks, user = username }));
        }

        private string Send(string method, string path, string body)
        {
            // An empty address fails here: WebClient would take the bare path for a local file.
            var adres = new Uri(new Uri(url, UriKind.Absolute), url + path);
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.Accept] = "application/json";
                if (!string.IsNullOrEmpty(token))
                    wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                if (method == "GET")
                    return wc.DownloadString(adres);
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                return wc.UploadString(adres, method, body);
            }
        }
    }
}
