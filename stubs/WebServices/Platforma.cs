// Stand-in web services: the product's platform SOAP service (RPC/encoded, urn:MeltalixWebApi),
// the calls the product makes:
//   getMeltalixSessionKey  hands out a session key, kept in memory while the stand-in runs
//   getMeltalixInfo, getMeltalixSubscriptionInfo and every other call not below: the licence
//                          calls; answered with a SOAP fault, the licence is always refused
//   updateCustomer*, hrEmployeeInsertOrUpdate, hrParttimerInsertOrUpdate, sendDocumentRepository,
//   sendNewDocumentInfo, setInvoiceStatus: what the product sends, kept in platforma/<call>.json
//                          with its number as the id the product gets back
//   getInvoicesEx3         the invoices of platforma/faktury.json (fields named as the service
//                          names them: id, owner = seller's NIP, number, issueDate yyyy-MM-dd, ...,
//                          lines: [{pos, goodsName, ...}]) of the company and month asked
//   getCorrectedInvoicesNip  the corrections of platforma/korekty.json whose "nip" is the one asked
//   getInvoicePdfById      the invoice's PDF: the file platforma/pdf/<id>.pdf, Base64
// Arrays and structs the product sends by reference (href, SOAP encoding) are read where they point.
// A call with a session key the stand-in did not hand out gets a fault.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace WebServices
{
    public class Platforma
    {
        private readonly Dane dane;
        private readonly HashSet<string> klucze = new HashSet<string>();

        public Platforma(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(string body)
        {
            XElement wywolanie = Soap.Wywolanie(body);
            string metoda = wywolanie.Name.LocalName;
            var p = new JObject();
            foreach (var e in wywolanie.Elements().Select(e => new { e.Name, w = Cel(e) }))
                p[e.Name.LocalName] = e.w.HasElements ? (JToken)new JArray(e.w.Elements().Select(Cel).Select(i => new JObject(i.Elements().Select(f => new JProperty(f.Name.LocalName, Cel(f).Value))))) : e.w.Value;
            string czas = S("time", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString());
            if (metoda == "getMeltalixSessionKey")
            {
                string klucz = Guid.NewGuid().ToString("N");
                lock (klucze)
                    klucze.Add(klucz);
                return Wynik(metoda, S("sessionKey", klucz) + czas);
            }
            bool znany;
            lock (klucze)
                znany = klucze.Contains((string)p["sessionkey"] ?? string.Empty);
            if (metoda == "getMeltalixInfo" || metoda == "getMeltalixSubscriptionInfo")
                return Blad("Licencja odrzucona");
            if (!znany)
                return Blad("Nieznany klucz sesji");
            p.Remove("sessionkey");
            p.Remove("apikey");
            p["otrzymano"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            if (metoda.StartsWith("updateCustomer"))
            {
                dane.Dopisz("platforma/" + metoda + ".json", p);
                return Wynik(metoda, S("status", "1") + czas);
            }
            switch (metoda)
            {
                case "hrEmployeeInsertOrUpdate":
                case "hrParttimerInsertOrUpdate":
                    return Wynik(metoda, S("id", dane.Dopisz("platforma/" + metoda + ".json", p).ToString()) + czas);
                case "sendDocumentRepository":
                    return Wynik(metoda, czas + S("id", "R-" + dane.Dopisz("platforma/" + metoda + ".json", p)));
                case "sendNewDocumentInfo":
                    dane.Dopisz("platforma/" + metoda + ".json", p);
                    return Wynik(metoda, S("count", "1") + czas);
                case "setInvoiceStatus":
                    dane.Dopisz("platforma/" + metoda + ".json", p);
                    return Wynik(metoda, czas + S("status", (string)p["status"]));
                case "getInvoicesEx3":
                    {
                        var lista = dane.Wczytaj("platforma/faktury.json").OfType<JObject>().Where(f => (string)f["owner"] == (string)p["company_nip"]
                            && DateTime.Parse((string)f["issueDate"]).Month.ToString() == (string)p["month"] && DateTime.Parse((string)f["issueDate"]).Year.ToString() == (string)p["year"]);
                        return Wynik(metoda, Tablica("invoicesList", "invoiceEx3", lista) + czas);
                    }
                case "getInvoicePdfById":
                    {
                        string pdf = System.IO.Path.Combine(dane.Folder, "platforma", "pdf", (string)p["id"] + ".pdf");
                        if (!System.IO.File.Exists(pdf))
                            return Blad("Brak faktury " + (string)p["id"]);
                        return Wynik(metoda, S("pdf", Convert.ToBase64String(System.IO.File.ReadAllBytes(pdf))) + czas);
                    }
                case "getCorrectedInvoicesNip":
                    {
                        var lista = dane.Wczytaj("platforma/korekty.json").OfType<JObject>().Where(f => (string)f["nip"] == (string)p["nip"]);
                        return Wynik(metoda, Tablica("correctedInvoicesList", "correctedInvoice", lista) + czas);
                    }
            }
            return Blad("Licencja odrzucona");
        }

        /// <summary>
        /// The value an encoded call gives by reference (href="#id": the element of the body with that id), else the element.
        /// </summary>
        private static XElement Cel(XElement e)
        {
            string href = (string)e.Attribute("href");
            return href == null ? e : e.Document.Descendants().First(x => (string)x.Attribute("id") == href.TrimStart('#'));
        }

        /// <summary>
        /// An encoded array of the rows; a row's array field "lines" is an array of invoiceLineEx3.
        /// </summary>
        private static string Tablica(string nazwa, string typ, IEnumerable<JObject> wiersze)
        {
            var lista = wiersze.ToList();
            var sb = new StringBuilder("<" + nazwa + " xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:" + typ + "[" + lista.Count + "]\">");
            foreach (var w in lista)
            {
                sb.Append("<item xsi:type=\"tns:" + typ + "\">");
                foreach (var pole in w.Properties())
                {
                    if (pole.Value is JArray a)
                        sb.Append(Tablica(pole.Name, "invoiceLineEx3", a.OfType<JObject>()));
                    else
                        sb.Append(S(pole.Name, (string)pole.Value));
                }
                sb.Append("</item>");
            }
            return sb.Append("</" + nazwa + ">").ToString();
        }

        private static string S(string nazwa, string wartosc)
        {
            return "<" + nazwa + " xsi:type=\"xsd:string\">" + SecurityElement.Escape(wartosc ?? string.Empty) + "</" + nazwa + ">";
        }

        private static Odpowiedz Blad(string tekst)
        {
            return new Odpowiedz(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>" + tekst + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
        }

        private static Odpowiedz Wynik(string metoda, string czesci)
        {
            return new Odpowiedz(200, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">"
                + czesci + "</tns:" + metoda + "Response></soap:Body></soap:Envelope>");
        }
    }
}
