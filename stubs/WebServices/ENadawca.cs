// Stand-in web services: e-Nadawca, the postal operator's sending service (SOAP, document/literal),
// under /enadawca (the setting names the host part, the client adds /websrv/en.php), the calls of
// 053's EnadawcaWrapper, answering from the data folder:
//   enadawca/przesylki.json  the shipments the operator holds: {"guid"}, one still in the buffer; once
//                            sent in an envelope also "idEnvelope" (its number), "status" (wyslana or
//                            anulowana) and "dataNadania" yyyy-MM-ddTHH:mm:ss
//   enadawca/usuniete.json   guids cleared by clearEnvelopeByGuids; they are gone from then on
// getEnvelopeContentShort gives an envelope's shipments; clearEnvelopeByGuids clears the guids of
// shipments in the buffer and answers an error for one sent in an envelope or unknown.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace WebServices
{
    public class ENadawca
    {
        private static readonly XNamespace Ns = "http://e-nadawca.poczta-polska.pl";
        private readonly Dane dane;

        public ENadawca(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(string body)
        {
            XElement w = Soap.Wywolanie(body);
            lock (this)
            {
                var usuniete = new HashSet<string>(dane.Wczytaj("enadawca/usuniete.json").Select(g => (string)g["guid"]));
                var przesylki = dane.Wczytaj("enadawca/przesylki.json").OfType<JObject>().Where(p => !usuniete.Contains((string)p["guid"])).ToList();
                switch (w.Name.LocalName)
                {
                    case "getEnvelopeContentShort":
                        {
                            string koperta = Soap.Pole(w, "idEnvelope");
                            return Soap.Wynik(new XElement(Ns + "getEnvelopeContentShortResponse", przesylki.Where(p => (string)p["idEnvelope"] == koperta)
                                .Select(p => new XElement("przesylka", new XElement(Ns + "guid", (string)p["guid"]), new XElement(Ns + "status", (string)p["status"] ?? "wyslana"),
                                    new XElement(Ns + "dataNadania", (string)p["dataNadania"] ?? DateTime.Today.ToString("yyyy-MM-ddTHH:mm:ss"))))));
                        }
                    case "clearEnvelopeByGuids":
                        {
                            var bledy = new List<XElement>();
                            foreach (string guid in w.Elements().Where(e => e.Name.LocalName == "guid").Select(e => e.Value))
                            {
                                var p = przesylki.FirstOrDefault(x => (string)x["guid"] == guid);
                                if (p == null || p["idEnvelope"] != null)
                                {
                                    bledy.Add(new XElement("error", new XElement(Ns + "errorNumber", p == null ? 1 : 2),
                                        new XElement(Ns + "errorDesc", p == null ? "Nie znaleziono przesyłki " + guid : "Przesyłka " + guid + " została już wysłana w kopercie"), new XElement(Ns + "guid", guid)));
                                    continue;
                                }
                                dane.Dopisz("enadawca/usuniete.json", new JObject { ["guid"] = guid, ["usunieto"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") });
                            }
                            return Soap.Wynik(new XElement(Ns + "clearEnvelopeByGuidsResponse", bledy));
                        }
                }
                return Soap.Blad("Client", "Nieznana operacja: " + w.Name.LocalName);
            }
        }
    }
}
