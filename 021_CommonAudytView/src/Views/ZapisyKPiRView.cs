/*
 * Audits entries of the FK program's KPiR book on the shared base view. After login it chooses
 * ZapisyKPiROptimaLoader for an OptimaClass program and ZapisyKPiRInsertLoader otherwise.
 * LoadZapisy loads the chosen month with an empty register name. The print filter uses each
 * entry's ZapisID, while the shown scan belongs to its linked VAT document, identified by RvatID.
 */
using Common.Audyt.DataLoaders;
using Common.Optima;
using DevExpress.XtraGrid.Columns;
using Meltalix.Business;

namespace Common.Audyt.View.Views
{
    /// <summary>
    /// Audyt zapisów KPiR: zapisy księgi programu FK z miesiąca, z dokumentem VAT, fakturą
    /// rozpoznaną przez OCR i stanem sprawdzenia; zapisy z błędem są wyróżnione, sprawdzone
    /// zapisuje się przyciskiem "Zapisz" (AudytCheck).
    /// </summary>
    public class ZapisyKPiRView : BaseZapisyView<ZapisyKPiR>
    {
        /// <summary>
        /// The print file is AudytKPiR, filtered on KPR_KPRID; DodajFiltr is not overridden, so the
        /// x 190 to x 420 gap in the toolbar row stays empty.
        /// </summary>
        public ZapisyKPiRView(ContextApp context) : base(context, "kpir", "zapisy", "AudytKPiR", "KPR_KPRID")
        {
        }

        /// <summary>
        /// Po zalogowaniu: loader właściwy dla programu FK
        /// </summary>
        protected override void AfterLogin(string info)
        {
            if (programy is OptimaClass)
                loader = new ZapisyKPiROptimaLoader(zapisyBindingSource, programy, context);
            else
                loader = new ZapisyKPiRInsertLoader(zapisyBindingSource, programy, context);

            loader.SetLoginKnt(login_knt);
        }

        /// <summary>
        /// Pobranie zapisów KPiR z wybranego miesiąca
        /// </summary>
        public void LoadZapisy()
        {
            // Passes an empty register name because this view offers no register choice.
            Pobierz(string.Empty);
        }

        protected override int IdWydruku(ZapisyKPiR r)
        {
            return r.ZapisID;
        }

        protected override int IdDokumentu(ZapisyKPiR r)
        {
            // The scan comes from the linked VAT document's id, not from ZapisID.
            return r.RvatID;
        }

        protected override GridColumn[] Kolumny()
        {
            // Only IsError, Poprawny and Opis are editable, and the Reklama and Zaszlosci amounts
            // of ZapisyKPiR get no column.
            return new GridColumn[]
            {
                Kolumna("Lp", "Lp", 0, false),
                Kolumna("DataOpe", "Data operacji", 1, false),
                Kolumna("NrDokumentu", "Numer dokumentu", 2, false),
                Kolumna("NazwaKnt", "Kontrahent", 3, false),
                Kolumna("NIP", "NIP", 4, false),
                Kolumna("KategoriaOpis", "Kategoria", 5, false),
                Kolumna("Sprzedaz", "Sprzedaż", 6, false),
                Kolumna("Pozostale", "Pozostałe przychody", 7, false),
                Kolumna("Towary", "Zakup towarów", 8, false),
                Kolumna("Uboczne", "Koszty uboczne", 9, false),
                Kolumna("Wynagrodzenie", "Wynagrodzenia", 10, false),
                Kolumna("Inne", "Pozostałe wydatki", 11, false),
                Kolumna("KwotaVat", "VAT", 12, false),
                Kolumna("StatusVatInfo", "Płatnik VAT", 13, false),
                Kolumna("OcrError", "Błąd OCR", 14, false),
                Kolumna("IsError", "Błąd", 15, true),
                Kolumna("Poprawny", "Poprawny", 16, true),
                Kolumna("Opis", "Opis", 17, true)
            };
        }
    }
}
