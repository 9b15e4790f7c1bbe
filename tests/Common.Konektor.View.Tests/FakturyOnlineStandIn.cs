// Stand-in for the online invoices calls of the product's SOAP service (RPC/encoded,
// urn:MeltalixWebApi) on 127.0.0.1: getMeltalixSessionKey hands out a session key;
// getInvoicesEx3 answers, for a key it handed out and the client's NIP and month, the invoices
// the test put in (Faktury); getCorrectedInvoicesNip the client's corrections (none here);
// setInvoiceStatus keeps (id, status). Any other method gets a SOAP fault.
using Meltalix.Business.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Common.Konektor.View.Tests
{
    /// <summary>
    /// Answers SOAP calls made over a local HTTP listener, to which the constructor hands Odpowiedz
    /// as the handler for every request. Each request body is parsed, the first child of the SOAP
    /// Body names the method, and that element's children become a parameter map keyed by local
    /// name. A call that issues a session key records it in klucze; every other answered call must
    /// carry one of those keys, otherwise it falls through to a SOAP fault with HTTP 500. The
    /// invoice list, the recorded statuses and the key set are shared across requests under one
    /// lock, and Dispose shuts the listener.
    /// </summary>
    public class FakturyOnlineStandIn : IDisposable
    {
        public class Pozycja
        {
            public string Nazwa, Netto, Vat, Brutto, Stawka;
        }

        public class Faktura
        {
            public string Id, Numer, Wystawiona, Nip, Nazwa, Ulica, Miasto, Kod, Netto, Vat, Brutto, NipFirmy;
            public List<Pozycja> Pozycje = new List<Pozycja>();
        }

        private readonly LocalHttpStandIn http;
        /// <summary>
        /// Only membership is checked, and keys are never removed, so a key stays valid for the
        /// object's lifetime.
        /// </summary>
        private readonly HashSet<string> klucze = new HashSet<string>();

        /// <summary>
        /// Also the lock object; tests may edit entries before the program calls, as the
        /// refused-NIP test does.
        /// </summary>
        public List<Faktura> Faktury { get; } = new List<Faktura>();
        /// <summary>
        /// Each entry is "id=status", in call order.
        /// </summary>
        public List<string> Statusy { get; } = new List<string>();

        public string Url => http.Url + "service.soap";

        public FakturyOnlineStandIn()
        {
            http = new LocalHttpStandIn(Odpowiedz);
        }

        private Tuple<int, string, string> Odpowiedz(string path, string body)
        {
            // Matched by local name, so any SOAP namespace prefix works; a malformed body makes
            // XDocument.Parse throw, a missing Body makes First throw.
            XElement wywolanie = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string metoda = wywolanie.Name.LocalName;
            var p = new Dictionary<string, string>();
            // A repeated parameter name keeps its last value.
            foreach (var e in wywolanie.Elements())
                p[e.Name.LocalName] = e.Value;
            lock (Faktury)
            {
                if (metoda == "getMeltalixSessionKey")
                {
                    string klucz = Guid.NewGuid().ToString("N");
                    klucze.Add(klucz);
                    return Wynik(metoda, S("sessionKey", klucz) + "<time xsi:type=\"xsd:integer\">0</time>");
                }
                // The parameter name must be exactly "sessionkey"; a missing key or one not issued
                // here leaves znany false.
                bool znany = p.TryGetValue("sessionkey", out string k) && klucze.Contains(k);
                if (metoda == "getInvoicesEx3" && znany)
                {
                    // Month is compared as unpadded text: an invoice issued in month 3 matches "3"
                    // but not "03". A missing company_nip, month or year throws
                    // KeyNotFoundException.
                    var lista = Faktury.Where(f => f.NipFirmy == p["company_nip"]
                        && DateTime.Parse(f.Wystawiona).Month.ToString() == p["month"] && DateTime.Parse(f.Wystawiona).Year.ToString() == p["year"]).ToList();
                    var sb = new StringBuilder();
                    // The declared array length is lista.Count, so an empty month yields an empty
                    // array with length 0.
                    sb.Append("<invoicesList xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:invoiceEx3[" + lista.Count + "]\">");
                    foreach (var f in lista)
                    {
                        sb.Append("<item xsi:type=\"tns:invoiceEx3\">");
                        // The payment date is the issue date plus 14 days, so an invoice issued on
                        // the 3rd is due on the 17th.
                        sb.Append(S("id", f.Id) + S("owner", f.NipFirmy) + S("type", "0") + S("number", f.Numer) + S("issueDate", f.Wystawiona) + S("saleDate", f.Wystawiona)
                            + S("paymentDate", DateTime.Parse(f.Wystawiona).AddDays(14).ToString("yyyy-MM-dd")) + S("payMethod", "10") + S("place", "Warszawa")
                            + S("buyerNip", f.Nip) + S("buyerNipType", "1") + S("buyerName", f.Nazwa) + S("buyerStreet", f.Ulica) + S("buyerNumber", "1") + S("buyerFlat", "")
                            + S("buyerZip", f.Kod) + S("buyerCity", f.Miasto) + S("net", f.Netto) + S("vat", f.Vat) + S("gross", f.Brutto) + S("paid", "0") + S("notes", ""));
                        sb.Append("<lines xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:invoiceLineEx3[" + f.Pozycje.Count + "]\">");
                        // Line positions run 1, 2, … in the order of Pozycje.
                        int lp = 1;
                        foreach (var l in f.Pozycje)
                        {
                            sb.Append("<item xsi:type=\"tns:invoiceLineEx3\">" + S("pos", (lp++).ToString()) + S("goodsName", l.Nazwa) + S("quantity", "1") + S("unit", "szt")
                                + S("vatRate", l.Stawka) + S("price", l.Netto) + S("net", l.Netto) + S("vat", l.Vat) + S("gross", l.Brutto) + "</item>");
                        }
                        sb.Append("</lines></item>");
                    }
                    sb.Append("</invoicesList><time xsi:type=\"xsd:integer\">0</time>");
                    return Wynik(metoda, sb.ToString());
                }
                if (metoda == "getCorrectedInvoicesNip" && znany)
                {
                    return Wynik(metoda, "<correctedInvoicesList xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:correctedInvoice[0]\"></correctedInvoicesList><time xsi:type=\"xsd:integer\">0</time>");
                }
                if (metoda == "setInvoiceStatus" && znany)
                {
                    // Both id and status must be present, or the lookup throws.
                    Statusy.Add(p["id"] + "=" + p["status"]);
                    return Wynik(metoda, "<time xsi:type=\"xsd:integer\">0</time>" + S("status", p["status"]));
                }
            }
            // Reached for an unknown method or any call without a known key.
            return Tuple.Create(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>Odmowa</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        private static string S(string nazwa, string wartosc)
        {
            // Escapes XML special characters; null is written as an empty element.
            return "<" + nazwa + " xsi:type=\"xsd:string\">" + SecurityElement.Escape(wartosc ?? string.Empty) + "</" + nazwa + ">";
        }

        private static Tuple<int, string, string> Wynik(string metoda, string czesci)
        {
            // The response element is the method name plus "Response", e.g.
            // getInvoicesEx3Response, in the tns namespace.
            return Tuple.Create(200, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">"
                + czesci + "</tns:" + metoda + "Response></soap:Body></soap:Envelope>");
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
