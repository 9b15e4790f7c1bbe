/*
 * Turns FA XML into a Faktura. PobierzFakture fetches the text through KSeFMain.PobierzXml, and
 * the static ReadFaktura parses it with XDocument: header fields from Fa, parties from Podmiot1
 * and Podmiot2, per-rate totals, then FaWiersz lines. Child, Text, Date and Dec accept missing
 * input, so a missing optional element yields null, false, zero or a date fallback instead of an
 * error. Malformed dates or amounts do throw. ReadFaktura needs no session, so XML already stored
 * can be parsed without KSeF.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using KSeF.Logic.FakturaItems;

namespace KSeF.Logic
{
    /// <summary>
    /// Downloads one invoice through an open KSeFMain session and reads its FA XML (the published
    /// e-invoice schema; elements are matched by name, whatever the schema version's namespace).
    /// </summary>
    public class KsefDownloader
    {
        private readonly KSeFMain ksef;

        public KsefDownloader(KSeFMain ksef)
        {
            this.ksef = ksef;
        }

        /// <summary>
        /// Fetches through the KSeFMain given to the constructor, so it depends on that object's
        /// session state; request and parsing errors propagate.
        /// </summary>
        public Faktura PobierzFakture(string ksefReferenceNumber)
        {
            return ReadFaktura(ksef.PobierzXml(ksefReferenceNumber));
        }

        public static Faktura ReadFaktura(string xml)
        {
            var root = XDocument.Parse(xml).Root;
            // Fa is the only element whose absence throws; XDocument.Parse throws as well on text
            // that is not well-formed XML.
            var fa = Child(root, "Fa") ?? throw new FormatException("Brak elementu Fa w fakturze KSeF");
            var f = new Faktura
            {
                NumerFaktury = Text(fa, "P_2") ?? Text(fa, "P_2A"),
                DataWystawienia = Date(Text(fa, "P_1")) ?? DateTime.MinValue,
                MiejsceWystawienia = Text(fa, "P_1M"),
                Sprzedawca = ReadKontrahent(Child(root, "Podmiot1")),
                Nabywca = ReadKontrahent(Child(root, "Podmiot2")),
            };
            // The delivery date falls back to the issue date when P_6 is absent.
            f.DataDostawy = Date(Text(fa, "P_6")) ?? f.DataWystawienia;
            // A missing or unrecognised RodzajFaktury leaves the enum at its default value.
            if (Enum.TryParse(Text(fa, "RodzajFaktury"), out RodzajFaktury rodzaj))
                f.RodzajFaktury = rodzaj;
            // Deep search: FP and TP are looked up anywhere below the root, not only under Fa.
            f.FP = Text(root, "FP", true) == "1";
            f.TP = Text(root, "TP", true) == "1";
            var adnotacje = Child(fa, "Adnotacje");
            // Adnotacje may be missing. Text then returns null and both flags stay false.
            f.MetodaKasowa = Text(adnotacje, "P_16") == "1";
            f.OdwrotneObciazenie = Text(adnotacje, "P_18") == "1";

            var platnosc = Child(fa, "Platnosc");
            f.Zaplacono = Text(platnosc, "Zaplacono") == "1";
            f.DataZaplaty = Date(Text(platnosc, "DataZaplaty"));
            var termin = platnosc?.Descendants().FirstOrDefault(e => e.Name.LocalName == "TerminPlatnosci");
            // TerminPlatnosci may hold a Termin child or plain text. With a Termin child, its text
            // is used; with no child elements, the element's own text; otherwise nothing. Each
            // empty case falls back to the issue date.
            f.TerminPlatnosci = Date(termin == null ? null : (Text(termin, "Termin") ?? (termin.HasElements ? null : termin.Value))) ?? f.DataWystawienia;
            // A missing or non-numeric code leaves FormaPlatnosci at its default. Any integer is
            // cast, even one with no named member.
            if (int.TryParse(Text(platnosc, "FormaPlatnosci"), out int forma))
                f.FormaPlatnosci = (FormaPlatnosci)forma;

            // per-rate totals: P_13_n net, P_14_n VAT
            foreach (var (n, stawka) in new[] { ("1", StawkaVat.VAT23), ("2", StawkaVat.VAT8), ("3", StawkaVat.VAT5), ("7", StawkaVat.zw), ("8", StawkaVat.NP), ("10", StawkaVat.ODW) })
            {
                // Only the six suffixes listed above are read, and a rate counts as present when
                // its P_13_n exists. A missing P_14_n gives VAT 0. Example: P_13_1 of 100.00 with
                // P_14_1 of 23.00 yields VAT23, 100.00, 23.00.
                var netto = Text(fa, "P_13_" + n);
                if (netto != null)
                    f.PozycjeWgVAT.Add(new PozycjaWgVAT { StawkaVat = stawka, Netto = Dec(netto), Vat = Dec(Text(fa, "P_14_" + n)) });
            }
            // FaWiersz elements are taken at any depth under Fa, in document order; missing
            // numeric children give 0.
            foreach (var w in fa.Descendants().Where(e => e.Name.LocalName == "FaWiersz"))
            {
                f.Pozycje.Add(new Pozycja
                {
                    Nazwa = Text(w, "P_7"),
                    JednostkaMiary = Text(w, "P_8A"),
                    Ilosc = Dec(Text(w, "P_8B")),
                    KwotaNettoJednostkowa = Dec(Text(w, "P_9A")),
                    Netto = Dec(Text(w, "P_11")),
                    StawkaVat = Stawka(Text(w, "P_12"))
                });
            }
            return f;
        }

        private static Kontrahent ReadKontrahent(XElement p)
        {
            var k = new Kontrahent();
            // A missing Podmiot yields a Kontrahent with every string null.
            if (p == null)
                return k;
            var dane = Child(p, "DaneIdentyfikacyjne");
            k.NIP = Text(dane, "NIP");
            // An empty or missing NIP makes the party osoba; otherwise it is podmiot.
            k.TypKontrahenta = string.IsNullOrEmpty(k.NIP) ? TypKontrahenta.osoba : TypKontrahenta.podmiot;
            // Fallback order: PelnaNazwa, then Nazwa, then ImiePierwsze and Nazwisko joined by a
            // space, skipping absent parts. With none of them the result is an empty string.
            k.Nazwa = Text(dane, "PelnaNazwa") ?? Text(dane, "Nazwa") ?? string.Join(" ", new[] { Text(dane, "ImiePierwsze"), Text(dane, "Nazwisko") }.Where(s => s != null));
            k.Email = Text(p, "Email", true);
            k.Telefon = Text(p, "Telefon", true);
            // Address fields are searched at any depth under Adres, so nested address blocks are
            // still found. A missing Adres leaves them all null.
            var adres = Child(p, "Adres");
            k.Ulica = Text(adres, "Ulica", true);
            k.NrDomu = Text(adres, "NrDomu", true);
            k.NrLokalu = Text(adres, "NrLokalu", true);
            k.Miejscowosc = Text(adres, "Miejscowosc", true);
            k.KodPocztowy = Text(adres, "KodPocztowy", true);
            k.Poczta = Text(adres, "Poczta", true);
            k.Gmina = Text(adres, "Gmina", true);
            k.Powiat = Text(adres, "Powiat", true);
            return k;
        }

        private static StawkaVat Stawka(string p12)
        {
            // Input is trimmed and lower-cased, so " ZW" maps to zw. The values 22 and 7 map to
            // VAT23 and VAT8.
            switch ((p12 ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "23": case "22": return StawkaVat.VAT23;
                case "8": case "7": return StawkaVat.VAT8;
                case "5": return StawkaVat.VAT5;
                case "zw": return StawkaVat.zw;
                case "np": return StawkaVat.NP;
                case "oo": return StawkaVat.ODW;
                // Any other text, including null, gives the enum value 0.
                default: return 0;
            }
        }

        private static XElement Child(XElement e, string name)
        {
            // Looks at direct children only, matched by local name so any namespace is accepted; a
            // null parent returns null.
            return e?.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        }

        private static string Text(XElement e, string name, bool deep = false)
        {
            // With deep set, the first matching descendant in document order wins. The value is
            // the element's full text content, trimmed.
            var x = deep ? e?.Descendants().FirstOrDefault(d => d.Name.LocalName == name) : Child(e, name);
            return x == null ? null : x.Value.Trim();
        }

        private static DateTime? Date(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;
            // Only the first ten characters are parsed, as yyyy-MM-dd, which drops any time part;
            // any other layout throws FormatException.
            return DateTime.ParseExact(s.Length > 10 ? s.Substring(0, 10) : s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static decimal Dec(string s)
        {
            // Uses the invariant culture: a dot is the decimal separator and commas group
            // thousands, so 1,234.50 parses as 1234.50. Null or empty gives 0.
            return string.IsNullOrEmpty(s) ? 0m : decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
