// Stand-in for the web platform's SOAP service (RPC style, urn:MeltalixWebApi) on 127.0.0.1, for
// the HR calls: getMeltalixSessionKey hands out a session key; hrEmployeeInsertOrUpdate and
// hrParttimerInsertOrUpdate (and sendHrDocument) with a key it handed out are kept (parameters) and
// answered with a new id; an employee whose acronym is in Odrzucane gets a SOAP fault;
// getEmployeeAbsences answers the absences of the acronym in Nieobecnosci whose start falls in the
// month asked, getParttimeWorkTime the work time of the contract in CzasPracy. Any other method (the
// licence calls among them) gets a SOAP fault: the licence is refused.
using Meltalix.Business.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Common.Kadry.View.Modules.Tests
{
    /// <summary>
    /// Answers the HR SOAP calls in memory and records the accepted ones so the tests can assert on
    /// them.
    /// </summary>
    public class PlatformaHrStandIn : IDisposable
    {
        private readonly LocalHttpStandIn http;
        /// <summary>
        /// Session keys handed out by getMeltalixSessionKey; every HR call must carry one of them.
        /// </summary>
        private readonly HashSet<string> klucze = new HashSet<string>();
        /// <summary>
        /// The last id returned. It advances only for recorded calls, so the first accepted call
        /// gets 1.
        /// </summary>
        private int id;

        /// <summary>
        /// Accepted calls in arrival order, each as the method name and its parameters by element
        /// name. This list is also the lock guarding the keys, the id and itself.
        /// </summary>
        public List<KeyValuePair<string, Dictionary<string, string>>> Wysylki { get; } = new List<KeyValuePair<string, Dictionary<string, string>>>();

        /// <summary>
        /// Acronyms whose calls are answered with a fault instead of being recorded.
        /// </summary>
        public HashSet<string> Odrzucane { get; } = new HashSet<string>();

        /// <summary>Absences by acronym: start, stop (yyyy-MM-dd) and type.</summary>
        public Dictionary<string, List<string[]>> Nieobecnosci { get; } = new Dictionary<string, List<string[]>>();

        /// <summary>Work time by contract number: year, month, hours, minutes.</summary>
        public Dictionary<string, List<int[]>> CzasPracy { get; } = new Dictionary<string, List<int[]>>();

        public string Url => http.Url + "service.soap";

        public PlatformaHrStandIn()
        {
            http = new LocalHttpStandIn(Odpowiedz);
        }

        private Tuple<int, string, string> Odpowiedz(string path, string body)
        {
            // In RPC style, the Body's first child is the call, named after the method, and its
            // children are the parameters. A parameter name that appears twice makes ToDictionary
            // throw.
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
                if (metoda == "hrEmployeeInsertOrUpdate" || metoda == "hrParttimerInsertOrUpdate" || metoda == "sendHrDocument"
                    || metoda == "getEmployeeAbsences" || metoda == "getParttimeWorkTime")
                {
                    // A missing or unknown sessionkey gets a fault before any lookup, so a client
                    // that never asked for a key fails here.
                    if (!p.TryGetValue("sessionkey", out string k) || !klucze.Contains(k))
                        return Blad("Nieznany klucz sesji");
                    if (metoda == "getEmployeeAbsences")
                    {
                        // The start's year and month are turned into text and compared with the
                        // request's year and month strings. For example, a start in March matches
                        // month 3 but not 03. An acronym with nothing set gives an empty array.
                        var lista = (Nieobecnosci.TryGetValue(p["acronym"], out var n) ? n : new List<string[]>())
                            .Where(x => DateTime.Parse(x[0]).Year.ToString() == p["year"] && DateTime.Parse(x[0]).Month.ToString() == p["month"]).ToList();
                        return Tablica(metoda, "employeeAbsences", "absenceItem", lista.Select(x => S("start", x[0]) + S("stop", x[1]) + S("type", x[2]) + S("type_name", "")));
                    }
                    if (metoda == "getParttimeWorkTime")
                    {
                        var lista = CzasPracy.TryGetValue(p["sign"], out var c) ? c : new List<int[]>();
                        return Tablica(metoda, "parttimeWorkTime", "parttimeTimeItem", lista.Select(x => S("year", x[0].ToString()) + S("month", x[1].ToString()) + S("hours", x[2].ToString()) + S("minutes", x[3].ToString())));
                    }
                    // This check follows the two read calls, so rejection applies to the recorded
                    // calls that carry an acronym. A rejected call is neither recorded nor given
                    // an id.
                    if (p.TryGetValue("acronym", out string akronim) && Odrzucane.Contains(akronim))
                        return Blad("Pracownik " + akronim + " odrzucony: brak daty zatrudnienia");
                    Wysylki.Add(new KeyValuePair<string, Dictionary<string, string>>(metoda, p));
                    return Wynik(metoda, "id", (++id).ToString());
                }
            }
            // Every method outside the list above ends here, the licence calls among them.
            return Blad("Licencja odrzucona");
        }

        private static Tuple<int, string, string> Blad(string tekst)
        {
            // The tuple is status, content type and body. A 500 status with a Client fault is what
            // a SOAP client turns into an exception carrying the faultstring text.
            return Tuple.Create(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>" + tekst + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        private static string S(string nazwa, string wartosc)
        {
            // Escapes the value so XML-special characters in it cannot break the item markup.
            return "<" + nazwa + ">" + System.Security.SecurityElement.Escape(wartosc) + "</" + nazwa + ">";
        }

        private static Tuple<int, string, string> Tablica(string metoda, string nazwa, string typ, IEnumerable<string> elementy)
        {
            // The items are materialised once so the count written into arrayType matches them;
            // for example, two absences give absenceItem[2].
            var lista = elementy.ToList();
            return Tuple.Create(200, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">"
                + "<" + nazwa + " xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:" + typ + "[" + lista.Count + "]\">"
                + string.Concat(lista.Select(x => "<item xsi:type=\"tns:" + typ + "\">" + x + "</item>")) + "</" + nazwa + "><time xsi:type=\"xsd:integer\">0</time>"
                + "</tns:" + metoda + "Response></soap:Body></soap:Envelope>");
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
