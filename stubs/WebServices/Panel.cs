// Stand-in web services: the online panel's REST service under /panel (documents the clients scan
// online; the calls of 050's BrarotecRestApi), answering from the data folder:
//   panel/klucze.json    program API keys the panel accepts: ["klucz", ...]; another key gets 401
//   panel/faktury.json   the clients' scanned invoices: {"nip", "Indeks", "DataSkanowania":
//                        "dd.MM.yyyy HH:mm:ss", "Plik": its file in panel/pliki/, "TypeDoc": 0 purchase
//                        / 1 sale, "Xml", "RecognaizeQual", "Catalog"}
//   panel/pobrane.json   invoices the product took (commit): {"indeks", "user", "data"}; a taken
//                        invoice is no longer listed
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace WebServices
{
    /// <summary>
    /// Login trades an API key listed in klucze.json for a new GUID token, kept only in memory.
    /// Login and the file route need no token; every other call needs "Bearer " and a known token.
    /// The nip query picks the invoices. The list leaves out invoices already taken and keeps scans
    /// between from and to (yyyy-MM-ddTHH:mm:ss, with an open end when either is absent). A single
    /// invoice comes back as a copy, with its file given as a DocUrl on this listener.
    /// </summary>
    public class Panel
    {
        private readonly Dane dane;
        private readonly ConcurrentDictionary<string, string> tokeny = new ConcurrentDictionary<string, string>();

        public Panel(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            path = path.Substring("/panel".Length);
            if (path == "/login")
            {
                string klucz = (string)JObject.Parse(body)["apiKey"];
                if (!dane.Wczytaj("panel/klucze.json").Any(k => (string)k == klucz))
                    return new Odpowiedz(401, "text/plain", "Nieprawidłowy klucz");
                string token = Guid.NewGuid().ToString("N");
                tokeny[token] = klucz;
                return Odpowiedz.Json(new JObject { ["token"] = token });
            }
            if (path.StartsWith("/pliki/"))
            {
                string plik = Path.Combine(dane.Folder, "panel", "pliki", Path.GetFileName(Uri.UnescapeDataString(path.Substring("/pliki/".Length))));
                return File.Exists(plik) ? new Odpowiedz(200, "application/octet-stream", "") { Bajty = File.ReadAllBytes(plik) } : new Odpowiedz(404, "text/plain", "Brak pliku");
            }
            string auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !tokeny.ContainsKey(auth.Substring(7)))
                return new Odpowiedz(401, "text/plain", "Brak logowania");
            string nip = req.QueryString["nip"];
            if (path == "/invoices")
            {
                var pobrane = dane.Wczytaj("panel/pobrane.json").Select(p => (string)p["indeks"]).ToList();
                DateTime od = Data(req.QueryString["from"], DateTime.MinValue), dt = Data(req.QueryString["to"], DateTime.MaxValue);
                return Odpowiedz.Json(new JArray(Faktury(nip).Where(f => !pobrane.Contains((string)f["Indeks"]))
                    .Where(f => Skan(f) >= od && Skan(f) <= dt).Select(f => (string)f["Indeks"])));
            }
            if (path == "/invoice")
            {
                var f = (JObject)Faktury(nip).FirstOrDefault(x => (string)x["Indeks"] == req.QueryString["indeks"])?.DeepClone();
                if (f == null)
                    return new Odpowiedz(404, "text/plain", "Brak faktury");
                f["DocUrl"] = req.Url.GetLeftPart(UriPartial.Authority) + "/panel/pliki/" + Uri.EscapeDataString((string)f["Plik"]);
                f.Remove("Plik");
                f.Remove("nip");
                return Odpowiedz.Json(f);
            }
            if (path == "/invoice/commit")
            {
                var o = JObject.Parse(body);
                if (!dane.Wczytaj("panel/faktury.json").Any(x => (string)x["Indeks"] == (string)o["indeks"]))
                    return new Odpowiedz(404, "text/plain", "Brak faktury");
                dane.Dopisz("panel/pobrane.json", new JObject { ["indeks"] = o["indeks"], ["user"] = o["user"], ["data"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") });
                return Odpowiedz.Json(new JObject { ["indeks"] = o["indeks"] });
            }
            return new Odpowiedz(404, "text/plain", "Nieznana usługa: " + path);
        }

        private IEnumerable<JToken> Faktury(string nip)
        {
            return dane.Wczytaj("panel/faktury.json").Where(f => (string)f["nip"] == nip);
        }

        private static DateTime Skan(JToken f)
        {
            return DateTime.ParseExact((string)f["DataSkanowania"], "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static DateTime Data(string tekst, DateTime brak)
        {
            return string.IsNullOrEmpty(tekst) ? brak : DateTime.ParseExact(tekst, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
