/*
 * Supplies a fixed, in-code catalogue of JPK VAT codes, so no data source is needed to list them.
 * Each KodJPKVatItem carries a numeric Id, the code text, a Polish description, a Rodzaj grouping
 * (goods code, procedure or document type) and a Typ telling which side it applies to (sales,
 * purchases or both). Callers get the whole set in one call and filter by Rodzaj or Typ
 * themselves.
 */
namespace Meltalix.Business.Sources
{
    using System.Collections.Generic;

    using Data.Items;

    /// <summary>
    /// Static holder with no state. Every list is built inside the method, so nothing is shared
    /// between callers.
    /// </summary>
    public static class FkSources
    {
        /// <summary>
        /// Wyciąga listę z kodami JPK
        /// </summary>
        /// <returns></returns>
        public static List<KodJPKVatItem> KodyJpkList()
        {
            // A new list is built on each call, so a caller may add, remove or edit items without
            // affecting other callers. The list holds 32 items with Ids 1 to 32 in order and no
            // repeated Kod. Ids 1–13 (GTU_01 to GTU_13) are KodTowarowy with Typ Wszystkie. Ids
            // 14–27 are Procedura: all are Sprzedaz except MPP (Wszystkie) and IMP (Zakup). Ids
            // 28–32 are TypDokumentu: RO and FP are Sprzedaz, WEW is Wszystkie, and VAT_RR and MK
            // are Zakup. Code that looks items up by Id or Kod depends on these values staying the
            // same.
            return new List<KodJPKVatItem>()
                {
                    new KodJPKVatItem() { Id = 1, Kod = "GTU_01", Nazwa = "Napoje alkoholowe - dostawa napojów alkoholowych – alkoholu etylowego, piwa, wina, napojów fermentowanych i wyrobów pośrednich, w rozumieniu przepisów o podatku akcyzowym", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie},
                    new KodJPKVatItem() { Id = 2, Kod = "GTU_02", Nazwa = "Paliwa - dostawa towarów, o których mowa w art. 103 ust. 5aa ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie},
                    new KodJPKVatItem() { Id = 3, Kod = "GTU_03", Nazwa = "Olej opałowy - dostawa oleju opałowego w rozumieniu przepisów o podatku akcyzowym oraz olejów smarowych, pozostałych olejów o kodach CN od 2710 19 71 do 2710 19 99, z wyłączeniem wyrobów o kodzie CN 2710 19 85 (oleje białe, parafina ciekła) oraz smarów plastycznych zaliczanych do kodu CN 2710 19 99, olejów smarowych o kodzie CN 2710 20 90, preparatów smarowych objętych pozycją CN 3403, z wyłączeniem smarów plastycznych objętych tą pozycją", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie},
                    new KodJPKVatItem() { Id = 4, Kod = "GTU_04", Nazwa = "Wyroby tytoniowe - dostawa wyrobów tytoniowych, suszu tytoniowego, płynu do papierosów elektronicznych i wyrobów nowatorskich, w rozumieniu przepisów o podatku akcyzowym", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie},
                    new KodJPKVatItem() { Id = 5, Kod = "GTU_05", Nazwa = "Odpady - dostawa odpadów – wyłącznie określonych w poz. 79–91 załącznika nr 15 do ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 6, Kod = "GTU_06", Nazwa = "Urządzenia elektroniczne oraz części i materiałów do nich, wyłącznie określonych w poz. 7–9, 59–63, 65, 66, 69 i 94–96 załącznika nr 15 do ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 7, Kod = "GTU_07", Nazwa = "Pojazdy oraz części samochodowych o kodach wyłącznie CN 8701–8708 oraz CN 8708 10", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 8, Kod = "GTU_08", Nazwa = "Metale szlachetne oraz nieszlachetne – wyłącznie określonych w poz. 1–3 załącznika nr 12 do ustawy oraz w poz. 12–25, 33–40, 45, 46, 56 i 78 załącznika nr 15 do ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 9, Kod = "GTU_09", Nazwa = "Leki i wyroby medyczne - dostawa leków oraz wyrobów medycznych – produktów leczniczych, środków spożywczych specjalnego przeznaczenia żywieniowego oraz wyrobów medycznych, objętych obowiązkiem zgłoszenia, o którym mowa w art. 37av ust. 1 ustawy z dnia 6 września 2001 r. – Prawo farmaceutyczne (Dz. U. z 2019 r. poz. 499, z późn. zm.)", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 10, Kod = "GTU_10", Nazwa = "Budynki, budowle i grunty", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 11, Kod = "GTU_11", Nazwa = "Usługi w zakresie przenoszenia uprawnień do emisji gazów cieplarnianych, o których mowa w ustawie z dnia 12 czerwca 2015 r. o systemie handlu uprawnieniami do emisji gazów cieplarnianych (Dz. U. z 2018 r. poz. 1201 i 2538 oraz z 2019 r. poz. 730, 1501 i 1532)", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 12, Kod = "GTU_12", Nazwa = "Usługi o charakterze niematerialnym – wyłącznie: doradczych, księgowych, prawnych, zarządczych, szkoleniowych, marketingowych, firm centralnych (head offices), reklamowych, badania rynku i opinii publicznej, w zakresie badań naukowych i prac rozwojowych", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 13, Kod = "GTU_13", Nazwa = "Usługi transportowe i gospodarki magazynowej – Sekcja H PKWiU 2015 symbol ex 49.4, ex 52.1", Rodzaj = Common.Enums.JpkKodRodzaj.KodTowarowy, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 14, Kod = "SW", Nazwa = "Sprzedaż wysyłkowa z terytorium kraju, o której mowa w art. 23 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 15, Kod = "EE", Nazwa = "Usługi telekomunikacyjne, nadawcze i elektroniczne, o których mowa w art. 28k ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 16, Kod = "TP", Nazwa = "Transakcje między nabywcą a dostawą towarów lub usługodawcą, o których mowa w art. 32 ust. 2 pkt 1 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 17, Kod = "TT_WNT", Nazwa = "Wewnątrzwspólnotowe nabycie towarów dokonane przez drugiego w kolejności podatnika VAT w ramach transakcji trójstronnej w procedurze uproszczonej, o której mowa w dziale XII rozdział 8 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 18, Kod = "TT_D", Nazwa = "Dostawa towarów poza terytorium kraju dokonana przez drugiego w kolejności podatnika VAT w ramach transakcji trójstronnej w procedurze uproszczonej, o której mowa w dziale XII rozdział 8 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 19, Kod = "MR_T", Nazwa = "Marża - usługi turystyczne - świadczenia usług turystyki opodatkowanych na zasadach marży zgodnie z art. 119 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 20, Kod = "MR_UZ", Nazwa = "Dostawa towarów używanych, dzieł sztuki, przedmiotów kolekcjonerskich i antyków, opodatkowana na zasadach marży zgodnie z art. 120 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 21, Kod = "I_42", Nazwa = "Wewnątrzwspólnotowa dostawa towarów następująca po imporcie tych towarów w ramach procedury celnej 42 (import)", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 22, Kod = "I_63", Nazwa = "Wewnątrzwspólnotowa dostawa towarów następująca po imporcie tych towarów w ramach procedury celnej 63 (import)", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 23, Kod = "B_SPV", Nazwa = "Transfer bonu jednego przeznaczenia dokonanego przez podatnika działającego we własnym imieniu, opodatkowanego zgodnie z art. 8a ust. 1 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 24, Kod = "B_SPV_DOSTAWA", Nazwa = "Dostawa towarów oraz świadczenie usług, których dotyczy bon jednego przeznaczenia na rzecz podatnika, który wyemitował bon zgodnie z art. 8a ust. 4 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 25, Kod = "B_MPV_PROWIZJA", Nazwa = "Świadczenie usług pośrednictwa oraz innych usług dotyczących transferu bonu różnego przeznaczenia, opodatkowanych zgodnie z art. 8b ust. 2 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 26, Kod = "MPP", Nazwa = "Transakcje objęte obowiązkiem stosowania mechanizmu podzielonej płatności", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() { Id = 27, Kod = "IMP", Nazwa = "podatek naliczony z tytułu importu towarów, w tym importu towarów rozliczanych zgodnie z art. 33a ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.Procedura, Typ = Common.Enums.JpkKodTyp.Zakup },
                    new KodJPKVatItem() { Id = 28, Kod = "RO", Nazwa = "dokument zbiorczy wewnętrzny zawierający sprzedaż z kas rejestrujących", Rodzaj = Common.Enums.JpkKodRodzaj.TypDokumentu, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 29, Kod = "WEW", Nazwa = "dokument wewnętrzny", Rodzaj = Common.Enums.JpkKodRodzaj.TypDokumentu, Typ = Common.Enums.JpkKodTyp.Wszystkie },
                    new KodJPKVatItem() {  Id = 30, Kod = "FP", Nazwa = "faktura, o której mowa w art. 109 ust. 3d ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.TypDokumentu, Typ = Common.Enums.JpkKodTyp.Sprzedaz },
                    new KodJPKVatItem() { Id = 31, Kod = "VAT_RR", Nazwa = "faktura VAT RR, o której mowa w art. 116 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.TypDokumentu, Typ = Common.Enums.JpkKodTyp.Zakup },
                    new KodJPKVatItem() { Id = 32, Kod = "MK", Nazwa = "faktura wystawiona przez podatnika będącego dostawcą lub usługodawcą, który wybrał metodę kasową rozliczeń określoną w art. 21 ustawy", Rodzaj = Common.Enums.JpkKodRodzaj.TypDokumentu, Typ = Common.Enums.JpkKodTyp.Zakup },
                };
        }
    }
}
