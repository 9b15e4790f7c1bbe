namespace ResourceServer.Properties {
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typowania do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder.
    // klasa za pośrednictwem narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class constOffLineExpSkladnikiXML_Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal constOffLineExpSkladnikiXML_Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceServer.Properties.constOffLineExpSkladnikiXML.Resources", typeof(constOffLineExpSkladnikiXML_Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą wartość właściwości CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu wymagającej silnego typowania.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Atrybut.
        /// </summary>
        internal static string nazwa_Atrybuty {
            get {
                return ResourceManager.GetString("nazwa_Atrybuty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Bank.
        /// </summary>
        internal static string nazwa_Banki {
            get {
                return ResourceManager.GetString("nazwa_Banki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Definicja dokumentu.
        /// </summary>
        internal static string nazwa_Definicje_dokumentów {
            get {
                return ResourceManager.GetString("nazwa_Definicje_dokumentów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Dokument.
        /// </summary>
        internal static string nazwa_Dokumenty {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Dokument księgowy kosztowy.
        /// </summary>
        internal static string nazwa_Dokumenty_inne_kosztowe {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty_inne_kosztowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Dokument księgowy przychodowy.
        /// </summary>
        internal static string nazwa_Dokumenty_inne_przychodowe {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty_inne_przychodowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Dokumenty Tax Free.
        /// </summary>
        internal static string nazwa_Dokumenty_Tax_Free {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty_Tax_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wewnętrzny dokument sprzedaży.
        /// </summary>
        internal static string nazwa_Dokumenty_wewnętrzne_sprzedaży {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty_wewnętrzne_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wewnętrzny dokument zakupu.
        /// </summary>
        internal static string nazwa_Dokumenty_wewnętrzne_zakupu {
            get {
                return ResourceManager.GetString("nazwa_Dokumenty_wewnętrzne_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Ewidencja dodatkowa kosztów.
        /// </summary>
        internal static string nazwa_Ewidencja_dodatkowa_kosztów {
            get {
                return ResourceManager.GetString("nazwa_Ewidencja_dodatkowa_kosztów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Ewidencja dodatkowa przychodów.
        /// </summary>
        internal static string nazwa_Ewidencja_dodatkowa_przychodów {
            get {
                return ResourceManager.GetString("nazwa_Ewidencja_dodatkowa_przychodów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Faktury sprzedaży.
        /// </summary>
        internal static string nazwa_Faktury_sprzedaży {
            get {
                return ResourceManager.GetString("nazwa_Faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Faktury za usługi księgowe.
        /// </summary>
        internal static string nazwa_Faktury_za_usługi_księgowe {
            get {
                return ResourceManager.GetString("nazwa_Faktury_za_usługi_księgowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Faktury zakupu.
        /// </summary>
        internal static string nazwa_Faktury_zakupu {
            get {
                return ResourceManager.GetString("nazwa_Faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Forma płatności.
        /// </summary>
        internal static string nazwa_Formy_płatności {
            get {
                return ResourceManager.GetString("nazwa_Formy_płatności", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Kategoria.
        /// </summary>
        internal static string nazwa_Kategorie {
            get {
                return ResourceManager.GetString("nazwa_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Kompensata.
        /// </summary>
        internal static string nazwa_Kompensaty {
            get {
                return ResourceManager.GetString("nazwa_Kompensaty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Kontrahent.
        /// </summary>
        internal static string nazwa_Kontrahenci {
            get {
                return ResourceManager.GetString("nazwa_Kontrahenci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Kursy wymiany walut.
        /// </summary>
        internal static string nazwa_Kursy {
            get {
                return ResourceManager.GetString("nazwa_Kursy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Listy płac.
        /// </summary>
        internal static string nazwa_Listy_płac {
            get {
                return ResourceManager.GetString("nazwa_Listy_płac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Lokalizacja.
        /// </summary>
        internal static string nazwa_Lokalizacje {
            get {
                return ResourceManager.GetString("nazwa_Lokalizacje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Notowanie.
        /// </summary>
        internal static string nazwa_Notowania {
            get {
                return ResourceManager.GetString("nazwa_Notowania", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Płatność.
        /// </summary>
        internal static string nazwa_Płatności {
            get {
                return ResourceManager.GetString("nazwa_Płatności", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Płatności dla deklaracji.
        /// </summary>
        internal static string nazwa_Płatności_do_deklaracji {
            get {
                return ResourceManager.GetString("nazwa_Płatności_do_deklaracji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Pracownik.
        /// </summary>
        internal static string nazwa_Pracownicy {
            get {
                return ResourceManager.GetString("nazwa_Pracownicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Projekt.
        /// </summary>
        internal static string nazwa_Projekty {
            get {
                return ResourceManager.GetString("nazwa_Projekty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Rachunek kasowy lub bankowy.
        /// </summary>
        internal static string nazwa_Rachunki_kasowe_bankowe {
            get {
                return ResourceManager.GetString("nazwa_Rachunki_kasowe_bankowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Raport kasowy lub bankowy.
        /// </summary>
        internal static string nazwa_Raporty_kasowe_bankowe {
            get {
                return ResourceManager.GetString("nazwa_Raporty_kasowe_bankowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Rejestr sprzedaży VAT.
        /// </summary>
        internal static string nazwa_Rejestr_sprzedaży_VAT {
            get {
                return ResourceManager.GetString("nazwa_Rejestr_sprzedaży_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Rejestr zakupów VAT.
        /// </summary>
        internal static string nazwa_Rejestr_zakupów_VAT {
            get {
                return ResourceManager.GetString("nazwa_Rejestr_zakupów_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Deklaracja.
        /// </summary>
        internal static string nazwa_Rozliczenia {
            get {
                return ResourceManager.GetString("nazwa_Rozliczenia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Słownik.
        /// </summary>
        internal static string nazwa_Słowniki {
            get {
                return ResourceManager.GetString("nazwa_Słowniki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Typ wypłat.
        /// </summary>
        internal static string nazwa_Typy_wypłat {
            get {
                return ResourceManager.GetString("nazwa_Typy_wypłat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Urząd.
        /// </summary>
        internal static string nazwa_Urzędy {
            get {
                return ResourceManager.GetString("nazwa_Urzędy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Waluta.
        /// </summary>
        internal static string nazwa_Waluty {
            get {
                return ResourceManager.GetString("nazwa_Waluty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wspólnik.
        /// </summary>
        internal static string nazwa_Wspólnicy {
            get {
                return ResourceManager.GetString("nazwa_Wspólnicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wydział.
        /// </summary>
        internal static string nazwa_Wydziały {
            get {
                return ResourceManager.GetString("nazwa_Wydziały", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Zakład.
        /// </summary>
        internal static string nazwa_Zaklady {
            get {
                return ResourceManager.GetString("nazwa_Zaklady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Atrybuty&quot;.
        /// </summary>
        internal static string opis_Atrybuty {
            get {
                return ResourceManager.GetString("opis_Atrybuty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Banki&quot;.
        /// </summary>
        internal static string opis_Banki {
            get {
                return ResourceManager.GetString("opis_Banki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Definicje dokumentów&quot;.
        /// </summary>
        internal static string opis_Definicje_dokumentów {
            get {
                return ResourceManager.GetString("opis_Definicje_dokumentów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Dokumenty&quot;.
        /// </summary>
        internal static string opis_Dokumenty {
            get {
                return ResourceManager.GetString("opis_Dokumenty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Dokumenty księgowe kosztowe&quot;.
        /// </summary>
        internal static string opis_Dokumenty_inne_kosztowe {
            get {
                return ResourceManager.GetString("opis_Dokumenty_inne_kosztowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Dokumenty księgowe przychodowe&quot;.
        /// </summary>
        internal static string opis_Dokumenty_inne_przychodowe {
            get {
                return ResourceManager.GetString("opis_Dokumenty_inne_przychodowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Dokumenty Tax Free&quot;.
        /// </summary>
        internal static string opis_Dokumenty_Tax_Free {
            get {
                return ResourceManager.GetString("opis_Dokumenty_Tax_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Wewnętrzne dokumenty sprzedaży&quot;.
        /// </summary>
        internal static string opis_Dokumenty_wewnętrzne_sprzedaży {
            get {
                return ResourceManager.GetString("opis_Dokumenty_wewnętrzne_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Wewnętrzne dokumenty zakupów&quot;.
        /// </summary>
        internal static string opis_Dokumenty_wewnętrzne_zakupu {
            get {
                return ResourceManager.GetString("opis_Dokumenty_wewnętrzne_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Ewidencja dodatkowa kosztów&quot;.
        /// </summary>
        internal static string opis_Ewidencja_dodatkowa_kosztów {
            get {
                return ResourceManager.GetString("opis_Ewidencja_dodatkowa_kosztów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Ewidencja dodatkowa przychodów&quot;.
        /// </summary>
        internal static string opis_Ewidencja_dodatkowa_przychodów {
            get {
                return ResourceManager.GetString("opis_Ewidencja_dodatkowa_przychodów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Faktury sprzedaży&quot;.
        /// </summary>
        internal static string opis_Faktury_sprzedaży {
            get {
                return ResourceManager.GetString("opis_Faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Faktury za usługi księgowe&quot;.
        /// </summary>
        internal static string opis_Faktury_za_usługi_księgowe {
            get {
                return ResourceManager.GetString("opis_Faktury_za_usługi_księgowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Faktury zakupów&quot;.
        /// </summary>
        internal static string opis_Faktury_zakupu {
            get {
                return ResourceManager.GetString("opis_Faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Formy płatności&quot;.
        /// </summary>
        internal static string opis_Formy_płatności {
            get {
                return ResourceManager.GetString("opis_Formy_płatności", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Kategorie&quot;.
        /// </summary>
        internal static string opis_Kategorie {
            get {
                return ResourceManager.GetString("opis_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Kompensaty&quot;.
        /// </summary>
        internal static string opis_Kompensaty {
            get {
                return ResourceManager.GetString("opis_Kompensaty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Kontrahenci&quot;.
        /// </summary>
        internal static string opis_Kontrahenci {
            get {
                return ResourceManager.GetString("opis_Kontrahenci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Kursy wymiany walut&quot;.
        /// </summary>
        internal static string opis_Kursy {
            get {
                return ResourceManager.GetString("opis_Kursy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Listy płac&quot;.
        /// </summary>
        internal static string opis_Listy_płac {
            get {
                return ResourceManager.GetString("opis_Listy_płac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Lokalizacje&quot;.
        /// </summary>
        internal static string opis_Lokalizacje {
            get {
                return ResourceManager.GetString("opis_Lokalizacje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Notowania&quot;.
        /// </summary>
        internal static string opis_Notowania {
            get {
                return ResourceManager.GetString("opis_Notowania", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Płatności&quot;.
        /// </summary>
        internal static string opis_Płatności {
            get {
                return ResourceManager.GetString("opis_Płatności", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Płatności dla deklaracji&quot;.
        /// </summary>
        internal static string opis_Płatności_do_deklaracji {
            get {
                return ResourceManager.GetString("opis_Płatności_do_deklaracji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Pracownicy&quot;.
        /// </summary>
        internal static string opis_Pracownicy {
            get {
                return ResourceManager.GetString("opis_Pracownicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Projekty&quot;.
        /// </summary>
        internal static string opis_Projekty {
            get {
                return ResourceManager.GetString("opis_Projekty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Rachunki kasowe i bankowe&quot;.
        /// </summary>
        internal static string opis_Rachunki_kasowe_bankowe {
            get {
                return ResourceManager.GetString("opis_Rachunki_kasowe_bankowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Raporty kasowe i bankowe&quot;.
        /// </summary>
        internal static string opis_Raporty_kasowe_bankowe {
            get {
                return ResourceManager.GetString("opis_Raporty_kasowe_bankowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Rejestry sprzedaży VAT&quot;.
        /// </summary>
        internal static string opis_Rejestr_sprzedaży_VAT {
            get {
                return ResourceManager.GetString("opis_Rejestr_sprzedaży_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Rejestry zakupów VAT&quot;.
        /// </summary>
        internal static string opis_Rejestr_zakupów_VAT {
            get {
                return ResourceManager.GetString("opis_Rejestr_zakupów_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Rozliczenia&quot;.
        /// </summary>
        internal static string opis_Rozliczenia {
            get {
                return ResourceManager.GetString("opis_Rozliczenia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Słowniki&quot;.
        /// </summary>
        internal static string opis_Słowniki {
            get {
                return ResourceManager.GetString("opis_Słowniki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Typy wypłat&quot;.
        /// </summary>
        internal static string opis_Typy_wypłat {
            get {
                return ResourceManager.GetString("opis_Typy_wypłat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Urzędy&quot;.
        /// </summary>
        internal static string opis_Urzędy {
            get {
                return ResourceManager.GetString("opis_Urzędy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Waluty&quot;.
        /// </summary>
        internal static string opis_Waluty {
            get {
                return ResourceManager.GetString("opis_Waluty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Wspólnicy&quot;.
        /// </summary>
        internal static string opis_Wspólnicy {
            get {
                return ResourceManager.GetString("opis_Wspólnicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Wydziały&quot;.
        /// </summary>
        internal static string opis_Wydziały {
            get {
                return ResourceManager.GetString("opis_Wydziały", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Eksport pozycji słownika &quot;Zakłady&quot;.
        /// </summary>
        internal static string opis_Zaklady {
            get {
                return ResourceManager.GetString("opis_Zaklady", resourceCulture);
            }
        }
    }
}
