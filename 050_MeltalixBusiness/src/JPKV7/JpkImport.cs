/*
 * Reads a JPK_V7 file into one JpkItem. The header gives the year, month, purpose and creation
 * time. Each sales row and each purchase row becomes a JpkRowItem holding the document, the
 * counterparty, the marker codes, the dates, and net and VAT sums added up from K_ columns.
 * Elements are matched by local name only, so any schema namespace is read. All sales rows are
 * added before all purchase rows, and each group keeps its file order.
 */
using Common.Enums;
using Meltalix.Data.Items;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Meltalix.Business.JPKV7
{
    /// <summary>
    /// Reads a JPK_V7M / JPK_V7K file (the published JPK_V7 schemas, any of their namespaces) into a
    /// JpkItem: header period, purpose and creation time, and the sales and purchase rows.
    /// </summary>
    public class JpkImport
    {
        public JpkItem ImportJpk(string fileName)
        {
            var doc = XDocument.Load(fileName);
            var naglowek = Child(doc.Root, "Naglowek");
            // A root without a Naglowek child is rejected at once, before anything is parsed.
            if (naglowek == null)
            {
                throw new Exception("Plik " + fileName + " nie jest plikiem JPK");
            }

            // If Rok, Miesiac or CelZlozenia is missing, int.Parse gets null and throws, so the
            // whole import fails. CelZlozenia is cast to the enum without checking that the value
            // is defined.
            var jpk = new JpkItem()
            {
                NazwaPliku = fileName,
                Rok = int.Parse(Value(naglowek, "Rok")),
                Miesiac = int.Parse(Value(naglowek, "Miesiac")),
                CelZlozenia = (JpkCelZlozenia)int.Parse(Value(naglowek, "CelZlozenia")),
                DataUtworzeniaPliku = DateTime.Parse(Value(naglowek, "DataWytworzeniaJPK"), CultureInfo.InvariantCulture)
            };

            // Rows are looked for under Ewidencja when it exists; otherwise they are read directly
            // under the root.
            var ewidencja = Child(doc.Root, "Ewidencja") ?? doc.Root;
            foreach (var w in ewidencja.Elements().Where(x => x.Name.LocalName == "SprzedazWiersz"))
            {
                // The sale date falls back to DataWystawienia and then to DateTime.MinValue. For
                // example, K_19=100 and K_20=23 give Netto23 100, Vat 23 and Netto 100.
                var row = new JpkRowItem(TypRejestru.Sprzedaz)
                {
                    NumerDokumentu = Value(w, "DowodSprzedazy") ?? string.Empty,
                    NazwaKontahenta = Value(w, "NazwaKontrahenta") ?? string.Empty,
                    NipKontrahenta = Value(w, "NrKontrahenta") ?? string.Empty,
                    KrajKontrahent = Value(w, "KodKrajuNadaniaTIN") ?? string.Empty,
                    KodyJpk = Kody(w),
                    DataZakupu = Data(Value(w, "DataSprzedazy") ?? Value(w, "DataWystawienia")),
                    Netto23 = Kwota(w, "K_19"),
                    Netto8 = Kwota(w, "K_17"),
                    Netto5 = Kwota(w, "K_15"),
                    Netto0 = Kwota(w, "K_13"),
                    NettoZW = Kwota(w, "K_10"),
                    NettoNP = Kwota(w, "K_11") + Kwota(w, "K_12"),
                    Vat = Kwota(w, "K_16") + Kwota(w, "K_18") + Kwota(w, "K_20") + Kwota(w, "K_24") + Kwota(w, "K_26") + Kwota(w, "K_28") + Kwota(w, "K_30") + Kwota(w, "K_32") + Kwota(w, "K_34") + Kwota(w, "K_36")
                };
                // Netto adds every net column of the row, including those that have no dedicated
                // field, such as K_14 and K_21 to K_31.
                row.Netto = Kwota(w, "K_10") + Kwota(w, "K_11") + Kwota(w, "K_12") + Kwota(w, "K_13") + Kwota(w, "K_14") + Kwota(w, "K_15") + Kwota(w, "K_17") + Kwota(w, "K_19") + Kwota(w, "K_21") + Kwota(w, "K_22") + Kwota(w, "K_23") + Kwota(w, "K_25") + Kwota(w, "K_27") + Kwota(w, "K_29") + Kwota(w, "K_31");
                jpk.Items.Add(row);
            }

            foreach (var w in ewidencja.Elements().Where(x => x.Name.LocalName == "ZakupWiersz"))
            {
                // This is read once and used twice: as the fallback purchase date and as
                // DataWplywu.
                var wplyw = Value(w, "DataWplywu");
                // DataWplywu is null only when the element is absent. An empty element gives ""
                // rather than null, so it becomes DateTime.MinValue.
                jpk.Items.Add(new JpkRowItem(TypRejestru.Zakup)
                {
                    NumerDokumentu = Value(w, "DowodZakupu") ?? string.Empty,
                    NazwaKontahenta = Value(w, "NazwaDostawcy") ?? string.Empty,
                    NipKontrahenta = Value(w, "NrDostawcy") ?? string.Empty,
                    KrajKontrahent = Value(w, "KodKrajuNadaniaTIN") ?? string.Empty,
                    KodyJpk = Kody(w),
                    DataZakupu = Data(Value(w, "DataZakupu") ?? wplyw),
                    DataWplywu = wplyw == null ? (DateTime?)null : Data(wplyw),
                    Netto = Kwota(w, "K_40") + Kwota(w, "K_42"),
                    Vat = Kwota(w, "K_41") + Kwota(w, "K_43") + Kwota(w, "K_44") + Kwota(w, "K_45") + Kwota(w, "K_46") + Kwota(w, "K_47")
                });
            }

            return jpk;
        }

        private static XElement Child(XElement e, string name)
        {
            // Only direct children are searched, the first match wins, and the namespace is
            // ignored.
            return e.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        }

        private static string Value(XElement e, string name)
        {
            // Gives null when the element is absent, otherwise its text trimmed of whitespace.
            return Child(e, name)?.Value.Trim();
        }

        private static decimal Kwota(XElement e, string name)
        {
            var v = Value(e, name);
            // An absent or empty amount counts as 0. Parsing uses the invariant culture, so
            // "1234.56" reads as 1234.56, while "1234,56" throws.
            return string.IsNullOrEmpty(v) ? 0m : decimal.Parse(v, CultureInfo.InvariantCulture);
        }

        private static DateTime Data(string v)
        {
            // An empty or missing date becomes DateTime.MinValue; any format other than yyyy-MM-dd
            // throws.
            return string.IsNullOrEmpty(v) ? DateTime.MinValue : DateTime.ParseExact(v, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row's markers (GTU_xx, TP, MPP, document types ...) set to 1 or naming a type, comma separated.
        /// </summary>
        private static string Kody(XElement w)
        {
            // Keeps children whose value is 1, leaving out K_ amounts and Lp numbers, and keeps
            // TypDokumentu or DokumentZakupu whatever their value. Flags are listed by element
            // name and types by value, so GTU_01=1, K_19=1 and TypDokumentu=FP give GTU_01,FP.
            var kody = w.Elements()
                        .Where(x => (x.Value.Trim() == "1" && !x.Name.LocalName.StartsWith("K_") && !x.Name.LocalName.StartsWith("Lp"))
                                    || x.Name.LocalName == "TypDokumentu" || x.Name.LocalName == "DokumentZakupu")
                        .Select(x => x.Value.Trim() == "1" ? x.Name.LocalName : x.Value.Trim());
            // A row with no markers gives an empty string, not null.
            return string.Join(",", kody);
        }
    }
}
