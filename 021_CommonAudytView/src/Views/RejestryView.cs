/*
 * Audits the VAT registers of the FK program. After login it fills the register combo and picks a
 * loader by program type. For an OptimaClass it lists the purchase and then the sales register
 * names from Optima and uses RejestryOptimaLoader; otherwise it offers fixed Zakup and Sprzedaż
 * entries and uses RejestryInsertLoader. LoadRejestry passes the chosen register's text to the
 * base Pobierz, and the same IDProgramFK serves as both the print id and the document id.
 */
using System.Linq;
using Common.Audyt.DataLoaders;
using Common.Optima;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Meltalix.Business;

namespace Common.Audyt.View.Views
{
    /// <summary>
    /// Audyt rejestru VAT: zapisy wybranego rejestru programu FK z miesiąca, z fakturą rozpoznaną
    /// przez OCR i stanem sprawdzenia; zapisy z błędem są wyróżnione, sprawdzone zapisuje się
    /// przyciskiem "Zapisz" (AudytCheck).
    /// </summary>
    public class RejestryView : BaseZapisyView<RejestryVat>
    {
        private ComboBoxEdit rejestrEdit;

        /// <summary>
        /// The arguments are the view name, the grid name prefix, the print file AudytRejestrVAT
        /// and the print filter field VaN_VaNID.
        /// </summary>
        public RejestryView(ContextApp context) : base(context, "rejestr", "rejestry", "AudytRejestrVAT", "VaN_VaNID")
        {
        }

        /// <summary>
        /// Po zalogowaniu: lista rejestrów programu FK i loader właściwy dla programu
        /// </summary>
        protected override void AfterLogin(string info)
        {
            rejestrEdit.Properties.Items.Clear();

            if (programy is OptimaClass optima)
            {
                // Register names are read only when RejestryZakup is still null; a later login
                // reuses the lists already on the Optima object.
                if (optima.RejestryZakup == null)
                    optima.GetNazwyRejestrow();

                foreach (string nazwa in optima.RejestryZakup.Concat(optima.RejestrySprzedazy))
                    rejestrEdit.Properties.Items.Add(nazwa);

                loader = new RejestryOptimaLoader(zapisyBindingSource, programy, context);
            }
            else
            {
                rejestrEdit.Properties.Items.Add("Zakup");
                rejestrEdit.Properties.Items.Add("Sprzedaż");

                loader = new RejestryInsertLoader(zapisyBindingSource, programy, context);
            }

            // Selects the first register so a load has a name without a user choice; with an empty
            // list the text stays empty.
            if (rejestrEdit.Properties.Items.Count > 0)
                rejestrEdit.SelectedIndex = 0;

            loader.SetLoginKnt(login_knt);
        }

        /// <summary>
        /// Pobranie zapisów rejestru z wybranego miesiąca
        /// </summary>
        public void LoadRejestry()
        {
            Pobierz(rejestrEdit.Text);
        }

        public override void LogoutFK()
        {
            base.LogoutFK();

            // The register list is cleared as well, and the next AfterLogin rebuilds it.
            rejestrEdit.Properties.Items.Clear();
        }

        protected override int IdWydruku(RejestryVat r)
        {
            return r.IDProgramFK;
        }

        protected override int IdDokumentu(RejestryVat r)
        {
            return r.IDProgramFK;
        }

        protected override void DodajFiltr(LayoutControlGroup root)
        {
            // Created here rather than in the constructor because DodajFiltr runs from the base
            // constructor, before this class's constructor body.
            rejestrEdit = new ComboBoxEdit { Name = "rejestrEdit" };
            root.Items.Add(Element(rejestrEdit, "Rejestr", 190, 0, 230, 30, 50));
        }

        protected override GridColumn[] Kolumny()
        {
            return new GridColumn[]
            {
                Kolumna("NrDokumentu", "Numer dokumentu", 0, false),
                Kolumna("DataDok", "Data dokumentu", 1, false),
                Kolumna("DataOpe", "Data operacji", 2, false),
                Kolumna("NazwaKnt", "Kontrahent", 3, false),
                Kolumna("NIP", "NIP", 4, false),
                Kolumna("Netto", "Netto", 5, false),
                Kolumna("Vat", "VAT", 6, false),
                Kolumna("Brutto", "Brutto", 7, false),
                Kolumna("StatusVatInfo", "Płatnik VAT", 8, false),
                Kolumna("OcrError", "Błąd OCR", 9, false),
                Kolumna("IsError", "Błąd", 10, true),
                Kolumna("Poprawny", "Poprawny", 11, true),
                Kolumna("Opis", "Opis", 12, true)
            };
        }
    }
}
