// Stand-in web services: the emSzmal bank-statement service under /emszmal (the calls of 050's
// EmSzmalAPI: SayHello, GetAccountsList, GetAccountHistory, SayBye), answering from the data folder:
//   emszmal/licencje.json  licences the service accepts: {"APIId", "APIKey"}
//   emszmal/rachunki.json  bank accounts reached through a licence: {"APIId", "ProviderId", "UserLogin",
//                          "UserPassword" (the bank login), "AccountNumber", "AccountCurrency",
//                          "AccountBalance", "AccountAvailableFunds"}
//   emszmal/operacje.json  the accounts' operations: {"AccountNumber", "TransactionRefNumber",
//                          "TransactionOperationDate", "TransactionBookingDate" (yyyy-MM-dd),
//                          "TransactionAmount", "TransactionBalance", "TransactionType",
//                          "TransactionDescription", "TransactionPartnerName",
//                          "TransactionPartnerAccountNo", "TransactionPaymentDetails"}
// Errors come back as {"Error": {"Code", "Message"}} with a status other than 200.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;

namespace WebServices
{
    public class EmSzmal
    {
        private readonly Dane dane;
        private readonly ConcurrentDictionary<string, string> sesje = new ConcurrentDictionary<string, string>();

        public EmSzmal(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            path = path.Substring("/emszmal".Length);
            var o = JObject.Parse(Json(req.ContentType, body));
            string apiId = (string)P(P(o, "License"), "APIId");
            if (!dane.Wczytaj("emszmal/licencje.json").Any(l => (string)l["APIId"] == apiId && (string)l["APIKey"] == (string)P(P(o, "License"), "APIKey")))
                return Blad(403, "LICENSE", "Nieprawidłowa licencja");
            if (path == "/Common/SayHello")
            {
                string sesja = Guid.NewGuid().ToString("N");
                sesje[sesja] = apiId;
                return Odpowiedz.Json(new JObject { ["SessionId"] = sesja });
            }
            string s = (string)P(o, "SessionId") ?? "";
            if (!sesje.TryGetValue(s, out string sesjaApiId) || sesjaApiId != apiId)
                return Blad(401, "SESSION", "Sesja wygasła lub nie istnieje");
            var rachunki = dane.Wczytaj("emszmal/rachunki.json").Where(r => (string)r["APIId"] == apiId).ToList();
            switch (path)
            {
                case "/Common/SayBye":
                    sesje.TryRemove(s, out _);
                    return Odpowiedz.Json(new JObject());
                case "/Accounts/GetAccountsList":
                    return Odpowiedz.Json(new JObject { ["Accounts"] = new JArray(rachunki.Select(Rachunek)) });
                case "/Accounts/GetAccountHistory":
                    var a = P(o, "Authentication");
                    var d = P(o, "Data");
                    var rachunek = rachunki.FirstOrDefault(r => (string)r["AccountNumber"] == (string)P(d, "AccountNumber")
                        && (int?)r["ProviderId"] == (int?)P(o, "ProviderId"));
                    if (rachunek == null)
                        return Blad(404, "ACCOUNT", "Nie znaleziono rachunku");
                    if ((string)rachunek["UserLogin"] != (string)P(a, "UserLogin") || (string)rachunek["UserPassword"] != (string)P(a, "UserPassword"))
                        return Blad(401, "AUTH", "Nieprawidłowy login lub hasło do banku");
                    string od = (string)P(d, "DateSince"), dt = (string)P(d, "DateTo");
                    var operacje = dane.Wczytaj("emszmal/operacje.json").Where(t => (string)t["AccountNumber"] == (string)rachunek["AccountNumber"])
                        .Where(t => string.CompareOrdinal(Dzien(t), od) >= 0 && string.CompareOrdinal(Dzien(t), dt) <= 0)
                        .Select(t => { var k = (JObject)t.DeepClone(); k.Remove("AccountNumber"); return k; });
                    return Odpowiedz.Json(new JObject { ["Transactions"] = new JArray(operacje) });
            }
            return Blad(404, "NOT_FOUND", "Nieznana usługa: " + path);
        }

        /// <summary>
        /// The JSON the product sent: the body, or with the session as a form field beside it
        /// (multipart/form-data, as the program's REST client sends a post with both) its JSON part.
        /// </summary>
        private static string Json(string typ, string body)
        {
            if (typ == null || !typ.StartsWith("multipart/form-data"))
                return body;
            string granica = "--" + typ.Substring(typ.IndexOf("boundary=") + 9).Trim('"');
            return body.Split(new[] { granica }, StringSplitOptions.None)
                .Select(c => c.Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None))
                .Where(c => c.Length == 2 && c[0].IndexOf("application/json", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(c => c[1].TrimEnd('\r', '\n')).Single();
        }

        /// <summary>A field of what the product sent, its name in any case (the program sends some calls camelCased).</summary>
        private static JToken P(JToken o, string nazwa)
        {
            return (o as JObject)?.GetValue(nazwa, StringComparison.OrdinalIgnoreCase);
        }

        private static string Dzien(JToken t)
        {
            return ((string)t["TransactionBookingDate"]).Substring(0, 10);
        }

        private static JObject Rachunek(JToken r)
        {
            return new JObject
            {
                ["AccountNumber"] = r["AccountNumber"],
                ["AccountCurrency"] = r["AccountCurrency"],
                ["AccountAvailableFunds"] = r["AccountAvailableFunds"],
                ["AccountBalance"] = r["AccountBalance"],
            };
        }

        private static Odpowiedz Blad(int status, string kod, string tekst)
        {
            return Odpowiedz.Json(new JObject { ["Error"] = new JObject { ["Code"] = kod, ["Message"] = tekst } }, status);
        }
    }
}
