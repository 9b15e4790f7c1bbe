// Stand-in web services: VIES, the EU VAT-number check (checkVat of checkVatService, document/literal)
// under /vies, answering from the data folder:
//   vies/podmioty.json  the EU VAT numbers the member states' registers hold: {"countryCode":"DE",
//                       "vatNumber":"811128135", "name", "address", optional "removalDate" yyyy-MM-dd
//                       from which the number is no longer valid}
// A number not there (or removed) is not valid ("---" as name and address, as VIES gives); a country
// code of no member state gets the fault INVALID_INPUT.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Xml.Linq;

namespace WebServices
{
    public class Vies
    {
        private static readonly string[] Kraje = { "AT", "BE", "BG", "CY", "CZ", "DE", "DK", "EE", "EL", "ES", "FI", "FR", "HR", "HU", "IE", "IT", "LT", "LU", "LV", "MT", "NL", "PL", "PT", "RO", "SE", "SI", "SK", "XI" };
        private readonly Dane dane;

        public Vies(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(string body)
        {
            XElement wywolanie = Soap.Wywolanie(body);
            if (wywolanie.Name.LocalName != "checkVat")
                return Soap.Blad("Client", "Nieznana operacja: " + wywolanie.Name.LocalName);
            string kraj = (Soap.Pole(wywolanie, "countryCode") ?? string.Empty).Trim().ToUpper();
            string numer = new string((Soap.Pole(wywolanie, "vatNumber") ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpper();
            if (!Kraje.Contains(kraj) || numer.Length == 0)
                return Soap.Blad("Server", "INVALID_INPUT");
            var podmiot = dane.Wczytaj("vies/podmioty.json").OfType<JObject>().FirstOrDefault(p => string.Equals((string)p["countryCode"], kraj, StringComparison.OrdinalIgnoreCase)
                && (string)p["vatNumber"] == numer && (string.IsNullOrEmpty((string)p["removalDate"]) || string.CompareOrdinal((string)p["removalDate"], DateTime.Today.ToString("yyyy-MM-dd")) > 0));
            XNamespace ns = "urn:ec.europa.eu:taxud:vies:services:checkVat:types";
            return Soap.Wynik(new XElement(ns + "checkVatResponse",
                new XElement(ns + "countryCode", kraj),
                new XElement(ns + "vatNumber", numer),
                new XElement(ns + "requestDate", DateTime.Today.ToString("yyyy-MM-dd") + "+01:00"),
                new XElement(ns + "valid", podmiot != null ? "true" : "false"),
                new XElement(ns + "name", podmiot != null ? (string)podmiot["name"] : "---"),
                new XElement(ns + "address", podmiot != null ? (string)podmiot["address"] : "---")));
        }
    }
}
