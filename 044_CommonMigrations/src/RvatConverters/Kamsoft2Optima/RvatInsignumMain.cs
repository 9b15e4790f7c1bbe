/*
 * Converts an XML file, deserialized into InsignumDokument, into sale and purchase VAT register
 * entries. Load reads the file and calls ToRejestr, which walks the sale registers and then the
 * purchase registers and builds an entry for each. Each entry's contractor is resolved through the
 * file's contractor list and the kontrahenci cache, and an entry is added only when its NIP
 * matches a contractor in the file. AddPozycje maps each position's VAT symbol to one of the
 * program's rates, and AddJpk turns each set property of the JPK block into a JPK code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Common.Migrations.Classes;
using Common.Migrations.Interfaces;
using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;

namespace Common.Migrations.RvatConverters.Kamsoft2Optima
{
    public class RvatInsignumMain : MainRejestrVatConverterCore, IRejestrVatMigration
    {
        /// <summary>
        /// Cache of contractors built so far. It is initialised once and never cleared here, so it
        /// grows across every register of a file and across repeated Load calls on the same
        /// instance; each contractor is created once and shared by its entries.
        /// </summary>
        private readonly List<KontrahentItem> kontrahenci;
        private InsignumDokument dokumenty;

        public RvatInsignumMain(IProgramFKClass program)
            : base(program)
        {
            kontrahenci = new List<KontrahentItem>();
        }

        public void Load(string file)
        {
            // Opens an existing file and lets XmlSerializer fill the whole document; malformed XML
            // makes Deserialize throw before ToRejestr runs.
            var serializer = new XmlSerializer(typeof(InsignumDokument));
            using (var fs = new FileStream(file, FileMode.Open))
            {
                dokumenty = (InsignumDokument)serializer.Deserialize(fs);
            }
            ToRejestr();
        }

        public void ToRejestr()
        {
            // Sale entries take the sale date as both operation and payment date.
            if (dokumenty.RejestrySprzedazy != null)
            {
                foreach (var rej in dokumenty.RejestrySprzedazy.REJESTR)
                {
                    var rejestr = new RejestrVatItem
                    {
                        NumerDokumentu = rej.Transakcja,
                        DataWystawienia = rej.DATA_WYSTAWIENIA,
                        DataOperacji = rej.DATA_SPRZEDAZY,
                        DataZaplaty = rej.DATA_SPRZEDAZY,
                        Termin = rej.TERMIN_ZAPLATY,
                        DataObowiazkuPodatkowego = rej.DATA_OBOWIAZKU_PODATKOWEGO,
                        Korekta = rej.WYROZNIK_KOREKTA.Equals("T"),
                        KorektaNumer = rej.KOREKTA,
                        Opis = rej.KOMENTARZ,
                        FormaPlatnosci = rej.FORMA_PLATNOSCI
                    };
                    // A correction is flagged either by the "T" marker or by any non-empty
                    // corrected-document number.
                    if (!string.IsNullOrEmpty(rejestr.KorektaNumer)) rejestr.Korekta = true;

                    rejestr.TypRejestru = TypRejestru.Sprzedaz;

                    // Contractors in the file are matched by NIP; a register with no match is
                    // skipped whole, with no entry, positions or codes.
                    var cvsKnt = dokumenty.Kontrahenci.Kontrahent.Where(x => x.NIP == rej.NIP);

                    if (cvsKnt != null && cvsKnt.Count() > 0)
                    {
                        var kntCvs = cvsKnt.First();
                        // With an empty NIP the cache is searched by full or short name, otherwise
                        // by NIP. Only when that finds nothing is a new contractor built from the
                        // first address and cached; its address fields stay null if the address
                        // list is empty.
                        var knt = string.IsNullOrEmpty(kntCvs.NIP) ? kontrahenci.FirstOrDefault(a => a.Nazwa == kntCvs.NazwaPelna || a.Akronim == kntCvs.NazwaSkrocona) : kontrahenci.FirstOrDefault(a => a.NIP == kntCvs.NIP);
                        if (knt == null)
                        {
                            var adr = kntCvs.ListaAdresow.Adresy.FirstOrDefault();
                            knt = new KontrahentItem
                            {
                                Akronim = kntCvs.NazwaSkrocona,
                                Ulica = adr?.Ulica,
                                KodPocztowy = adr?.KodPocztowy,
                                Miejscowosc = adr?.Miasto,
                                NrDomu = adr?.NrDomu,
                                NrLokalu = adr?.NrLokalu,
                                NIP = kntCvs.NIP
                            };
                            knt.UstawNazwe(kntCvs.NazwaPelna);
                            kontrahenci.Add(knt);
                        }
                        rejestr.Kontrahent = knt;

                        AddPozycje(rejestr, rej.ListaPozycji.Pozycje);
                        rejestr.KodyJpkVat = AddJpk(rej.JPK);
                        rejestry.Add(rejestr);
                    }
                }
            }
            // Purchase entries mirror the sale ones, except that the issue date also stands for
            // the operation and payment dates.
            if (dokumenty.RejestryZakupu != null)
            {
                foreach (var rej in dokumenty.RejestryZakupu.REJESTR)
                {
                    var rejestr = new RejestrVatItem
                    {
                        NumerDokumentu = rej.Transakcja,
                        DataWystawienia = rej.DATA_WYSTAWIENIA,
                        DataOperacji = rej.DATA_WYSTAWIENIA,
                        DataZaplaty = rej.DATA_WYSTAWIENIA,
                        Termin = rej.TERMIN_ZAPLATY,
                        DataObowiazkuPodatkowego = rej.DATA_OBOWIAZKU_PODATKOWEGO,
                        Korekta = rej.WYROZNIK_KOREKTA.Equals("T"),
                        KorektaNumer = rej.KOREKTA,
                        Opis = rej.KOMENTARZ,
                        FormaPlatnosci = rej.FORMA_PLATNOSCI
                    };
                    if (!string.IsNullOrEmpty(rejestr.KorektaNumer)) rejestr.Korekta = true;

                    rejestr.TypRejestru = TypRejestru.Zakup;

                    var cvsKnt = dokumenty.Kontrahenci.Kontrahent.Where(x => x.NIP == rej.NIP);

                    // Same contractor lookup and caching as for sales, so a contractor present in
                    // both registers is one shared object.
                    if (cvsKnt != null && cvsKnt.Count() > 0)
                    {
                        var kntCvs = cvsKnt.First();
                        var knt = string.IsNullOrEmpty(kntCvs.NIP) ? kontrahenci.FirstOrDefault(a => a.Nazwa == kntCvs.NazwaPelna || a.Akronim == kntCvs.NazwaSkrocona) : kontrahenci.FirstOrDefault(a => a.NIP == kntCvs.NIP);
                        if (knt == null)
                        {
                            var adr = kntCvs.ListaAdresow.Adresy.FirstOrDefault();
                            knt = new KontrahentItem
                            {
                                Akronim = kntCvs.NazwaSkrocona,
                                Ulica = adr?.Ulica,
                                KodPocztowy = adr?.KodPocztowy,
                                Miejscowosc = adr?.Miasto,
                                NrDomu = adr?.NrDomu,
                                NrLokalu = adr?.NrLokalu,
                                NIP = kntCvs.NIP
                            };
                            knt.UstawNazwe(kntCvs.NazwaPelna);
                            kontrahenci.Add(knt);
                        }
                        rejestr.Kontrahent = knt;

                        AddPozycje(rejestr, rej.ListaPozycji.Pozycje);
                        rejestr.KodyJpkVat = AddJpk(rej.JPK);
                        rejestry.Add(rejestr);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one register position per item, with gross as net plus VAT, for example 100 + 8 =
        /// 108.
        /// </summary>
        private void AddPozycje(RejestrVatItem rejestr, List<Pozycja> pozycje)
        {
            foreach (var p in pozycje)
            {
                decimal tmpstawkaVat;
                var pp = new PozycjaRejestruItem();
                // Turns text such as "8 %" into 8. Text that is not a number, such as "zw" or "np",
                // is matched to the rate of that name instead.
                var stawka_vat = decimal.TryParse(p.SymbolVat.Trim('%', ' '), out tmpstawkaVat)
                    ? program.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == tmpstawkaVat)
                    : program.NazwyStawekVat.FirstOrDefault(a => string.Equals(a.Nazwa.TrimEnd('%', ' '), p.SymbolVat.Trim('%', ' '), StringComparison.OrdinalIgnoreCase));
                if (stawka_vat != null)
                {
                    pp.IDStawkaVat = Convert.ToInt32(stawka_vat.ID);
                }
                var netto = p.KwotaNetto;
                var vat = p.KwotaVat;
                // Stawka23 stays the default for any rate name not listed below. For the four
                // numeric names the rate value is converted to an integer and cast, for example
                // 8.00 to (StawkiVAT)8; NP and ZW map to their own members.
                StawkiVAT optimaStawkaVat = StawkiVAT.Stawka23;
                switch (stawka_vat.Nazwa)
                {
                    case "23.00 %":
                    case "8.00 %":
                    case "5.00 %":
                    case "0.00 %":
                        optimaStawkaVat = (Enums.StawkiVAT)Convert.ToInt32(stawka_vat.Wartosc);
                        break;
                    case "NP":
                        optimaStawkaVat = StawkiVAT.NP;
                        break;
                    case "ZW":
                        optimaStawkaVat = StawkiVAT.ZW;
                        break;
                    default:
                        break;
                }
                rejestr.AddPozycja(netto, vat, netto + vat, Convert.ToInt32(stawka_vat.ID), optimaStawkaVat);
            }
        }

        /// <summary>
        /// Reads every public property of the JPK block by reflection. Each one whose value is
        /// non-null and whose text is neither empty nor "0" adds a code named after the property,
        /// used for both Kod and Nazwa.
        /// </summary>
        private List<KodJPKVatItem> AddJpk(Classes.JPK jpk)
        {
            var r = new List<KodJPKVatItem>();
            foreach (PropertyInfo pi in jpk.GetType().GetProperties())
            {
                var value = pi.GetValue(jpk);
                if (value != null && !string.IsNullOrEmpty(value.ToString()) && value.ToString() != "0")
                {
                    r.Add(new KodJPKVatItem { Kod = pi.Name, Nazwa = pi.Name });
                }
            }
            return r;
        }
    }
}
