// Stand-in web services: the dictionaries service of invoice-number patterns under /slownik, both
// faces the product calls:
//   SOAP (050's SlownikiWebService): AddPatternWithKeyWords2 — the FK programs send the pattern of a
//       posted document's number for the seller's NIP; kept in slownik/wzorce.json
//   REST (GalmeLix's SlownikApi): GET api/PatternsByNIP?nip= — the patterns of the NIP, those of one
//       "Wzorzec" joined (frequencies summed, lengths and key words without repeats), 404 when none;
//       POST api/AddStatistic — the office's count of read documents, kept in slownik/statystyki.json.
//       The "token" header must be the MD5 (hex) of "<token>_<ddMMyyyy of today>" for a token of
//       slownik/tokeny.json (["token", ...]); another gets 401.
//   slownik/wzorce.json  rows {"nip", "Wzorzec", "Dlugosci": [int], "Czestotliwosc", "SlowaKluczowe":
//                        [text], optional "aktywny": false to leave it out}; a person writes them, the
//                        SOAP call appends one with Czestotliwosc 1.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace WebServices
{
    public class Slowniki
    {
        private readonly Dane dane;

        public Slowniki(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                return DodajWzorzec(body);
            string dzis = DateTime.Today.ToString("ddMMyyyy");
            if (!dane.Wczytaj("slownik/tokeny.json").Any(t => Md5((string)t + "_" + dzis) == req.Headers["token"]))
                return new Odpowiedz(401, "text/plain", "Nieprawidłowy token");
            if (path.EndsWith("/api/PatternsByNIP"))
            {
                var wzorce = dane.Wczytaj("slownik/wzorce.json").OfType<JObject>().Where(w => (string)w["nip"] == req.QueryString["nip"] && (bool?)w["aktywny"] != false)
                    .GroupBy(w => (string)w["Wzorzec"]).Select(g => new JObject
                    {
                        ["Wzorzec"] = g.Key,
                        ["Dlugosci"] = new JArray(g.SelectMany(w => w["Dlugosci"] ?? new JArray()).Select(d => (int)d).Distinct()),
                        ["Czestotliwosc"] = g.Sum(w => (int?)w["Czestotliwosc"] ?? 1),
                        ["SlowaKluczowe"] = new JArray(g.SelectMany(w => w["SlowaKluczowe"] ?? new JArray()).Select(s => (string)s).Where(s => !string.IsNullOrEmpty(s)).Distinct()),
                    }).ToList();
                if (wzorce.Count == 0)
                    return new Odpowiedz(404, "text/plain", "Brak wzorców");
                return Odpowiedz.Json(new JArray(wzorce.OrderByDescending(w => (int)w["Czestotliwosc"])));
            }
            if (path.EndsWith("/api/AddStatistic") && req.HttpMethod == "POST")
            {
                var model = JObject.Parse(body);
                model["otrzymano"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                dane.Dopisz("slownik/statystyki.json", model);
                return Odpowiedz.Json(new JObject { ["status"] = "OK" });
            }
            return new Odpowiedz(404, "text/plain", "Nieznana usługa: " + path);
        }

        private Odpowiedz DodajWzorzec(string body)
        {
            XElement w = Soap.Wywolanie(body);
            if (w.Name.LocalName != "AddPatternWithKeyWords2")
                return Soap.Blad("Client", "Nieznana operacja: " + w.Name.LocalName);
            string nip = Soap.Pole(w, "nip");
            string wzorzec = Soap.Pole(w, "pattern");
            if (string.IsNullOrEmpty(nip) || string.IsNullOrEmpty(wzorzec))
                return Soap.Blad("Client", "Brak NIP lub wzorca");
            dane.Dopisz("slownik/wzorce.json", new JObject
            {
                ["nip"] = nip,
                ["Wzorzec"] = wzorzec,
                ["Dlugosci"] = int.TryParse(Soap.Pole(w, "length"), out int dlugosc) ? new JArray(dlugosc) : new JArray(),
                ["Czestotliwosc"] = 1,
                ["SlowaKluczowe"] = string.IsNullOrEmpty(Soap.Pole(w, "keyWord")) ? new JArray() : new JArray(Soap.Pole(w, "keyWord")),
                ["aktywny"] = Soap.Pole(w, "active") != "false",
                ["uzytkownik"] = Soap.Pole(w, "user"),
                ["otrzymano"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
            });
            return Soap.Wynik(new XElement((XNamespace)"http://tempuri.org/" + "AddPatternWithKeyWords2Response"));
        }

        private static string Md5(string tekst)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(tekst)).Select(b => b.ToString("x2")));
        }
    }
}
