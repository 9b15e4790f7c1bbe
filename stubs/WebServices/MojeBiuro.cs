// Stand-in web services: the MojeBiuro REST service under /mojebiuro (the calls of 046's MBRestApi),
// answering from the data folder:
//   mojebiuro/firmy.json        the user's companies: {"token": the account's token, "id", "name",
//                               "nip", "vat_payer": 1/0}; a request's Bearer token picks the account
//   mojebiuro/stawki_vat.json   VAT codes {"id", "label", "rate", "code", "declaration_country": {"id": 0 for Poland}}
//   mojebiuro/pojazdy.json, mojebiuro/kraje.json   vehicles and declaration countries {"id","name","code"}
//   mojebiuro/kontrahenci.json  contractors (filled, and those the product adds; each with company_id)
//   mojebiuro/wydatki.json      expenses the product posts, with their id and computed netto/brutto
// A token of no company gets status AUTH, a company of another account or an unknown id NOT FOUND.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace WebServices
{
    /// <summary>
    /// Handles each request under a lock on the instance. It first picks the companies in
    /// firmy.json whose token equals the Bearer header and removes the token from them. The
    /// user_companies calls need no company_id; every other call needs a company_id query value
    /// that is one of those companies. Answers wrap their items in a status object and a map keyed
    /// "0", "1", and so on. A new contractor or expense gets the highest stored id plus one, or 101
    /// if the file is empty. Netto adds up each part's brutto × 100 / (100 + rate), rounded to 2
    /// places per part, so 123 at rate 23 gives 100.
    /// </summary>
    public class MojeBiuro
    {
        private readonly Dane dane;

        public MojeBiuro(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            lock (this)
                return Odpowiedz.Json(Answer(req, path.Substring("/mojebiuro".Length).TrimEnd('/'), body));
        }

        private static JObject Status(string code) => new JObject { ["status"] = new JObject { ["code"] = code } };

        private static JObject Keyed(string key, IEnumerable<JToken> items, string itemKey, string code = "OK")
        {
            var map = new JObject();
            int i = 0;
            foreach (var item in items)
                map[(i++).ToString()] = new JObject { [itemKey] = item };
            var r = Status(code);
            r[key] = map;
            return r;
        }

        /// <summary>
        /// The item sent back with status ERROR and the error under the field (or the item itself for its name).
        /// </summary>
        private static JObject Blad(string key, JObject item, string itemKey, string pole, string tekst)
        {
            var bledy = new JObject { ["0"] = new JObject { ["error"] = new JObject { ["field"] = pole, ["message"] = tekst, ["method"] = new JObject { ["name"] = "add", ["parameters"] = key } } } };
            if (pole == "name")
                item["errors"] = bledy;
            else
                (item[pole] as JObject ?? (JObject)(item[pole] = new JObject()))["errors"] = bledy;
            if (key == "expenses" && item["expense_parts"] == null)
                item["expense_parts"] = new JObject();
            return Keyed(key, new[] { item }, itemKey, "ERROR");
        }

        private long NoweId(string plik)
        {
            return dane.Wczytaj(plik).Select(x => (long?)x["id"] ?? 0).DefaultIfEmpty(100).Max() + 1;
        }

        private JObject Answer(HttpListenerRequest req, string path, string body)
        {
            string token = (req.Headers["Authorization"] ?? string.Empty).Replace("Bearer ", "");
            var companies = dane.Wczytaj("mojebiuro/firmy.json").OfType<JObject>().Where(c => (string)c["token"] == token).ToList();
            if (companies.Count == 0)
                return Status("AUTH");
            foreach (var c in companies)
                c.Remove("token");
            long.TryParse(req.QueryString["company_id"], out long companyId);
            if (path == "/user_companies/find")
            {
                var r = Keyed("user_companies", companies.Select((c, i) => new JObject { ["id"] = i + 1, ["right"] = "all", ["company"] = c }), "user_company");
                r["user_companies"]["parameters"] = new JObject { ["limit"] = 3000, ["page"] = 1, ["total"] = companies.Count };
                return r;
            }
            if (path.StartsWith("/user_companies/get/"))
            {
                var c = companies.FirstOrDefault(x => (string)x["id"] == path.Substring("/user_companies/get/".Length));
                return c == null ? Status("NOT FOUND") : Keyed("companies", new[] { c }, "company");
            }
            if (companies.All(x => (long)x["id"] != companyId))
                return Status("NOT FOUND");
            var contractors = dane.Wczytaj("mojebiuro/kontrahenci.json").OfType<JObject>().Where(x => (long)x["company_id"] == companyId).ToList();
            switch (path)
            {
                case "/contractors/find":
                    return Keyed("contractors", contractors, "contractor");
                case "/contractors/add":
                    {
                        var c = (JObject)JObject.Parse(body)["contractors"]["0"]["contractor"];
                        if (string.IsNullOrEmpty((string)c["name"]))
                            return Blad("contractors", c, "contractor", "name", "Pole nie może być puste");
                        c["id"] = NoweId("mojebiuro/kontrahenci.json");
                        c["company_id"] = companyId;
                        dane.Dopisz("mojebiuro/kontrahenci.json", c);
                        return Keyed("contractors", new[] { c }, "contractor");
                    }
                case "/vat_codes/find":
                    return Keyed("vat_codes", dane.Wczytaj("mojebiuro/stawki_vat.json"), "vat_code");
                case "/vehicles/find":
                    return Keyed("vehicles", dane.Wczytaj("mojebiuro/pojazdy.json"), "vehicle");
                case "/declaration_countries/find":
                    return Keyed("declaration_countries", dane.Wczytaj("mojebiuro/kraje.json"), "declaration_country");
                case "/expenses/add":
                    {
                        var x = (JObject)JObject.Parse(body)["expenses"]["0"]["expense"];
                        long kntId = (long?)x["contractor"]?["id"] ?? 0;
                        if (!contractors.Any(c => (long)c["id"] == kntId))
                            return Blad("expenses", x, "expense", "contractor", "Nie znaleziono kontrahenta");
                        var stawki = dane.Wczytaj("mojebiuro/stawki_vat.json");
                        decimal brutto = 0, netto = 0;
                        foreach (JProperty p in ((JObject)x["expense_parts"] ?? new JObject()).Properties())
                        {
                            var part = p.Value["expense_part"];
                            decimal b = (decimal)part["brutto"];
                            var stawka = stawki.FirstOrDefault(v => (string)v["id"] == (string)part["vat_code"]["id"]);
                            if (stawka == null)
                                return Blad("expenses", x, "expense", "vat_code", "Nieznana stawka VAT");
                            brutto += b;
                            netto += Math.Round(b * 100m / (100m + (decimal)stawka["rate"]), 2);
                        }
                        x["id"] = NoweId("mojebiuro/wydatki.json");
                        x["company_id"] = companyId;
                        x["brutto"] = brutto;
                        x["netto"] = netto;
                        dane.Dopisz("mojebiuro/wydatki.json", x);
                        return Keyed("expenses", new[] { x }, "expense");
                    }
            }
            if (path.StartsWith("/expenses/get/"))
            {
                var x = dane.Wczytaj("mojebiuro/wydatki.json").FirstOrDefault(e => (string)e["id"] == path.Substring("/expenses/get/".Length) && (long)e["company_id"] == companyId);
                return x == null ? Status("NOT FOUND") : Keyed("expenses", new[] { x }, "expense");
            }
            return Status("NOT FOUND");
        }
    }
}
