// Stand-in web services: the EVA OCR service's login under /eva (the address the licence gives, or
// Konfiguracja's EvaUrl row): POST api/login with {user_name, password, recaptcha_hash, device_code}
// gives a new bearer token for an account of eva/konta.json ({"user_name", "password"}); a wrong
// one gets "errors". GET api/Test answers "OK" (the service is up).
// The rest of the EVA API is not answered (404).
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace WebServices
{
    public class Eva
    {
        private readonly Dane dane;

        public Eva(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(string metoda, string path, string body)
        {
            string s = path.Substring("/eva".Length).Trim('/');
            if (s == "api/Test" && metoda == "GET")
                return new Odpowiedz(200, "text/plain", "OK");
            if (s == "api/login" && metoda == "POST")
            {
                var o = JObject.Parse(body);
                var konto = dane.Wczytaj("eva/konta.json").OfType<JObject>().FirstOrDefault(k => (string)k["user_name"] == (string)o["user_name"] && (string)k["password"] == (string)o["password"]);
                if (konto == null)
                    return Odpowiedz.Json(new JObject { ["result"] = false, ["errors"] = new JArray("Nieprawidłowa nazwa użytkownika lub hasło") });
                return Odpowiedz.Json(new JObject { ["userId"] = (string)konto["user_name"], ["token"] = Guid.NewGuid().ToString("N"), ["result"] = true, ["errors"] = new JArray() });
            }
            return new Odpowiedz(404, "text/plain", "Nieznana usługa: " + path);
        }
    }
}
