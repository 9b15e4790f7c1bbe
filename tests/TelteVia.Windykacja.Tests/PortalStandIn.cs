// Stand-in for the invoice calls of the product's SOAP portal (RPC style, urn:MeltalixWebApi) on
// 127.0.0.1: getMeltalixSessionKey hands out a session key; accountingInvoicesInsertOrUpdate with
// a key it handed out keeps the invoice's fields and answers with a new id. Any other call gets a
// SOAP fault.
using Meltalix.Business.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TelteVia.Windykacja.Tests
{
    /// <summary>
    /// All requests go to Odpowiedz through one LocalHttpStandIn. Disposing the object stops that
    /// listener.
    /// </summary>
    public class PortalStandIn : IDisposable
    {
        private readonly LocalHttpStandIn http;
        /// <summary>
        /// Keys handed out by getMeltalixSessionKey; only these keys are accepted by an insert
        /// call.
        /// </summary>
        private readonly HashSet<string> klucze = new HashSet<string>();

        /// <summary>
        /// One entry per accepted insert, in arrival order, mapping each parameter's local element
        /// name to its text.
        /// </summary>
        public List<Dictionary<string, string>> Faktury { get; } = new List<Dictionary<string, string>>();

        public string Url => http.Url + "service.soap";

        public PortalStandIn()
        {
            http = new LocalHttpStandIn(Odpowiedz);
        }

        private Tuple<int, string, string> Odpowiedz(string path, string body)
        {
            // The first child of the SOAP Body is taken as the call, whatever its namespace
            // prefix. A request whose Body is missing or empty makes First throw, and a repeated
            // parameter name makes ToDictionary throw.
            XElement wywolanie = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string metoda = wywolanie.Name.LocalName;
            var p = wywolanie.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            // One lock guards both klucze and Faktury, because requests may arrive at the same
            // time.
            lock (Faktury)
            {
                if (metoda == "getMeltalixSessionKey")
                {
                    string klucz = Guid.NewGuid().ToString("N");
                    klucze.Add(klucz);
                    return Wynik(metoda, "<sessionKey xsi:type=\"xsd:string\">" + klucz + "</sessionKey><time xsi:type=\"xsd:integer\">0</time>");
                }
                if (metoda == "accountingInvoicesInsertOrUpdate" && p.TryGetValue("sessionkey", out string k) && klucze.Contains(k))
                {
                    Faktury.Add(p);
                    // The id is the count after adding, so the first invoice gets "1" and the
                    // second gets "2".
                    return Wynik(metoda, "<id xsi:type=\"xsd:string\">" + Faktury.Count + "</id><time xsi:type=\"xsd:integer\">1765584000</time>");
                }
            }
            // Any other method, a missing sessionkey or a key never handed out gets HTTP 500 with
            // a soap:Client fault.
            return Tuple.Create(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>Odmowa</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        private static Tuple<int, string, string> Wynik(string metoda, string czesci)
        {
            // Wraps the given parts in an RPC-encoded element named after the method plus
            // "Response", in the urn:MeltalixWebApi namespace.
            return Tuple.Create(200, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">"
                + czesci + "</tns:" + metoda + "Response></soap:Body></soap:Envelope>");
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
