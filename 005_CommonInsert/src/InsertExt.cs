/*
 * Converts an invoice from the DaneFaktury form data into a VAT register entry for the Insert
 * accounting program. Faktura2RejestrInsert copies the header dates and flags, then adds the
 * optional values only when present: kind, special cases, currency and register. It then copies
 * the JPK_VAT codes, splits the VAT period string into year and month, attaches the category and
 * copies each invoice line. The counterparty is converted through ToKontrahentInsert, and the
 * deduction method is parsed by GetSposobOdliczenia.
 */
using Common.FK.Items;
using Common.Functions;
using Common.Insert.Classes;
using Common.Insert.DB.V173;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.Lang;
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DaneFaktury = DalreFen.DaneFaktury;

namespace Common.Insert
{
    public static class InsertExt
    {
        public static IRejestrVat Faktura2RejestrInsert(this DaneFaktury.Faktura f, KontrahentItem ki, Enums.TypRejestru typRejestru)
        {
            var r = new RejestrVatInsertItem()
            {
                EwidencjaID = Convert.ToInt32(f.EwidencjaId),
                Typ = typRejestru,
                NumerDokumentu = f.NrFaktury.NrFaktury,
                Opis = f.Opis,
                Uwagi = f.Uwagi,
                DataWystawienia = Converters.StringToDate(f.DataWystawienia),
                Podmiot = ki.ToKontrahentInsert(),
                OdliczajVatPoZaplaceniu = f.RozliczajWDeklaracjiVAT,
                DataOtrzymania = f.Data.DataVal.Value,
                DataZaplaty = Converters.StringToDate2(f.DataOperacji),
                DataZakDostawy = Converters.StringToDate(f.DataZakupu),
                DataKursu = Converters.StringToDate2(f.DataKursu),
                Termin = f.Termin.DataVal.Value,
                TerminCheck = f.TerminCheck,
                NiePodlegaKsiegowaniu = f.NiePodlegaKsiegowaniu,
                SposobOdliczenia = GetSposobOdliczenia(f.Odliczenia),
                VatRozliczanyPrzezUslugobiorce = f.VatRozliczanyPrzezUslugobiorce
            };
            // The kind is passed by id only, with an empty name.
            if (f.RodzajId != null) { r.Rodzaj = new DaneClass("", (int)f.RodzajId); }
            if (f.PrzypadekSzczegolny != null) { r.PrzypadekSzczegolny = (PrzypadekSzczegolny)f.PrzypadekSzczegolny; }
            // The PIT special case is looked up by the control name "przypadekSzczPitEdit" in the
            // generic Items collection and cast from its stored value. If there is no such item,
            // it stays unset.
            var przypS = f.Items.FirstOrDefault(z => z.Name == "przypadekSzczPitEdit");
            if (przypS != null)
                r.PrzypadekSzczegolnyPit = (PrzypadekSzczegolnyPit)przypS.Item;
            if (f.WaluteId != null) { r.Waluta = f.WaluteId.ToString(); }
            // EwidencjaID is already set in the initializer; this assigns it again, only when the
            // invoice has a register id.
            if (f.EwidencjaId != null) { r.EwidencjaID = (int)f.EwidencjaId; }
            // Kody JPK_VAT
            foreach (var item in f.KodyJpkVAT)
            {
                r.KodyJpkVat.Add(new KodJPKVatItem() { Kod = item.Text });
            }
            // OkresVAT holds four year digits followed by the month. "202403" gives year 2024 and
            // month 3, and "20245" gives 2024 and 5. A null value or one shorter than five
            // characters leaves RokVat and MiesiacVat unset. Non-numeric text makes
            // Convert.ToInt32 throw.
            var okres = f.OkresVAT;
            if (okres?.Length >= 5)
            {
                var rok = Convert.ToInt32(okres.Substring(0, 4));
                var miesiac = Convert.ToInt32(okres.Substring(4));
                r.RokVat = rok;
                r.MiesiacVat = miesiac;
            }
            // The category is attached only when it exists and its IdFk is not empty. IdFk is
            // converted to the numeric ID, and only the code is copied.
            if (f.Kategoria != null && f.Kategoria.IdFk != "")
            {
                r.Kategoria = new KategoriaKodOpisClass()
                {
                    ID = Convert.ToInt32(f.Kategoria.IdFk),
                    Kod = f.Kategoria.Kod
                };
            }
            // Each invoice line becomes one register line, with the rate, purchase kind and
            // amounts copied unchanged.
            foreach (var item in f.PozycjeFvat.PozycjaNr)
            {
                var p = new PozycjaVat
                {
                    IdStawka = item.StawkaVatId,
                    RodzajID = item.RodzajZakupId,
                    KwotaBrutto = item.KwotaBrutto,
                    KwotaNetto = item.KwotaNetto,
                    KwotaVat = item.KwotaVat
                };
                r.Pozycje.Add(p);
            }
            return r;
        }

        public static KontrahentItem ToKontrahentInsert(this KontrahentItem ki)
        {
            return ki.As<KontrahentInsertItem>();
        }

        /// <summary>
        /// Text parsed as an integer is cast straight to the enum, so "2" becomes
        /// (SposobOdliczenia)2 even if no member has that value. Anything else falls back to
        /// Calkowite.
        /// </summary>
        static SposobOdliczenia GetSposobOdliczenia(object s)
        {
            if (int.TryParse(s.ToString(), out var i))
                    return (SposobOdliczenia)i;
            return SposobOdliczenia.Calkowite;
        }
    }
}
