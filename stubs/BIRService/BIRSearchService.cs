// Stand-in for the GUS registry (BIR) client library, written from its callers. The registry
// service is not reachable here: the client asks the service at the URL of the setting
// BIRServiceUrl (app.config appSettings, or the environment variable BIR_SERVICE_URL) with
//   GET {url}/podmiot?nip={nip}    header "sid": the API key
// and reads the company as the XML of BIRService.Models.DanePodmiotu; 404 means no such company.
//   GET {url}/pkd?regon={regon}    header "sid": the API key
// gives the company's PKD codes as the XML of BIRService.Models.PkdPodmiotu.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using BIRService.Models;

namespace BIRService
{
    public class BIRSearchService
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DanePodmiotu));
        private static readonly XmlSerializer pkdSerializer = new XmlSerializer(typeof(PkdPodmiotu));

        public BIRSearchService(string apiKey, bool produkcja)
        {
            ApiKey = apiKey;
            Url = ConfigurationManager.AppSettings["BIRServiceUrl"] ?? Environment.GetEnvironmentVariable("BIR_SERVICE_URL");
        }

        public string ApiKey { get; }

        /// <summary>
        /// Address of the registry service; null when no setting names one.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// The company registered under the NIP (dashes and spaces ignored), or null when there is none.
        /// </summary>
        public DanePodmiotu GetCompanyDataByNipId(string nip)
        {
            if (string.IsNullOrEmpty(Url))
                throw new InvalidOperationException("BIRServiceUrl is not set");

            var clean = (nip ?? string.Empty).Replace("-", "").Replace(" ", "");
            var request = (HttpWebRequest)WebRequest.Create(Url.TrimEnd('/') + "/podmiot?nip=" + Uri.EscapeDataString(clean));
            request.Headers["sid"] = ApiKey ?? string.Empty;
            try
            {
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    return (DanePodmiotu)serializer.Deserialize(stream);
                }
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
        }

        /// <summary>
        /// PKD codes of the company with the REGON.
        /// </summary>
        public PkdPodmiotu GetPkdPodmiotu(string regon)
        {
            if (string.IsNullOrEmpty(Url))
                throw new InvalidOperationException("BIRServiceUrl is not set");

            var request = (HttpWebRequest)WebRequest.Create(Url.TrimEnd('/') + "/pkd?regon=" + Uri.EscapeDataString(regon ?? string.Empty));
            request.Headers["sid"] = ApiKey ?? string.Empty;
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            {
                return (PkdPodmiotu)pkdSerializer.Deserialize(stream);
            }
        }
    }
}
