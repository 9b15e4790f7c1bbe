/*
 * Converts an invoice read from KSeF into the DalreFen Faktura model and wraps it in a KsefResult
 * stamped with the current time. KsefInvoice2Faktura copies header, payment, VAT summary and line
 * data, and fills both party records through the private GetAdress and GetPodmiot2Dane helpers.
 * Which KSeF party becomes Kontrahent depends on whether the invoice is a purchase or a sale.
 * DataUtworzeniaKsef reads a date out of a dash-separated reference number, and GetAdnotacjeString
 * builds annotation text from a Faktura.
 */
using Common.Functions;
using KSeF.Logic.FakturaItems;
using KSeF.Logic;
using Meltalix.Business;
using DalreFen.DaneFaktury;
using System.Collections.Generic;
using System;
using Common.Scan.Items;
using KsefFaktura = KSeF.Logic.FakturaItems.Faktura;
using KsefKontrahent = KSeF.Logic.FakturaItems.Kontrahent;
using Faktura = DalreFen.DaneFaktury.Faktura;
using Kontrahent = DalreFen.DaneFaktury.Kontrahent;
using StawkaVat = KSeF.Logic.FakturaItems.StawkaVat;
using FormaPlatnosci = KSeF.Logic.FakturaItems.FormaPlatnosci;
using TypKontrahenta = KSeF.Logic.FakturaItems.TypKontrahenta;

