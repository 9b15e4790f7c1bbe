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

        public Odpowiedz Obsluz(string path, string body)
        {
            path = path.Substring("/emszmal".Length);
            var o = JObject.Parse(body);
            string apiId = (string)o["License"]?["APIId"];
            if (!dane.Wczytaj("emszmal/licencje.json").Any(l => (string)l["APIId"] == apiId && (string)l["APIKey"] == (string)o["License"]?["APIKey"]))
                return Blad(403, "LICENSE", "Nieprawidłowa licencja");
            if (path == "/Common/SayHello")
            {
                string sesja = Guid.NewGuid().ToString("N");
                sesje[sesja] = apiId;
                return Odpowiedz.Json(new JObject { ["SessionId"] = sesja });
            }
            string s = (string)o["SessionId"] ?? "";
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
                    var a = o["Authentication"];
                    var rachunek = rachunki.FirstOrDefault(r => (string)r["AccountNumber"] == (string)o["Data"]?["AccountNumber"]
                        && (int?)r["ProviderId"] == (int?)o["ProviderId"]);
                    if (rachunek == null)
                        return Blad(404, "ACCOUNT", "Nie znaleziono rachunku");
                    if ((string)rachunek["UserLogin"] != (string)a?["UserLogin"] || (string)rachunek["UserPassword"] != (string)a?["UserPassword"])
                        return Blad(401, "AUTH", "Nieprawidłowy login lub hasło do banku");
                    string od = (string)o["Data"]["DateSince"], dt = (string)o["Data"]["DateTo"];
                    var operacje = dane.Wczytaj("emszmal/operacje.json").Where(t => (string)t["AccountNumber"] == (string)rachunek["AccountNumber"])
                        .Where(t => string.CompareOrdinal(Dzien(t), od) >= 0 && string.CompareOrdinal(Dzien(t), dt) <= 0)
                        .Select(t => { var k = (JObject)t.DeepClone(); k.Remove("AccountNumber"); return k; });
                    return Odpowiedz.Json(new JObject { ["Transactions"] = new JArray(operacje) });
            }
            return Blad(404, "NOT_FOUND", "Nieznana usługa: " + path);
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
