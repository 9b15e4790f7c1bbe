// Stand-in for the web platform's SOAP service (RPC style, urn:MeltalixWebApi) on 127.0.0.1, for
// the HR calls: getMeltalixSessionKey hands out a session key; hrEmployeeInsertOrUpdate and
// hrParttimerInsertOrUpdate with a key it handed out are kept (parameters) and answered with a new
// id; an employee whose acronym is in Odrzucane gets a SOAP fault. Any other method (the licence
// calls among them) gets a SOAP fault: the licence is refused.
using Meltalix.Business.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Common.Kadry.View.Modules.Tests
{
    public class PlatformaHrStandIn : IDisposable
    {
        private readonly LocalHttpStandIn http;
        private readonly HashSet<string> klucze = new HashSet<string>();
        private int id;

        public List<KeyValuePair<string, Dictionary<string, string>>> Wysylki { get; } = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public HashSet<string> Odrzucane { get; } = new HashSet<string>();

        public string Url => http.Url + "service.soap";

        public PlatformaHrStandIn()
        {
            http = new LocalHttpStandIn(Odpowiedz);
        }

        private Tuple<int, string, string> Odpowiedz(string path, string body)
        {
            XElement wywolanie = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string metoda = wywolanie.Name.LocalName;
            var p = wywolanie.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            lock (Wysylki)
            {
                if (metoda == "getMeltalixSessionKey")
                {
                    string klucz = Guid.NewGuid().ToString("N");
                    klucze.Add(klucz);
                    return Wynik(metoda, "sessionKey", klucz);
                }
                if (metoda == "hrEmployeeInsertOrUpdate" || metoda == "hrParttimerInsertOrUpdate")
                {
                    if (!p.TryGetValue("sessionkey", out string k) || !klucze.Contains(k))
                        return Blad("Nieznany klucz sesji");
                    if (p.TryGetValue("acronym", out string akronim) && Odrzucane.Contains(akronim))
                        return Blad("Pracownik " + akronim + " odrzucony: brak daty zatrudnienia");
                    Wysylki.Add(new KeyValuePair<string, Dictionary<string, string>>(metoda, p));
                    return Wynik(metoda, "id", (++id).ToString());
                }
            }
            return Blad("Licencja odrzucona");
        }

        private static Tuple<int, string, string> Blad(string tekst)
        {
            return Tuple.Create(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>" + tekst + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        private static Tuple<int, string, string> Wynik(string metoda, string nazwa, string wartosc)
        {
            return Tuple.Create(200, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">"
                + "<" + nazwa + " xsi:type=\"xsd:string\">" + wartosc + "</" + nazwa + "><time xsi:type=\"xsd:integer\">0</time>"
                + "</tns:" + metoda + "Response></soap:Body></soap:Envelope>");
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
