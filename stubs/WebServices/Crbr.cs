// Stand-in web services: CRBR, the register of companies' beneficial owners (ApiPrzegladoweCRBR,
// PobierzInformacjeOSpolkachIBeneficjentach by NIP) under /crbr, answering from the data folder:
//   crbr/spolki.json   companies as the register holds them: {"nip", "nazwa", "beneficjenci":
//                      [{"PierwszeImie", "Nazwisko", "PESEL"}], "zglaszajacy": [the same fields]}
//   crbr/wnioski.json  each query (NIP, time), its number the request id given back
// A NIP of no company gets status BrakInformacji, a query without a NIP BladFormalny. The answer
// goes in the namespace the request gave its element (Mono's WCF client writes it unqualified).
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Xml.Linq;

namespace WebServices
{
    public class Crbr
    {
        private static readonly XNamespace Sch = "http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01";
        private readonly Dane dane;

        public Crbr(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(string body)
        {
            XElement wywolanie = Soap.Wywolanie(body);
            if (wywolanie.Name.LocalName != "PobierzInformacjeOSpolkachIBeneficjentach")
                return Soap.Blad("Client", "Nieznana operacja: " + wywolanie.Name.LocalName);
            string nip = Soap.Pole(wywolanie, "NIP")?.Trim();
            DateTime teraz = DateTime.Now;
            int id = dane.Dopisz("crbr/wnioski.json", new JObject { ["nip"] = nip, ["otrzymano"] = teraz.ToString("yyyy-MM-ddTHH:mm:ss") });
            var spolki = string.IsNullOrEmpty(nip) ? new JObject[0] : dane.Wczytaj("crbr/spolki.json").OfType<JObject>().Where(s => (string)s["nip"] == nip).ToArray();
            string status = string.IsNullOrEmpty(nip) ? "BladFormalny" : spolki.Length == 0 ? "BrakInformacji" : "IstniejaInformacje";
            var daneOdp = new XElement("PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDane",
                new XElement(Sch + "IdentyfikatorWniosku", "CRBR-" + id),
                new XElement(Sch + "DataICzasZlozeniaWniosku", teraz.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XElement(Sch + "DataICzasUdostepnieniaWniosku", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")));
            if (spolki.Length > 0)
                daneOdp.Add(new XElement(Sch + "ListaInformacjiOSpolkachIBeneficjentach", spolki.Select(s => new XElement(Sch + "SpolkaIBeneficjenci",
                    new XElement(Sch + "ListaBeneficjentowRzeczywistych", Osoby(s["beneficjenci"], "BeneficjentRzeczywisty")),
                    new XElement(Sch + "ListaZglaszajacych", Osoby(s["zglaszajacy"], "Zglaszajacy"))))));
            daneOdp.Add(new XElement(Sch + "SzczegolyWniosku", new XElement(Sch + "NIP", nip ?? string.Empty)),
                new XElement(Sch + "Status", status),
                new XElement(Sch + "CelZapytania", "BeneficjenciISpolki"));
            return Soap.Wynik(new XElement(wywolanie.Name.Namespace + "PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz", daneOdp));
        }

        private static XElement[] Osoby(JToken lista, string nazwa)
        {
            return (lista as JArray ?? new JArray()).OfType<JObject>().Select(o => new XElement(Sch + nazwa,
                new[] { "PierwszeImie", "Nazwisko", "PESEL" }.Where(p => o[p] != null).Select(p => new XElement(Sch + p, (string)o[p])))).ToArray();
        }
    }
}
