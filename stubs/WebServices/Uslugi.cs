// Stand-in web services: the REST and form services, each answering only the calls the product
// makes, from the data folder.
//   wl/podmioty.json   subjects of the MF white list as the register gives them ("nip", "name",
//                      "statusVat": Czynny/Zwolniony/Niezarejestrowany, "regon", "accountNumbers",
//                      optional "removalDate" yyyy-MM-dd after which it is no longer registered)
//   nbp/kursy.json     rates of table A: {"code":"EUR","currency":"euro","no":"050/A/NBP/2024",
//                      "effectiveDate":"2024-03-12","mid":4.3123}; none on a date gives 404
//   bir/podmioty.json  GUS companies: {"Nip":..., "Regon":..., "Nazwa":..., ..., "Dane":{...},
//                      "PKD":[{"Kod","Nazwa","Przewazajace"}]} (fields of stubs/BIRService's models)
//   bir/klucze.json    API keys the registry accepts: ["klucz", ...]; another key gets 401
//   sms/konta.json     SMSApi accounts: {"username","password"}; sent messages go to sms/wyslane.json
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace WebServices
{
    public class Uslugi
    {
        private readonly Dane dane;

        public Uslugi(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            var s = path.Trim('/').Split('/');
            if (s[0] == "wl" && s.Length >= 5 && s[1] == "api" && s[2] == "search" && s[3] == "nip")
                return BialaLista(s[4], Data(req.QueryString["date"]), null);
            if (s[0] == "wl" && s.Length >= 7 && s[1] == "api" && s[2] == "check" && s[3] == "nip" && s[5] == "bank-account")
                return BialaLista(s[4], DateTime.Today, s[6]);
            if (s[0] == "nbp" && s.Length >= 7 && s[1] == "api" && s[2] == "exchangerates" && s[3] == "rates")
                return Nbp(s[4], s[5], s[6]);
            if (s[0] == "bir" && s.Length == 2)
                return Gus(req, s[1]);
            if (s[0] == "sms")
                return Sms(HttpUtility.ParseQueryString(body));
            return new Odpowiedz(404, "text/plain", "Nieznana usługa: " + path);
        }

        private static DateTime Data(string tekst)
        {
            return string.IsNullOrEmpty(tekst) ? DateTime.Today : DateTime.ParseExact(tekst, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The subject of the NIP on the date (null when the register has none); with an account,
        /// whether the account is one of the subject's.
        /// </summary>
        private Odpowiedz BialaLista(string nip, DateTime data, string konto)
        {
            var podmiot = (JObject)dane.Wczytaj("wl/podmioty.json").FirstOrDefault(p => (string)p["nip"] == nip)?.DeepClone();
            if (podmiot != null && !string.IsNullOrEmpty((string)podmiot["removalDate"]) && Data((string)podmiot["removalDate"]) <= data)
                podmiot["statusVat"] = "Niezarejestrowany";
            var wynik = new JObject { ["requestId"] = Guid.NewGuid().ToString("N").Substring(0, 10), ["requestDateTime"] = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") };
            if (konto == null)
            {
                wynik["subject"] = podmiot;
            }
            else
            {
                bool jest = podmiot != null && (string)podmiot["statusVat"] != "Niezarejestrowany"
                    && (podmiot["accountNumbers"] as JArray ?? new JArray()).Any(k => (string)k == konto);
                wynik["accountAssigned"] = jest ? "TAK" : "NIE";
            }
            return Odpowiedz.Json(new JObject { ["result"] = wynik });
        }

        /// <summary>
        /// The table A rate of the currency published on the date, 404 when none was.
        /// </summary>
        private Odpowiedz Nbp(string tabela, string waluta, string data)
        {
            var kurs = dane.Wczytaj("nbp/kursy.json").FirstOrDefault(k => string.Equals((string)k["code"], waluta, StringComparison.OrdinalIgnoreCase)
                && (string)k["effectiveDate"] == data && tabela.ToUpper() == "A");
            if (kurs == null)
                return new Odpowiedz(404, "text/plain", "404 NotFound - Not Found - Brak danych");
            return Odpowiedz.Json(new JObject
            {
                ["table"] = "A",
                ["currency"] = kurs["currency"],
                ["code"] = ((string)kurs["code"]).ToUpper(),
                ["rates"] = new JArray(new JObject { ["no"] = kurs["no"], ["effectiveDate"] = kurs["effectiveDate"], ["mid"] = kurs["mid"] }),
            });
        }

        /// <summary>
        /// GET podmiot?nip= (the company as the XML of DanePodmiotu, 404 when none) and
        /// GET pkd?regon= (its PKD codes as the XML of PkdPodmiotu), for a key the registry accepts.
        /// </summary>
        private Odpowiedz Gus(HttpListenerRequest req, string metoda)
        {
            if (!dane.Wczytaj("bir/klucze.json").Any(k => (string)k == req.Headers["sid"]))
                return new Odpowiedz(401, "text/plain", "Nieprawidłowy klucz");
            var firmy = dane.Wczytaj("bir/podmioty.json").OfType<JObject>();
            JObject firma = metoda == "podmiot"
                ? firmy.FirstOrDefault(f => (string)f["Nip"] == req.QueryString["nip"])
                : firmy.FirstOrDefault(f => (string)f["Regon"] == req.QueryString["regon"]);
            if (firma == null)
                return new Odpowiedz(404, "text/plain", "Nie znaleziono podmiotu");
            XElement xml;
            if (metoda == "pkd")
            {
                xml = new XElement("PkdPodmiotu", new XElement("PKD", (firma["PKD"] ?? new JArray()).Select(p =>
                    new XElement("PkdItem", new XElement("Kod", (string)p["Kod"]), new XElement("Nazwa", (string)p["Nazwa"]), new XElement("Przewazajace", (int?)p["Przewazajace"] ?? 0)))));
            }
            else
            {
                xml = Element("DanePodmiotu", firma);
            }
            return new Odpowiedz(200, "text/xml; charset=utf-8", xml.ToString());
        }

        private static XElement Element(string nazwa, JObject obiekt)
        {
            var e = new XElement(nazwa);
            foreach (var p in obiekt.Properties().Where(p => p.Name != "Nip" && p.Name != "PKD"))
                e.Add(p.Value is JObject o ? Element(p.Name, o) : new XElement(p.Name, (string)p.Value));
            return e;
        }

        /// <summary>
        /// Sends an SMS for a known account: kept in sms/wyslane.json with its id ("OK:id");
        /// a wrong login or password, or no number, gets an ERROR.
        /// </summary>
        private Odpowiedz Sms(System.Collections.Specialized.NameValueCollection form)
        {
            if (!dane.Wczytaj("sms/konta.json").Any(k => (string)k["username"] == form["username"] && (string)k["password"] == form["password"]))
                return new Odpowiedz(200, "text/plain", "ERROR:101");
            if (string.IsNullOrEmpty(form["to"]))
                return new Odpowiedz(200, "text/plain", "ERROR:13");
            int id = dane.Dopisz("sms/wyslane.json", new JObject
            {
                ["username"] = form["username"],
                ["from"] = form["from"],
                ["to"] = form["to"],
                ["message"] = form["message"],
                ["date"] = form["date"],
                ["wyslano"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
            });
            return new Odpowiedz(200, "text/plain", "OK:" + id);
        }
    }
}
