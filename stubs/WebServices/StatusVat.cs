// Stand-in web services: the MF service that checks a taxpayer's VAT status (WeryfikacjaVAT, SOAP
// 1.1: SprawdzNIP, SprawdzNIPNaDzien) under /statusvat. It reads the register of the white list,
// wl/podmioty.json (see Uslugi): "statusVat" Czynny gives code C, Zwolniony Z, a subject removed by
// "removalDate" on the date asked, or none, N; a NIP that is not ten digits with a right check
// digit gives I, a date in the future D.
// The desktop program's client (050, asmx) reads the result as SprawdzNIPOdpowiedz; GalmeLix's
// (052, WCF) as WynikOperacji, in the namespace its request gave the NIP.
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace WebServices
{
    public class StatusVat
    {
        private static readonly XNamespace Ns = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
        private readonly Dane dane;

        public StatusVat(Dane dane)
        {
            this.dane = dane;
        }

        public Odpowiedz Obsluz(HttpListenerRequest req, string body)
        {
            XElement cialo = Soap.Wywolanie(body).Parent;
            XElement nipElement = cialo.Elements().First(e => e.Name.LocalName == "NIP");
            string nip = nipElement.Value.Trim();
            string data = Soap.Pole(cialo, "Data");
            DateTime dzien = string.IsNullOrEmpty(data) ? DateTime.Today : DateTime.Parse(data.Substring(0, 10), CultureInfo.InvariantCulture);
            string kod, komunikat;
            if (!PoprawnyNip(nip))
            {
                kod = "I";
                komunikat = "Błąd zapytania - Nieprawidłowy Numer Identyfikacji Podatkowej";
            }
            else if (dzien > DateTime.Today)
            {
                kod = "D";
                komunikat = "Błąd zapytania - data spoza zakresu";
            }
            else
            {
                var podmiot = dane.Wczytaj("wl/podmioty.json").OfType<JObject>().FirstOrDefault(p => (string)p["nip"] == nip);
                string status = (string)podmiot?["statusVat"];
                if (podmiot != null && !string.IsNullOrEmpty((string)podmiot["removalDate"])
                    && DateTime.ParseExact((string)podmiot["removalDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture) <= dzien)
                    status = null;
                kod = status == "Czynny" ? "C" : status == "Zwolniony" ? "Z" : "N";
                komunikat = kod == "C" ? "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT czynny"
                    : kod == "Z" ? "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT zwolniony"
                    : "Podmiot o podanym identyfikatorze podatkowym NIP nie jest zarejestrowany jako podatnik VAT";
            }
            if ((req.UserAgent ?? string.Empty).Contains("Web Services Client Protocol"))
                return Soap.Wynik(new XElement(Ns + "SprawdzNIPOdpowiedz", new XElement(Ns + "Kod", kod), new XElement(Ns + "Komunikat", komunikat)));
            return Soap.Wynik(new XElement(nipElement.Name.Namespace + "WynikOperacji", new XElement(Ns + "Kod", kod), new XElement(Ns + "Komunikat", komunikat)));
        }

        private static bool PoprawnyNip(string nip)
        {
            if (nip.Length != 10 || !nip.All(char.IsDigit))
                return false;
            int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int suma = wagi.Select((w, i) => w * (nip[i] - '0')).Sum();
            return suma % 11 == nip[9] - '0';
        }
    }
}
