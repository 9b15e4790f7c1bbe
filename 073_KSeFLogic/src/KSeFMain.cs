/*
 * Talks to the KSeF online API over HTTP. Init asks for an authorisation challenge for the
 * normalised NIP, encrypts the token together with the challenge timestamp under the RSA public
 * key, and stores the session token from the reply. PobierzFaktury then pages through the invoice
 * query into Invoices, and PobierzXml fetches one invoice's XML by its KSeF number. Every request
 * goes through Send, which attaches the session token once Init has set it and turns HTTP error
 * responses into exceptions carrying the status code and body.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KSeF.Logic
{
    /// <summary>A KSeF invoice found by a query: its KSeF number.</summary>
    public class KsefInvoiceHeader
    {
        /// <summary>
        /// Filled from ksefReferenceNumber of each query header; this is the value PobierzXml
        /// takes.
        /// </summary>
        public string KsefReferenceNumber { get; set; }
        public string InvoiceReferenceNumber { get; set; }
    }

    /// <summary>
    /// Session with the KSeF service (API v1, online): authorisation challenge, session opened with
    /// the client's token encrypted with the service's public key, invoice query, invoice download.
    /// The address is appSettings "KsefApiUrl" (env KSEF_API_URL); the public key (RSA, XML form)
    /// appSettings "KsefPublicKey" (env KSEF_PUBLIC_KEY).
    /// </summary>
    public class KSeFMain
    {
        /// <summary>
        /// Page size of the invoice query; a page shorter than this ends the paging loop in
        /// PobierzFaktury.
        /// </summary>
        private const int PageSize = 100;
        private readonly string token;
        private readonly string nip;
        /// <summary>
        /// Null until Init succeeds; Send adds it as the SessionToken header whenever it is set.
        /// </summary>
        private string sessionToken;

        /// <summary>
        /// Replaced by a new list at the start of each PobierzFaktury, so results of an earlier
        /// query are dropped.
        /// </summary>
        public List<KsefInvoiceHeader> Invoices { get; private set; } = new List<KsefInvoiceHeader>();

        public string ApiUrl { get; set; }
        public string PublicKey { get; set; }

        public KSeFMain(string token, string nip)
        {
            this.token = token;
            // Dashes and spaces are removed, so "12-34 5" becomes "12345"; a null NIP becomes an
            // empty string.
            this.nip = (nip ?? string.Empty).Replace("-", "").Replace(" ", "");
            // Taken from appSettings first, then the environment variable, then the built-in
            // public address.
            ApiUrl = Setting("KsefApiUrl", "KSEF_API_URL") ?? "https://ksef.mf.gov.pl/api";
            PublicKey = Setting("KsefPublicKey", "KSEF_PUBLIC_KEY");
        }

        /// <summary>
        /// An empty or absent appSettings value falls back to the environment variable, which may
        /// itself be null.
        /// </summary>
        private static string Setting(string key, string env)
        {
            var v = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(v) ? Environment.GetEnvironmentVariable(env) : v;
        }

        /// <summary>Opens the session.</summary>
        public void Init()
        {
            // Checked before any request, so a missing key fails without contacting the service.
            if (string.IsNullOrEmpty(PublicKey))
                throw new Exception("Brak klucza publicznego KSeF (KsefPublicKey)");
            var ch = JObject.Parse(Send("POST", "/online/Session/AuthorisationChallenge", "application/json",
                new JObject { ["contextIdentifier"] = new JObject { ["type"] = "onip", ["identifier"] = nip } }.ToString(Formatting.None)));
            string challenge = (string)ch["challenge"];
            // The challenge timestamp is converted to UTC and counted in milliseconds since the
            // Unix epoch. It is then appended to the token as token|millis before encryption.
            long millis = (long)((DateTime)ch["timestamp"]).ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            string encrypted;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PublicKey);
                // The false argument selects PKCS#1 v1.5 padding rather than OAEP. The encrypted
                // bytes go into the Token element as Base64 text.
                encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(token + "|" + millis), false));
            }
            // Challenge and NIP pass through SecurityElement.Escape, so characters such as < or &
            // cannot break the XML. The DocumentType block is fixed text.
            string xml =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<ns3:InitSessionTokenRequest xmlns=\"http://ksef.mf.gov.pl/schema/gtw/svc/online/types/2021/10/01/0001\" xmlns:ns2=\"http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001\" xmlns:ns3=\"http://ksef.mf.gov.pl/schema/gtw/svc/online/auth/request/2021/10/01/0001\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
                "<ns3:Context><Challenge>" + SecurityElement.Escape(challenge) + "</Challenge>" +
                "<Identifier xsi:type=\"ns2:SubjectIdentifierByCompanyType\"><ns2:Identifier>" + SecurityElement.Escape(nip) + "</ns2:Identifier></Identifier>" +
                "<DocumentType><ns2:Service>KSeF</ns2:Service><ns2:FormCode><ns2:SystemCode>FA (1)</ns2:SystemCode><ns2:SchemaVersion>1-0E</ns2:SchemaVersion><ns2:TargetNamespace>http://crd.gov.pl/wzor/2021/11/29/11089/</ns2:TargetNamespace><ns2:Value>FA</ns2:Value></ns2:FormCode></DocumentType>" +
                "<Token>" + encrypted + "</Token></ns3:Context></ns3:InitSessionTokenRequest>";
            var init = JObject.Parse(Send("POST", "/online/Session/InitToken", "application/octet-stream", xml));
            // The token sits at sessionToken.token in the reply. If that node is missing, the
            // value is null and the check below throws.
            sessionToken = (string)init["sessionToken"]?["token"];
            if (string.IsNullOrEmpty(sessionToken))
                throw new Exception("KSeF nie otworzył sesji");
        }

        /// <summary>Lists the client's invoices of the date range into Invoices: received ones
        /// (subject2) for zakup, issued ones (subject1) for sprzedaz.</summary>
        public void PobierzFaktury(DateTime dataOd, DateTime dataDo, TypFakturyKsef tf)
        {
            Invoices = new List<KsefInvoiceHeader>();
            // Purchase types query subject2 and the sales type queries subject1. The range runs
            // from dataOd at midnight to the last second of dataDo; when both are the same day it
            // covers 00:00:00 to 23:59:59 of that day.
            var criteria = new JObject
            {
                ["queryCriteria"] = new JObject
                {
                    ["subjectType"] = tf == TypFakturyKsef.sprzedarzowa ? "subject1" : "subject2",
                    ["type"] = "range",
                    ["invoicingDateFrom"] = dataOd.Date.ToString("yyyy-MM-dd'T'HH:mm:ss"),
                    ["invoicingDateTo"] = dataDo.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd'T'HH:mm:ss")
                }
            }.ToString(Formatting.None);
            // PageOffset counts pages, not rows. The loop ends on the first page with fewer than
            // 100 headers, so when the total is an exact multiple of 100, one more request returns
            // an empty page.
            for (int offset = 0; ; offset++)
            {
                var page = JObject.Parse(Send("POST", $"/online/Query/Invoice/Sync?PageSize={PageSize}&PageOffset={offset}", "application/json", criteria));
                // A reply without invoiceHeaderList counts as an empty page and ends the loop.
                var list = page["invoiceHeaderList"] as JArray ?? new JArray();
                foreach (var h in list)
                    Invoices.Add(new KsefInvoiceHeader { KsefReferenceNumber = (string)h["ksefReferenceNumber"], InvoiceReferenceNumber = (string)h["invoiceReferenceNumber"] });
                if (list.Count < PageSize)
                    break;
            }
        }

        /// <summary>The FA XML of one invoice.</summary>
        public string PobierzXml(string ksefReferenceNumber)
        {
            // The reference number is URL-escaped. The response body is returned unparsed as text.
            return Send("GET", "/online/Invoice/Get/" + Uri.EscapeDataString(ksefReferenceNumber), null, null);
        }

        private string Send(string method, string path, string contentType, string body)
        {
            // TrimEnd avoids a double slash when ApiUrl ends with one, since every path here
            // starts with a slash.
            var req = (HttpWebRequest)WebRequest.Create(ApiUrl.TrimEnd('/') + path);
            req.Method = method;
            req.Accept = "application/json";
            if (sessionToken != null)
                req.Headers["SessionToken"] = sessionToken;
            // Content type and body are set only for calls that have a body; the GET download
            // sends neither.
            if (body != null)
            {
                req.ContentType = contentType;
                var bytes = Encoding.UTF8.GetBytes(body);
                using (var s = req.GetRequestStream())
                    s.Write(bytes, 0, bytes.Length);
            }
            // An HTTP error response becomes an Exception holding the numeric status and the
            // response body. A WebException without a response, such as a connection failure,
            // propagates unchanged.
            try
            {
                using (var resp = (HttpWebResponse)req.GetResponse())
                using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    return r.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    throw new Exception($"KSeF: {(int)((HttpWebResponse)ex.Response).StatusCode} {r.ReadToEnd()}");
            }
        }
    }
}
