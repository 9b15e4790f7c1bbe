// Stand-in web services: the SOAP 1.1 envelope of the SOAP services added beside the platform's
// (VIES, MF VAT status, dictionaries, CRBR, e-Nadawca): reading a call's body, writing an answer
// or a fault.
using System.Linq;
using System.Xml.Linq;

namespace WebServices
{
    public static class Soap
    {
        /// <summary>
        /// The first element of the request's SOAP body.
        /// </summary>
        public static XElement Wywolanie(string body)
        {
            return XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
        }

        /// <summary>
        /// The value of the call's descendant of the name (any namespace); null when missing.
        /// </summary>
        public static string Pole(XElement wywolanie, string nazwa)
        {
            return wywolanie.Descendants().FirstOrDefault(e => e.Name.LocalName == nazwa)?.Value;
        }

        public static Odpowiedz Wynik(params XElement[] tresc)
        {
            XNamespace s = "http://schemas.xmlsoap.org/soap/envelope/";
            return new Odpowiedz(200, "text/xml; charset=utf-8", new XDocument(new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "s", s), new XElement(s + "Body", tresc))).ToString(SaveOptions.DisableFormatting));
        }

        public static Odpowiedz Blad(string kod, string tekst)
        {
            XNamespace s = "http://schemas.xmlsoap.org/soap/envelope/";
            return new Odpowiedz(500, "text/xml; charset=utf-8", new XDocument(new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "s", s),
                new XElement(s + "Body", new XElement(s + "Fault", new XElement("faultcode", "s:" + kod), new XElement("faultstring", tekst))))).ToString(SaveOptions.DisableFormatting));
        }
    }
}
