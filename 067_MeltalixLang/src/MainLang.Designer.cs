namespace Meltalix.Lang {
    /// <summary>
    ///   Klasa zasobu wymagająca określania typów, itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MainLang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainLang() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Meltalix.Lang.MainLang", typeof(MainLang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wszystkich przypadków przeszukiwania zasobów
        ///   za pomocą tej klasy zasobów silnie typizowanych.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Aby móc się zalogować, uzupełnij w kartotece klienta następujące dane:.
        /// </summary>
        public static string AbyMocSieZalogowacUzupelnijNastepujaceDane {
            get {
                return ResourceManager.GetString("AbyMocSieZalogowacUzupelnijNastepujaceDane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Po uzupełnieniu danych zaloguj się ponownie..
        /// </summary>
        public static string AbyMocSieZalogowacUzupelnijNastepujaceDane2 {
            get {
                return ResourceManager.GetString("AbyMocSieZalogowacUzupelnijNastepujaceDane2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Odmowa dostępu do serwisu MojeBiuro. Sprawdź uprawnienia klucza dostępu..
        /// </summary>
        public static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodano pozycję wyciągu bankowego z dnia {0} na kwotę {1}.
        /// </summary>
        public static string AddPositionWB {
            get {
                return ResourceManager.GetString("AddPositionWB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Skontaktuj się z administratorem..
        /// </summary>
        public static string admin_contact {
            get {
                return ResourceManager.GetString("admin_contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Suma płatności musi być większa od zera.
        /// </summary>
        public static string amount_gt_0 {
            get {
                return ResourceManager.GetString("amount_gt_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uwaga.
        /// </summary>
        public static string attention {
            get {
                return ResourceManager.GetString("attention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd autoryzacji w serwisie MojeBiuro. Sprawdź dane logowania..
        /// </summary>
        public static string Auth {
            get {
                return ResourceManager.GetString("Auth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak kontrahenta na dokumencie.
        /// </summary>
        public static string BrakKontrahenta {
            get {
                return ResourceManager.GetString("BrakKontrahenta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak licencji dla programu księgowego {0}.
        /// </summary>
        public static string BrakLicencjiDlaProgramuKsiegowego {
            get {
                return ResourceManager.GetString("BrakLicencjiDlaProgramuKsiegowego", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak potwierdzenia odbioru dokumentów za okres roboczy.
        /// </summary>
        public static string BrakPotwOdbDokumentow {
            get {
                return ResourceManager.GetString("BrakPotwOdbDokumentow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kategoria została przypisana do kontrahenta.
        /// </summary>
        public static string category_add_customer {
            get {
                return ResourceManager.GetString("category_add_customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz kategorię i kontrahenta, któremu chcesz ją przypisać.
        /// </summary>
        public static string category_add_customer_info {
            get {
                return ResourceManager.GetString("category_add_customer_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy przypisać kategorię {0} do kontrahenta {1}?.
        /// </summary>
        public static string category_add_customer_quest {
            get {
                return ResourceManager.GetString("category_add_customer_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Sprawdź konfigurację połączenia z bazą danych..
        /// </summary>
        public static string check_db_config {
            get {
                return ResourceManager.GetString("check_db_config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Firma {0} nie istnieje w bazie programu FK.
        /// </summary>
        public static string company_no_db {
            get {
                return ResourceManager.GetString("company_no_db", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak roku obrachunkowego {0} w programie FK. Załóż rok obrachunkowy w programie księgowym..
        /// </summary>
        public static string create_year_fiscal_fk {
            get {
                return ResourceManager.GetString("create_year_fiscal_fk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodano klienta {0}.
        /// </summary>
        public static string customer_add {
            get {
                return ResourceManager.GetString("customer_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodano kontrahenta o numerze NIP {0}.
        /// </summary>
        public static string customer_add_nip {
            get {
                return ResourceManager.GetString("customer_add_nip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy chcesz dodać klienta bez folderu dokumentów?.
        /// </summary>
        public static string customer_add_quest {
            get {
                return ResourceManager.GetString("customer_add_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy numer NIP: {0}.
        /// </summary>
        public static string customer_bad_nip {
            get {
                return ResourceManager.GetString("customer_bad_nip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz kontrahenta.
        /// </summary>
        public static string customer_check {
            get {
                return ResourceManager.GetString("customer_check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Utworzono foldery dokumentów klienta {0}.
        /// </summary>
        public static string customer_directory_add {
            get {
                return ResourceManager.GetString("customer_directory_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokumenty klienta są właśnie przetwarzane. Spróbuj ponownie później..
        /// </summary>
        public static string customer_doc_ocr {
            get {
                return ResourceManager.GetString("customer_doc_ocr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa odczytywanie dokumentów klienta. Spróbuj ponownie później..
        /// </summary>
        public static string customer_get_currently_read {
            get {
                return ResourceManager.GetString("customer_get_currently_read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono zalogowanego klienta w bazie danych.
        /// </summary>
        public static string customer_get_error {
            get {
                return ResourceManager.GetString("customer_get_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Klient {0} jest nieaktywny.
        /// </summary>
        public static string customer_inactive {
            get {
                return ResourceManager.GetString("customer_inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Osiągnięto limit aktywnych klientów dostępny w licencji ({0}).
        /// </summary>
        public static string customer_max_limit {
            get {
                return ResourceManager.GetString("customer_max_limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Klient {0} nie istnieje w bazie danych.
        /// </summary>
        public static string customer_name_no_database {
            get {
                return ResourceManager.GetString("customer_name_no_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono kontrahenta w bazie danych.
        /// </summary>
        public static string customer_no_database {
            get {
                return ResourceManager.GetString("customer_no_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono kontrahenta w bazie programu FK.
        /// </summary>
        public static string customer_no_database_fk {
            get {
                return ResourceManager.GetString("customer_no_database_fk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono w bazie programu FK kontrahenta z rachunkiem bankowym {0}.
        /// </summary>
        public static string customer_no_database_fk_by_kont {
            get {
                return ResourceManager.GetString("customer_no_database_fk_by_kont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można usunąć klienta {0}, ponieważ ma zapisane dokumenty.
        /// </summary>
        public static string customer_no_delete {
            get {
                return ResourceManager.GetString("customer_no_delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak faktur online dla klienta {0}.
        /// </summary>
        public static string customer_no_doc {
            get {
                return ResourceManager.GetString("customer_no_doc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie podano folderu klienta..
        /// </summary>
        public static string customer_path_empty {
            get {
                return ResourceManager.GetString("customer_path_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaktualizowano dane klienta {0}.
        /// </summary>
        public static string customer_update_finish {
            get {
                return ResourceManager.GetString("customer_update_finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kontrahent o kodzie {0} już istnieje w programie FK (liczba: {1}):
        ///{2}.
        /// </summary>
        public static string CustomerCodeExistsInFkCount {
            get {
                return ResourceManager.GetString("CustomerCodeExistsInFkCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Klient {0} nie ma podanego adresu e-mail.
        /// </summary>
        public static string CustomerNoEmain {
            get {
                return ResourceManager.GetString("CustomerNoEmain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się odczytać limitu klientów z licencji..
        /// </summary>
        public static string customers_count_error {
            get {
                return ResourceManager.GetString("customers_count_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czynności.
        /// </summary>
        public static string Czynnosci {
            get {
                return ResourceManager.GetString("Czynnosci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dane zostały zapisane.
        /// </summary>
        public static string data_saved {
            get {
                return ResourceManager.GetString("data_saved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Data księgowania {0} jest poza okresem wybranego raportu.
        /// </summary>
        public static string DataKsiegowaniaPozaRaportem {
            get {
                return ResourceManager.GetString("DataKsiegowaniaPozaRaportem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dane zostały usunięte.
        /// </summary>
        public static string delete_correctly {
            get {
                return ResourceManager.GetString("delete_correctly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz usunąć klienta {0}?.
        /// </summary>
        public static string delete_customer_quest {
            get {
                return ResourceManager.GetString("delete_customer_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz usunąć wybraną płatność?.
        /// </summary>
        public static string delete_pay_quest {
            get {
                return ResourceManager.GetString("delete_pay_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz usunąć wybrany wiersz?.
        /// </summary>
        public static string delete_row_quest {
            get {
                return ResourceManager.GetString("delete_row_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz usunąć zaznaczone wiersze?.
        /// </summary>
        public static string delete_rows_quest {
            get {
                return ResourceManager.GetString("delete_rows_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz usunąć schemat windykacji {0}?.
        /// </summary>
        public static string DeleteSchematWindkQuest {
            get {
                return ResourceManager.GetString("DeleteSchematWindkQuest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie podano konta w dekrecie.
        /// </summary>
        public static string doc_accounting_empty {
            get {
                return ResourceManager.GetString("doc_accounting_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Data dokumentu jest spoza okresu roboczego. Czy chcesz kontynuować?.
        /// </summary>
        public static string doc_date_no_period_quest {
            get {
                return ResourceManager.GetString("doc_date_no_period_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy zmienić folder dokumentów zaznaczonych klientów na {0}?.
        /// </summary>
        public static string doc_directory_change {
            get {
                return ResourceManager.GetString("doc_directory_change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Folder dokumentów nie istnieje. Sprawdź ścieżkę w konfiguracji programu..
        /// </summary>
        public static string doc_directory_no_exists {
            get {
                return ResourceManager.GetString("doc_directory_no_exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokument {0} już istnieje w programie FK.
        /// </summary>
        public static string doc_exist {
            get {
                return ResourceManager.GetString("doc_exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uwaga: dokument może być już zatwierdzony..
        /// </summary>
        public static string doc_is_confirmed {
            get {
                return ResourceManager.GetString("doc_is_confirmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz przenieść zaznaczone dokumenty do innego klienta?.
        /// </summary>
        public static string doc_move_another_customer_quest {
            get {
                return ResourceManager.GetString("doc_move_another_customer_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokument o takim numerze już istnieje w programie FK. Czy chcesz kontynuować?.
        /// </summary>
        public static string doc_name_exist_fk_quest {
            get {
                return ResourceManager.GetString("doc_name_exist_fk_quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokument nie istnieje w programie FK.
        /// </summary>
        public static string doc_no_fk {
            get {
                return ResourceManager.GetString("doc_no_fk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak dokumentu o indeksie {0}.
        /// </summary>
        public static string doc_no_for_index {
            get {
                return ResourceManager.GetString("doc_no_for_index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak dokumentów do zaimportowania.
        /// </summary>
        public static string doc_no_import {
            get {
                return ResourceManager.GetString("doc_no_import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno chcesz oznaczyć dokument jako nieprzetworzony?.
        /// </summary>
        public static string doc_set_unprocessed {
            get {
                return ResourceManager.GetString("doc_set_unprocessed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dekret się nie bilansuje: suma Wn jest różna od sumy Ma.
        /// </summary>
        public static string DocAccountingNotBilans {
            get {
                return ResourceManager.GetString("DocAccountingNotBilans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konto {0} nie jest kontem najniższego poziomu.
        /// </summary>
        public static string DocAccountingNotEnd {
            get {
                return ResourceManager.GetString("DocAccountingNotEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konto {0} nie istnieje w planie kont.
        /// </summary>
        public static string DocAccountingNotExist {
            get {
                return ResourceManager.GetString("DocAccountingNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd dodawania dokumentu {0}: {1}.
        /// </summary>
        public static string DocErrorAdd {
            get {
                return ResourceManager.GetString("DocErrorAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się dodać kontrahenta dla dokumentu {0}.
        /// </summary>
        public static string DocErrorAddContractor {
            get {
                return ResourceManager.GetString("DocErrorAddContractor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak kontrahenta dla dokumentu {0}.
        /// </summary>
        public static string DocNoContractor {
            get {
                return ResourceManager.GetString("DocNoContractor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieobsługiwany typ dokumentu: {0}. Obsługiwane są tylko dokumenty KP i KW..
        /// </summary>
        public static string DocTypeNotSupported {
            get {
                return ResourceManager.GetString("DocTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokument o takim numerze już istnieje w programie FK.
        /// </summary>
        public static string DocumentExist {
            get {
                return ResourceManager.GetString("DocumentExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodaj.
        /// </summary>
        public static string Dodaj {
            get {
                return ResourceManager.GetString("Dodaj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Edytor tekstu.
        /// </summary>
        public static string EdytorTekstu {
            get {
                return ResourceManager.GetString("EdytorTekstu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Edytuj.
        /// </summary>
        public static string Edytuj {
            get {
                return ResourceManager.GetString("Edytuj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Efektywność księgowania.
        /// </summary>
        public static string Efektywnosc_ksiegowania {
            get {
                return ResourceManager.GetString("Efektywnosc_ksiegowania", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak ustawień poczty e-mail użytkownika.
        /// </summary>
        public static string email_no_setting {
            get {
                return ResourceManager.GetString("email_no_setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wiadomość zostanie wysłana z domyślnego konta pocztowego..
        /// </summary>
        public static string email_send_default {
            get {
                return ResourceManager.GetString("email_send_default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wprowadź płatność.
        /// </summary>
        public static string enter_payment {
            get {
                return ResourceManager.GetString("enter_payment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd.
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd zapytania do serwisu. Kod: {0}, treść: {1}.
        /// </summary>
        public static string error_api_send {
            get {
                return ResourceManager.GetString("error_api_send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się przypisać kategorii do kontrahenta.
        /// </summary>
        public static string error_category_add {
            get {
                return ResourceManager.GetString("error_category_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd połączenia z bramką SMS. Brak konfiguracji synchronizacji..
        /// </summary>
        public static string error_connect_sms {
            get {
                return ResourceManager.GetString("error_connect_sms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowa kwota: {0}.
        /// </summary>
        public static string error_convert_amount {
            get {
                return ResourceManager.GetString("error_convert_amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można zamienić stawki VAT {0} na liczbę.
        /// </summary>
        public static string error_convert_to_decimal {
            get {
                return ResourceManager.GetString("error_convert_to_decimal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak kursu waluty na dzień {0}.
        /// </summary>
        public static string error_course_for_date {
            get {
                return ResourceManager.GetString("error_course_for_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie możesz usunąć zdarzenia dodanego przez innego użytkownika.
        /// </summary>
        public static string error_delete_event_permission {
            get {
                return ResourceManager.GetString("error_delete_event_permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy format pliku EPP.
        /// </summary>
        public static string error_file_epp {
            get {
                return ResourceManager.GetString("error_file_epp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy plik EPP: plik musi być eksportem dokumentów (cel eksportu 0).
        /// </summary>
        public static string error_file_epp_export {
            get {
                return ResourceManager.GetString("error_file_epp_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd wysyłania pliku {0}: {1}.
        /// </summary>
        public static string error_file_send_serwer {
            get {
                return ResourceManager.GetString("error_file_send_serwer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się utworzyć pliku tymczasowego wydruku.
        /// </summary>
        public static string error_file_tmp {
            get {
                return ResourceManager.GetString("error_file_tmp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Formularz zawiera błędy.
        /// </summary>
        public static string error_form {
            get {
                return ResourceManager.GetString("error_form", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd pobierania kategorii {0}: {1}.
        /// </summary>
        public static string error_get_category {
            get {
                return ResourceManager.GetString("error_get_category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd pobierania listy pracowników..
        /// </summary>
        public static string error_get_employees {
            get {
                return ResourceManager.GetString("error_get_employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można usunąć ostatniej pozycji.
        /// </summary>
        public static string error_last_row {
            get {
                return ResourceManager.GetString("error_last_row", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd logowania do programu FK.
        /// </summary>
        public static string error_login {
            get {
                return ResourceManager.GetString("error_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd logowania do programu FK: {0}.
        /// </summary>
        public static string error_login_fk {
            get {
                return ResourceManager.GetString("error_login_fk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd logowania do firmy {0}.
        /// </summary>
        public static string error_login_to_company {
            get {
                return ResourceManager.GetString("error_login_to_company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono powiązanej ewidencji sprzedaży.
        /// </summary>
        public static string error_no_get_sales_retrieve {
            get {
                return ResourceManager.GetString("error_no_get_sales_retrieve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd wysyłania wiadomości e-mail: {0}.
        /// </summary>
        public static string error_send_email {
            get {
                return ResourceManager.GetString("error_send_email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można jednocześnie zaznaczyć odliczenia VAT po zapłacie i korekty VAT.
        /// </summary>
        public static string error_vat_select {
            get {
                return ResourceManager.GetString("error_vat_select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd dodawania dekretu..
        /// </summary>
        public static string ErrorAddDecree {
            get {
                return ResourceManager.GetString("ErrorAddDecree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd dodawania kontrahenta {0}: {1}.
        /// </summary>
        public static string ErrorAddKontrahent {
            get {
                return ResourceManager.GetString("ErrorAddKontrahent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd dodawania pozycji wyciągu bankowego z dnia {0} na kwotę {1}: {2}.
        /// </summary>
        public static string ErrorAddPositionWB {
            get {
                return ResourceManager.GetString("ErrorAddPositionWB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pole {0}: {1}.
        /// </summary>
        public static string ErrorAttribute {
            get {
                return ResourceManager.GetString("ErrorAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Data wystawienia nie może być późniejsza niż termin płatności.
        /// </summary>
        public static string ErrorDateDoc {
            get {
                return ResourceManager.GetString("ErrorDateDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd pobierania listy kontrahentów firmy {0}.
        /// </summary>
        public static string ErrorGetCustomerList {
            get {
                return ResourceManager.GetString("ErrorGetCustomerList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd pobierania identyfikatora dla tabeli {0}.
        /// </summary>
        public static string ErrorGetIdFor {
            get {
                return ResourceManager.GetString("ErrorGetIdFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd logowania: nie znaleziono firmy z bazą {0}.
        /// </summary>
        public static string ErrorLoginToCompany {
            get {
                return ResourceManager.GetString("ErrorLoginToCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie rozpoznano rodzaju księgowości firmy.
        /// </summary>
        public static string ErrorTypeAccounting {
            get {
                return ResourceManager.GetString("ErrorTypeAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy adres serwisu: {0}.
        /// </summary>
        public static string ErrorUrl {
            get {
                return ResourceManager.GetString("ErrorUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd odczytu danych wspólnika.
        /// </summary>
        public static string ErrorWspolnik {
            get {
                return ResourceManager.GetString("ErrorWspolnik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Termin koliduje z zadaniem: {0}.
        /// </summary>
        public static string event_dublicate {
            get {
                return ResourceManager.GetString("event_dublicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Widok został wyeksportowany do pliku {0}.
        /// </summary>
        public static string exported_view_file {
            get {
                return ResourceManager.GetString("exported_view_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd krytyczny serwisu MojeBiuro.
        /// </summary>
        public static string Fatal {
            get {
                return ResourceManager.GetString("Fatal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik został zapisany: {0}.
        /// </summary>
        public static string file_save_in {
            get {
                return ResourceManager.GetString("file_save_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dokumenty zostały wysłane na platformę.
        /// </summary>
        public static string file_send_platform {
            get {
                return ResourceManager.GetString("file_send_platform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pliki zostały wysłane na serwer.
        /// </summary>
        public static string file_send_serwer {
            get {
                return ResourceManager.GetString("file_send_serwer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd odczytu pliku {0} przez OCR.
        /// </summary>
        public static string FileErrorByOCR {
            get {
                return ResourceManager.GetString("FileErrorByOCR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik o podanej nazwie już istnieje.
        /// </summary>
        public static string FileExistWithName {
            get {
                return ResourceManager.GetString("FileExistWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podaj nazwę pliku.
        /// </summary>
        public static string FileNameIsEmpty {
            get {
                return ResourceManager.GetString("FileNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak pliku PDF dla wybranego dokumentu.
        /// </summary>
        public static string FilePDFNoExist {
            get {
                return ResourceManager.GetString("FilePDFNoExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak nagłówka pliku EPP.
        /// </summary>
        public static string HeaderIsEmpty {
            get {
                return ResourceManager.GetString("HeaderIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy okres VAT dokumentu.
        /// </summary>
        public static string IncorrectVatPeriod {
            get {
                return ResourceManager.GetString("IncorrectVatPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wersja programu FK ({0}) jest niezgodna z obsługiwaną wersją ({1}).
        /// </summary>
        public static string IncorrectVersionInsert {
            get {
                return ResourceManager.GetString("IncorrectVersionInsert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Faktura.
        /// </summary>
        public static string invoice {
            get {
                return ResourceManager.GetString("invoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podaj numer faktury.
        /// </summary>
        public static string invoice_number_empty {
            get {
                return ResourceManager.GetString("invoice_number_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Faktura nie ma pozycji.
        /// </summary>
        public static string InvoiceNoItems {
            get {
                return ResourceManager.GetString("InvoiceNoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kursy walut.
        /// </summary>
        public static string KursyWalut {
            get {
                return ResourceManager.GetString("KursyWalut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa ładowanie danych.
        /// </summary>
        public static string LadowanieDanych {
            get {
                return ResourceManager.GetString("LadowanieDanych", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak licencji.
        /// </summary>
        public static string license_no {
            get {
                return ResourceManager.GetString("license_no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Ładowanie danych.
        /// </summary>
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wiadomość została wysłana.
        /// </summary>
        public static string message_sent {
            get {
                return ResourceManager.GetString("message_sent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wysłano wiadomość SMS na numer {0}.
        /// </summary>
        public static string message_sent_to {
            get {
                return ResourceManager.GetString("message_sent_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono przeglądarki dokumentów w katalogu:.
        /// </summary>
        public static string msgInfo_1 {
            get {
                return ResourceManager.GetString("msgInfo_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono programu {0}.
        /// </summary>
        public static string msgInfo_2 {
            get {
                return ResourceManager.GetString("msgInfo_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa otwieranie dokumentu z programu księgowego.
        /// </summary>
        public static string msgInfo_8 {
            get {
                return ResourceManager.GetString("msgInfo_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak danych.
        /// </summary>
        public static string no_data {
            get {
                return ResourceManager.GetString("no_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Folder {0} nie istnieje.
        /// </summary>
        public static string no_directory {
            get {
                return ResourceManager.GetString("no_directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak połączenia z internetem.
        /// </summary>
        public static string no_internet_connection {
            get {
                return ResourceManager.GetString("no_internet_connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak stawki VAT {0} w programie FK.
        /// </summary>
        public static string no_rate_vat {
            get {
                return ResourceManager.GetString("no_rate_vat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konto {0} nie istnieje w planie kont.
        /// </summary>
        public static string NoAccountInPlans {
            get {
                return ResourceManager.GetString("NoAccountInPlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono żadnej firmy w programie FK.
        /// </summary>
        public static string NoCompanyInSage {
            get {
                return ResourceManager.GetString("NoCompanyInSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak konfiguracji bazy danych wybranej firmy.
        /// </summary>
        public static string NoDbConfig {
            get {
                return ResourceManager.GetString("NoDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Edycja dokumentu nie jest obsługiwana.
        /// </summary>
        public static string NoEdit {
            get {
                return ResourceManager.GetString("NoEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik {0} nie istnieje.
        /// </summary>
        public static string NoFile {
            get {
                return ResourceManager.GetString("NoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak roku obrachunkowego w programie FK dla roku .
        /// </summary>
        public static string NoFiscalYear {
            get {
                return ResourceManager.GetString("NoFiscalYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie wybrano roku obrachunkowego.
        /// </summary>
        public static string NoFiscalYearSelect {
            get {
                return ResourceManager.GetString("NoFiscalYearSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak pozycji w walucie dokumentu.
        /// </summary>
        public static string NoPositionCurrency {
            get {
                return ResourceManager.GetString("NoPositionCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz schemat księgowania dla każdej pozycji.
        /// </summary>
        public static string NoSchemaPosition {
            get {
                return ResourceManager.GetString("NoSchemaPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie wybrano firmy.
        /// </summary>
        public static string NoSelectCompany {
            get {
                return ResourceManager.GetString("NoSelectCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono danych w serwisie MojeBiuro.
        /// </summary>
        public static string NotFound {
            get {
                return ResourceManager.GetString("NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zakończono odczyt dokumentów klienta {0}.
        /// </summary>
        public static string ocr_customer_completed {
            get {
                return ResourceManager.GetString("ocr_customer_completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zakończono odczyt wyciągów bankowych.
        /// </summary>
        public static string OcrDocBankCompleted {
            get {
                return ResourceManager.GetString("OcrDocBankCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Opiekun.
        /// </summary>
        public static string Opiekun {
            get {
                return ResourceManager.GetString("Opiekun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Serwis MojeBiuro jest chwilowo niedostępny. Spróbuj ponownie później..
        /// </summary>
        public static string OutOfService {
            get {
                return ResourceManager.GetString("OutOfService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowe hasło.
        /// </summary>
        public static string password_incorrect {
            get {
                return ResourceManager.GetString("password_incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Płatność klienta za bieżący okres.
        /// </summary>
        public static string PlatnoscKlienta {
            get {
                return ResourceManager.GetString("PlatnoscKlienta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pozycja została już podzielona.
        /// </summary>
        public static string position_divided {
            get {
                return ResourceManager.GetString("position_divided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono pliku wydruku {0}.
        /// </summary>
        public static string print_localization_no {
            get {
                return ResourceManager.GetString("print_localization_no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono uruchomionego programu księgowego.
        /// </summary>
        public static string program_accounting_no_run {
            get {
                return ResourceManager.GetString("program_accounting_no_run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Program działa w trybie poprawiania. Zmiany zostaną zapisane tylko w danych dokumentu, bez księgowania w programie FK..
        /// </summary>
        public static string program_read_only {
            get {
                return ResourceManager.GetString("program_read_only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Program FK nie obsługuje tej funkcji.
        /// </summary>
        public static string program_unsupport_funct {
            get {
                return ResourceManager.GetString("program_unsupport_funct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak roku obrachunkowego {0} w programie FK.
        /// </summary>
        public static string ProgramFkNoYear {
            get {
                return ResourceManager.GetString("ProgramFkNoYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Serwer firmy {0} jest inny niż serwer w konfiguracji programu FK.
        /// </summary>
        public static string ProgramNoConfigSerwer {
            get {
                return ResourceManager.GetString("ProgramNoConfigSerwer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieobsługiwany program FK.
        /// </summary>
        public static string ProgramUnsupport {
            get {
                return ResourceManager.GetString("ProgramUnsupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przelicznik walut.
        /// </summary>
        public static string PrzelicznikWalut {
            get {
                return ResourceManager.GetString("PrzelicznikWalut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono ewidencji VAT o identyfikatorze .
        /// </summary>
        public static string RegisterVatNoFound {
            get {
                return ResourceManager.GetString("RegisterVatNoFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wiersze zostały usunięte.
        /// </summary>
        public static string rows_delete {
            get {
                return ResourceManager.GetString("rows_delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz.
        /// </summary>
        public static string select {
            get {
                return ResourceManager.GetString("select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz bank.
        /// </summary>
        public static string select_bank {
            get {
                return ResourceManager.GetString("select_bank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podaj nazwę kategorii.
        /// </summary>
        public static string select_category_name {
            get {
                return ResourceManager.GetString("select_category_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz klienta.
        /// </summary>
        public static string select_customer {
            get {
                return ResourceManager.GetString("select_customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz klientów.
        /// </summary>
        public static string select_customers {
            get {
                return ResourceManager.GetString("select_customers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz biuro rachunkowe.
        /// </summary>
        public static string select_db_accounting {
            get {
                return ResourceManager.GetString("select_db_accounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz dokument do sprawdzenia.
        /// </summary>
        public static string select_doc_check {
            get {
                return ResourceManager.GetString("select_doc_check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz definicję dokumentu.
        /// </summary>
        public static string select_doc_definition {
            get {
                return ResourceManager.GetString("select_doc_definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz dokumenty, dla których chcesz pobrać dane kontrahentów.
        /// </summary>
        public static string select_doc_get_customer {
            get {
                return ResourceManager.GetString("select_doc_get_customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz dokumenty do przeniesienia.
        /// </summary>
        public static string select_docs_to_move {
            get {
                return ResourceManager.GetString("select_docs_to_move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz rodzaj zdarzenia.
        /// </summary>
        public static string select_event {
            get {
                return ResourceManager.GetString("select_event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz ewidencję.
        /// </summary>
        public static string select_ewidencja {
            get {
                return ResourceManager.GetString("select_ewidencja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz pozycję cennika.
        /// </summary>
        public static string select_items_price {
            get {
                return ResourceManager.GetString("select_items_price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz dokumenty tego samego typu.
        /// </summary>
        public static string select_items_same_type {
            get {
                return ResourceManager.GetString("select_items_same_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie zaznaczono żadnych wierszy.
        /// </summary>
        public static string select_no_rows {
            get {
                return ResourceManager.GetString("select_no_rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz pozycję do podziału.
        /// </summary>
        public static string select_position_to_divide {
            get {
                return ResourceManager.GetString("select_position_to_divide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz rejestr sprzedaży.
        /// </summary>
        public static string select_registr_sales {
            get {
                return ResourceManager.GetString("select_registr_sales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz wiersz.
        /// </summary>
        public static string select_row {
            get {
                return ResourceManager.GetString("select_row", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz co najmniej jeden wiersz.
        /// </summary>
        public static string select_row_at_least_one {
            get {
                return ResourceManager.GetString("select_row_at_least_one", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz wiersze do usunięcia.
        /// </summary>
        public static string select_row_delete {
            get {
                return ResourceManager.GetString("select_row_delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaznacz wiersze.
        /// </summary>
        public static string select_rows {
            get {
                return ResourceManager.GetString("select_rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz status podmiotu.
        /// </summary>
        public static string select_status_entity {
            get {
                return ResourceManager.GetString("select_status_entity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz szablon do edycji.
        /// </summary>
        public static string select_template_edit {
            get {
                return ResourceManager.GetString("select_template_edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz rodzaj podmiotu.
        /// </summary>
        public static string select_typ_entity {
            get {
                return ResourceManager.GetString("select_typ_entity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz rodzaj transakcji.
        /// </summary>
        public static string select_type_transaction {
            get {
                return ResourceManager.GetString("select_type_transaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy zaznaczyć wszystkie wiersze?.
        /// </summary>
        public static string SelectAllRowsQuery {
            get {
                return ResourceManager.GetString("SelectAllRowsQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybrana waluta jest walutą domyślną ({0}). Czy na pewno chcesz zapisać dokument w tej walucie?.
        /// </summary>
        public static string SelectDefaultCurrencySaveDifferent {
            get {
                return ResourceManager.GetString("SelectDefaultCurrencySaveDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz formę płatności.
        /// </summary>
        public static string SelectPayment {
            get {
                return ResourceManager.GetString("SelectPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz rejestr zakupu i rejestr sprzedaży.
        /// </summary>
        public static string SelectRegisters {
            get {
                return ResourceManager.GetString("SelectRegisters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz raport.
        /// </summary>
        public static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz schemat windykacji.
        /// </summary>
        public static string SelectSchemeWindyk {
            get {
                return ResourceManager.GetString("SelectSchemeWindyk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz pojazd.
        /// </summary>
        public static string SelectVehicle {
            get {
                return ResourceManager.GetString("SelectVehicle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak ustawionego biura rachunkowego. Ustaw je w konfiguracji programu..
        /// </summary>
        public static string SetCompanyDefault {
            get {
                return ResourceManager.GetString("SetCompanyDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dane w serwisie MojeBiuro są chwilowo zablokowane. Spróbuj ponownie później..
        /// </summary>
        public static string SnapshotLock {
            get {
                return ResourceManager.GetString("SnapshotLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Sprawdzanie księgowań.
        /// </summary>
        public static string SprawdzanieKsiegowan {
            get {
                return ResourceManager.GetString("SprawdzanieKsiegowan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Data początkowa nie może być wcześniejsza niż miesiąc temu.
        /// </summary>
        public static string StartDateOlder {
            get {
                return ResourceManager.GetString("StartDateOlder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Rozpoczęto import.
        /// </summary>
        public static string StartImport {
            get {
                return ResourceManager.GetString("StartImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa uruchamianie programu.
        /// </summary>
        public static string StartProgram {
            get {
                return ResourceManager.GetString("StartProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zakończono import.
        /// </summary>
        public static string StopImport {
            get {
                return ResourceManager.GetString("StopImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Operacja zakończona pomyślnie.
        /// </summary>
        public static string successful {
            get {
                return ResourceManager.GetString("successful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Telefon.
        /// </summary>
        public static string Telefon {
            get {
                return ResourceManager.GetString("Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przekroczono limit czasu wykonywania zapytań w serwisie MojeBiuro.
        /// </summary>
        public static string TotalExecutionTimeLimitExceeded {
            get {
                return ResourceManager.GetString("TotalExecutionTimeLimitExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przekroczono limit liczby zapytań do serwisu MojeBiuro.
        /// </summary>
        public static string TotalRequestsLimitExceeded {
            get {
                return ResourceManager.GetString("TotalRequestsLimitExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa otwieranie aplikacji.
        /// </summary>
        public static string TrwaOtwieranieAplikacji {
            get {
                return ResourceManager.GetString("TrwaOtwieranieAplikacji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa przenoszenie dokumentów.
        /// </summary>
        public static string TrwaPrzenoszenie {
            get {
                return ResourceManager.GetString("TrwaPrzenoszenie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa uruchamianie klienta poczty.
        /// </summary>
        public static string TrwaUruchamianieKlientaPoczty {
            get {
                return ResourceManager.GetString("TrwaUruchamianieKlientaPoczty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Aktualizacja została zakończona.
        /// </summary>
        public static string update_finish {
            get {
                return ResourceManager.GetString("update_finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Usuń.
        /// </summary>
        public static string Usun {
            get {
                return ResourceManager.GetString("Usun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa przygotowywanie pliku MT940.
        /// </summary>
        public static string WaitFileMt940 {
            get {
                return ResourceManager.GetString("WaitFileMt940", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zalogowano do klienta.
        /// </summary>
        public static string ZalogowanoDoKlienta {
            get {
                return ResourceManager.GetString("ZalogowanoDoKlienta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaloguj się do programu FK.
        /// </summary>
        public static string ZalogujDoProgramuFk {
            get {
                return ResourceManager.GetString("ZalogujDoProgramuFk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zapisz.
        /// </summary>
        public static string Zapisz {
            get {
                return ResourceManager.GetString("Zapisz", resourceCulture);
            }
        }
    }
}
