// Stand-in on 127.0.0.1 for the two services the OCR calls: the MF VAT-status SOAP service
// (answers C for the NIPs in CzynniVat, N for others) and the dictionary REST API (invoice-number
// patterns kept per NIP, 404 for a NIP it keeps none for; statistics recorded; requests without
// the token header are refused).
using DalreFen.ExtApi;
using DalreFen.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalreFen.Tests
{
    /// <summary>
    /// xUnit creates one instance for the whole collection. Tests change its sets and read
    /// Zapytania, so any change stays in place for later tests unless it is undone.
    /// </summary>
    public class UslugiLokalne : IDisposable
    {
        const string Ns = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
        readonly HttpListener listener = new HttpListener();

        public HashSet<string> CzynniVat { get; } = new HashSet<string>();
        public Dictionary<string, string> WzorceJson { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Holds every request as "METHOD path body", appended under a lock by the listener thread.
        /// </summary>
        public List<string> Zapytania { get; } = new List<string>();

        public UslugiLokalne()
        {
            // Binding port 0 lets the OS pick a free loopback port; the TcpListener is stopped at
            // once so HttpListener can take that port.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            string url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(url);
            listener.Start();
            // A background thread serves requests one at a time and does not keep the test process
            // alive.
            new Thread(Obsluga) { IsBackground = true }.Start();
            // These are static settings, so every later call in the process goes to this listener.
            SlownikApi.ApiUrl = url;
            StatusVatChecker.ServiceUrl = url + "vat";
        }

        void Obsluga()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose stops the listener, which ends the loop.
                try { c = listener.GetContext(); } catch { return; }
                string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (Zapytania)
                    Zapytania.Add($"{c.Request.HttpMethod} {c.Request.Url.PathAndQuery} {body}");
                string odp = string.Empty, typ = "application/json";
                int status = 200;
                if (c.Request.Url.AbsolutePath == "/vat")
                {
                    // Takes the first NIP element with any prefix and captures its attributes in
                    // ns; an element holding 9511827113 yields that string. With no match nip is
                    // empty, and the answer is N.
                    Match m = Regex.Match(body, @"<(?:\w+:)?NIP(?<ns>[^>]*)>\s*(?<nip>\d+)\s*<");
                    string nip = m.Groups["nip"].Value;
                    // The result element goes in the namespace the request gave NIP (Mono's WCF
                    // client writes it unqualified); its fields in the service's namespace.
                    string xmlns = m.Groups["ns"].Value.Contains(Ns) ? $" xmlns=\"{Ns}\"" : "";
                    string kod = CzynniVat.Contains(nip) ? "C" : "N";
                    typ = "text/xml; charset=utf-8";
                    odp = $"<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><WynikOperacji{xmlns}><Kod xmlns=\"{Ns}\">{kod}</Kod><Komunikat xmlns=\"{Ns}\">{nip}</Komunikat></WynikOperacji></s:Body></s:Envelope>";
                }
                else if (string.IsNullOrEmpty(c.Request.Headers["token"]))
                    status = 401;
                else if (c.Request.Url.AbsolutePath == "/api/PatternsByNIP")
                {
                    // A missing nip query counts as an empty key. For an unknown NIP the body is
                    // reset to empty, because a failed TryGetValue leaves odp null and GetBytes
                    // below would throw on it.
                    if (!WzorceJson.TryGetValue(c.Request.QueryString["nip"] ?? "", out odp))
                    {
                        status = 404;
                        odp = string.Empty;
                    }
                }
                else if (c.Request.Url.AbsolutePath != "/api/AddStatistic")
                    status = 404;
                byte[] b = Encoding.UTF8.GetBytes(odp);
                c.Response.StatusCode = status;
                c.Response.ContentType = typ;
                c.Response.ContentLength64 = b.Length;
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            // Stop makes GetContext throw in the serving thread; Close then releases the listener.
            listener.Stop();
            listener.Close();
        }
    }

    /// <summary>
    /// Binds the "Uslugi" collection name to this fixture, so one instance serves every test class
    /// marked with it.
    /// </summary>
    [CollectionDefinition("Uslugi")]
    public class UslugiCollection : ICollectionFixture<UslugiLokalne> { }
}