namespace Common.Scan
{
    public static class KsefExtensions
    {
        /// <summary>
        /// tf picks both the register type and the orientation of the parties; a TypFakturyKsef
        /// value other than zakupowa or sprzedarzowa leaves Typ, Kontrahent and Kontrahent2 as the
        /// new Faktura had them.
        /// </summary>
        public static KsefResult KsefInvoice2Faktura(this KsefFaktura invoice, TypFakturyKsef tf)
        {
            Faktura f = new Faktura
            {
                NrFaktury = new NrFakturyClass { NrFaktury = invoice.NumerFaktury },
                Data = new DataElement { Data = Converters.DateToString(invoice.DataWystawienia) },
                MiejsceWystawienia = invoice.MiejsceWystawienia,

            };
            switch (tf)
            {
                case TypFakturyKsef.zakupowa:
                    f.Typ = RejestrTyp.zakup;
                    break;
                case TypFakturyKsef.sprzedarzowa:
                    f.Typ = RejestrTyp.sprzedaz;
                    break;
            }
            f.DataDostawy = new DataElement { Data = Converters.DateToString(invoice.DataDostawy) };
            // For zakupowa, Kontrahent is filled from Nabywca and Kontrahent2 from Sprzedawca; for
            // sprzedarzowa the two are swapped. Both parties must be non-null on the invoice.
            if (tf == TypFakturyKsef.zakupowa)
            {
                f.Kontrahent = new Kontrahent { Email = invoice.Nabywca.Email, Telefon = invoice.Nabywca.Telefon };
                f.Kontrahent.GetAdress(invoice.Nabywca);
                f.Kontrahent.GetPodmiot2Dane(invoice.Nabywca);
                f.Kontrahent2 = new Kontrahent() { Email = invoice.Sprzedawca.Email, Telefon = invoice.Sprzedawca.Telefon };
                f.Kontrahent2.GetAdress(invoice.Sprzedawca);
                f.Kontrahent2.GetPodmiot2Dane(invoice.Sprzedawca);
            }
            else if (tf == TypFakturyKsef.sprzedarzowa)
            {
                f.Kontrahent = new Kontrahent { Email = invoice.Sprzedawca.Email, Telefon = invoice.Sprzedawca.Telefon };
                f.Kontrahent.GetAdress(invoice.Sprzedawca);
                f.Kontrahent.GetPodmiot2Dane(invoice.Sprzedawca);
                f.Kontrahent2 = new Kontrahent() { Email = invoice.Nabywca.Email, Telefon = invoice.Nabywca.Telefon };
                f.Kontrahent2.GetAdress(invoice.Nabywca);
                f.Kontrahent2.GetPodmiot2Dane(invoice.Nabywca);

            }
            // A KOR invoice is flagged as a correction, and KorektaNumer takes the same
            // NumerFaktury that was put into NrFaktury.
            if (invoice.RodzajFaktury == RodzajFaktury.KOR)
            {
                f.IsKorekta = true;
                f.KorektaNumer = invoice.NumerFaktury;

            }
            //-------------------Płatność----------------
            f.Zaplacono = invoice.Zaplacono;
            f.DataZaplaty = invoice.DataZaplaty;
            string strForm;
            // Only G, K and C get their own text; every other payment form, including any value
            // not listed, is stored as przelew.
            switch (invoice.FormaPlatnosci)
            {
                case FormaPlatnosci.G:
                    strForm = "gotówka";
                    break;
                case FormaPlatnosci.K:
                    strForm = "karta";
                    break;
                case FormaPlatnosci.C:
                    strForm = "czek";
                    break;
                default:
                    strForm = "przelew";
                    break;
            }
            // Termin, KodyJpkVAT, Items, PozycjeFvat and PozycjeDetails are used without being
            // created in this method, so a new Faktura must already hold instances of them.
            f.Termin.Name = Converters.DateToString(invoice.TerminPlatnosci);
            f.Platnosc = new PlatnoscClass { Platnosc = strForm };
            // FP and TP are independent, so both codes can be added to the same invoice.
            if (invoice.FP)
                f.KodyJpkVAT.Add(new KodJpkVatClass { Text = "FP" });
            if (invoice.TP)
                f.KodyJpkVAT.Add(new KodJpkVatClass { Text = "TP" });
            f.MetodaKasowa = invoice.MetodaKasowa;
            var positions = new List<NrPozycjiClass>();
            // When OdwrotneObciazenie is set, a flag item named OO is added to Items.
            if (invoice.OdwrotneObciazenie)
            {
                f.Items.Add(new ValuesItems { Name = "OO", Item = true });
            }
            // One NrPozycjiClass is built per VAT summary row. This switch has no VATR case, so a
            // VATR row, or any other rate not listed, keeps the StawkaVatMob that a new
            // NrPozycjiClass starts with.
            foreach (var p in invoice.PozycjeWgVAT)
            {
                NrPozycjiClass np = new NrPozycjiClass();
                switch (p.StawkaVat)
                {
                    case StawkaVat.zw:
                        np.StawkaVatMob = StawkaVatMob.zw;
                        break;
                    case StawkaVat.VAT8:
                        np.StawkaVatMob = StawkaVatMob.VAT8;
                        break;
                    case StawkaVat.VAT5:
                        np.StawkaVatMob = StawkaVatMob.VAT5;
                        break;
                    case StawkaVat.VAT23:
                        np.StawkaVatMob = StawkaVatMob.VAT23;
                        break;
                    case StawkaVat.NP:
                        np.StawkaVatMob = StawkaVatMob.NP;
                        break;
                    case StawkaVat.ODW:
                        np.StawkaVatMob = StawkaVatMob.ODW;
                        break;
                }
                np.KwotaNetto = p.Netto;
                np.KwotaVat = p.Vat;
                positions.Add(np);
            }
            // The summary array replaces any rows PozycjeFvat held before.
            f.PozycjeFvat.PozycjaNr = positions.ToArray();
            // Line items also map VATR, which the summary rows above do not.
            foreach (var pos in invoice.Pozycje)
            {
                var p = new PozycjaDetail
                {
                    JednostkaMiary = pos.JednostkaMiary,
                    Ilosc = pos.Ilosc,
                    KwotaNettoJednostkowa = pos.KwotaNettoJednostkowa,
                    KwotaNetto = pos.Netto,
                    NazwaTowaruUslugi = pos.Nazwa
                };
                switch (pos.StawkaVat)
                {
                    case StawkaVat.VAT23:
                        p.StawkaVatMob = StawkaVatMob.VAT23;
                        break;
                    case StawkaVat.VAT8:
                        p.StawkaVatMob = StawkaVatMob.VAT8;
                        break;
                    case StawkaVat.VAT5:
                        p.StawkaVatMob = StawkaVatMob.VAT5;
                        break;
                    case StawkaVat.VATR:
                        p.StawkaVatMob = StawkaVatMob.VATR;
                        break;
                    case StawkaVat.zw:
                        p.StawkaVatMob = StawkaVatMob.zw;
                        break;
                    case StawkaVat.NP:
                        p.StawkaVatMob = StawkaVatMob.NP;
                        break;
                    case StawkaVat.ODW:
                        p.StawkaVatMob = StawkaVatMob.ODW;
                        break;
                }
                // The line VAT is recomputed from the net amount and the rate factor and is not
                // copied from KSeF. If StawkaVatToKwota gives 0.23 for VAT23, a net amount of
                // 100.00 yields 23.00. Math.Round rounds midpoints to even by default, so 0.125
                // becomes 0.12.
                p.KwotaVat = Math.Round(p.KwotaNetto * p.StawkaVatMob.StawkaVatToKwota(), 2);
                f.PozycjeDetails.Add(p);
            }
            // DataUtworzenia is the time of conversion, not a time read from the invoice.
            return new KsefResult()
            {
                Faktura = f,
                DataUtworzenia = DateTime.Now
            };
        }
        /// <summary>
        /// Copies the eight address fields from a KSeF party onto k, overwriting whatever k held.
        /// </summary>
        private static void GetAdress(this Kontrahent k, KsefKontrahent item)
        {
            k.Gmina = item.Gmina;
            k.KodPocztowy = item.KodPocztowy;
            k.Miejscowosc = item.Miejscowosc;
            k.NrDomu = item.NrDomu;
            k.NrLokalu = item.NrLokalu;
            k.Poczta = item.Poczta;
            k.Powiat = item.Powiat;
            k.Ulica = item.Ulica;
        }
        /// <summary>
        /// osoba fills only PESEL and podmiot fills only NIP; any other TypKontrahenta sets
        /// neither, while Nazwa is copied in every case.
        /// </summary>
        private static void GetPodmiot2Dane(this Kontrahent k, KsefKontrahent item)
        {
            //dane kontrahenta
            switch (item.TypKontrahenta)
            {
                case TypKontrahenta.osoba:
                    k.PESEL = item.PESEL;
                    break;
                case TypKontrahenta.podmiot:
                    k.NIP = item.NIP;
                    break;
            }
            k.Nazwa = item.Nazwa;
        }
        /// <summary>
        /// Takes the second dash-separated segment and reads its first eight characters as a
        /// four-digit year, a two-digit month and a two-digit day, giving midnight of that day.
        /// Null or empty input returns null. Input with no dash, a segment shorter than eight
        /// characters, non-digits or an impossible date throws instead.
        /// </summary>
        public static DateTime? DataUtworzeniaKsef(string nrRef)
        {
            if (string.IsNullOrEmpty(nrRef))
                return null;
            var r = nrRef.Split('-');
            string dateStr = r[1];
            int yyyy = Convert.ToInt32(dateStr.Substring(0, 4));
            int mm = Convert.ToInt32(dateStr.Substring(4, 2));
            int dd = Convert.ToInt32(dateStr.Substring(6, 2));
            return new DateTime(yyyy, mm, dd);
        }

        /// <summary>
        /// Builds one line per annotation and joins them with newlines. Here only MetodaKasowa
        /// produces a line, so the result is either that line or an empty string.
        /// </summary>
        public static string GetAdnotacjeString(this Faktura f)
        {
            List<string> res = new List<string>();
            if (f.MetodaKasowa)
                res.Add("- Metoda kasowa");

            return String.Join("\n", res);
        }
    }
}
