// Stand-in web services: KSeF (API v1 online, the calls of 073's KSeFMain) under /ksef/api, from
// the data folder:
//   ksef/klucz.xml, ksef/klucz_publiczny.xml  the service's RSA key, made at the first start; the
//                     public one (XML form) is what appSettings KsefPublicKey holds
//   ksef/tokeny.json  tokens the service issued: {"nip": the subject's NIP, "token": "..."}
//   ksef/faktury/<KSeF number>.xml  invoices (FA XML); the seller is Podmiot1's NIP, the buyer
//                     Podmiot2's, the invoicing date P_1
// A session is opened for a NIP whose token, decrypted with the private key, is one issued to it;
// its query lists the NIP's issued (subject1) or received (subject2) invoices of the date range.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WebServices
{
    /// <summary>
    /// Handles one request at a time under a lock on the instance. A challenge from
    /// AuthorisationChallenge can be used once by InitToken, which removes it. InitToken decrypts
    /// the Base64 token with the key the constructor loaded or made, and keeps only the text before
    /// the first '|'. The new session is mapped to its NIP in memory, and every later call needs
    /// that SessionToken header. Invoices are read from disk on each call, sorted by KSeF number
    /// and paged by PageSize times PageOffset; if PageSize is missing, zero or less, all of them
    /// are returned.
    /// </summary>
    public class Ksef
    {
        private readonly Dane dane;
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
        private readonly HashSet<string> wyzwania = new HashSet<string>();
        private readonly Dictionary<string, string> sesje = new Dictionary<string, string>();

        public Ksef(Dane dane)
        {
            this.dane = dane;
            string klucz = Path.Combine(dane.Folder, "ksef", "klucz.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(klucz));
            if (File.Exists(klucz))
            {
                rsa.FromXmlString(File.ReadAllText(klucz));
            }
            else
            {
                File.WriteAllText(klucz, rsa.ToXmlString(true));
                File.WriteAllText(Path.Combine(dane.Folder, "ksef", "klucz_publiczny.xml"), rsa.ToXmlString(false));
            }
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string path, string body)
        {
            path = path.Substring("/ksef/api".Length);
            lock (this)
            {
                if (path == "/online/Session/AuthorisationChallenge")
                {
                    string wyzwanie = Guid.NewGuid().ToString("N");
                    wyzwania.Add(wyzwanie);
                    return Odpowiedz.Json(new JObject { ["timestamp"] = DateTime.UtcNow, ["challenge"] = wyzwanie });
                }
                if (path == "/online/Session/InitToken")
                {
                    string wyzwanie = Regex.Match(body, "<Challenge>(.*?)</Challenge>").Groups[1].Value;
                    string nip = Regex.Match(body, "<ns2:Identifier>(.*?)</ns2:Identifier>").Groups[1].Value;
                    string token;
                    try
                    {
                        token = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(Regex.Match(body, "<Token>(.*?)</Token>").Groups[1].Value), false)).Split('|')[0];
                    }
                    catch (CryptographicException)
                    {
                        token = null;
                    }
                    if (!wyzwania.Remove(wyzwanie) || !dane.Wczytaj("ksef/tokeny.json").Any(t => (string)t["nip"] == nip && (string)t["token"] == token))
                        return Odpowiedz.Json(new JObject { ["exception"] = "Nieprawidłowy token" }, 401);
                    string sesja = Guid.NewGuid().ToString("N");
                    sesje[sesja] = nip;
                    return Odpowiedz.Json(new JObject { ["sessionToken"] = new JObject { ["token"] = sesja } });
                }
                if (!sesje.TryGetValue(req.Headers["SessionToken"] ?? string.Empty, out string nipSesji))
                    return Odpowiedz.Json(new JObject(), 401);
                if (path == "/online/Query/Invoice/Sync")
                {
                    var q = JObject.Parse(body)["queryCriteria"];
                    DateTime od = (DateTime)q["invoicingDateFrom"], @do = (DateTime)q["invoicingDateTo"];
                    string podmiot = (string)q["subjectType"] == "subject1" ? "Podmiot1" : "Podmiot2";
                    int.TryParse(req.QueryString["PageSize"], out int rozmiar);
                    int.TryParse(req.QueryString["PageOffset"], out int strona);
                    var lista = Faktury().Where(f => Pole(f.Value, podmiot, "NIP") == nipSesji && DateTime.Parse(Pole(f.Value, "Fa", "P_1")) >= od && DateTime.Parse(Pole(f.Value, "Fa", "P_1")) <= @do)
                        .OrderBy(f => f.Key).Skip(rozmiar * strona).Take(rozmiar > 0 ? rozmiar : int.MaxValue)
                        .Select(f => new JObject { ["ksefReferenceNumber"] = f.Key, ["invoiceReferenceNumber"] = Pole(f.Value, "Fa", "P_2") });
                    return Odpowiedz.Json(new JObject { ["invoiceHeaderList"] = new JArray(lista) });
                }
                if (path.StartsWith("/online/Invoice/Get/"))
                {
                    string numer = Uri.UnescapeDataString(path.Substring("/online/Invoice/Get/".Length));
                    var f = Faktury().FirstOrDefault(x => x.Key == numer && (Pole(x.Value, "Podmiot1", "NIP") == nipSesji || Pole(x.Value, "Podmiot2", "NIP") == nipSesji));
                    return f.Value == null ? Odpowiedz.Json(new JObject(), 404) : new Odpowiedz(200, "application/octet-stream", f.Value.ToString());
                }
                return Odpowiedz.Json(new JObject(), 404);
            }
        }

        private IEnumerable<KeyValuePair<string, XDocument>> Faktury()
        {
            string folder = Path.Combine(dane.Folder, "ksef", "faktury");
            if (!Directory.Exists(folder))
                return Enumerable.Empty<KeyValuePair<string, XDocument>>();
            return Directory.GetFiles(folder, "*.xml").Select(p => new KeyValuePair<string, XDocument>(Path.GetFileNameWithoutExtension(p), XDocument.Load(p)));
        }

        private static string Pole(XDocument xml, string rodzic, string pole)
        {
            return xml.Descendants().Where(e => e.Name.LocalName == rodzic).Descendants().FirstOrDefault(e => e.Name.LocalName == pole)?.Value;
        }
    }
}
