namespace Common.Core.Langs {
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typowania, służąca do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasy za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Core {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Core() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Core.Langs.Core", typeof(Core).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu wymagającego silnego typowania.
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
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nadal jesteś na modyfikacji. Czy chcesz zapisać wszystkie zmienione dane?.
        /// </summary>
        public static string alert1 {
            get {
                return ResourceManager.GetString("alert1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Modyfikacja list nie została zakończona. Czy chcesz kontynuować członka?.
        /// </summary>
        public static string alert2 {
            get {
                return ResourceManager.GetString("alert2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uwaga, brak klucza w pliku encrypt.key.
        ///
        ///Wymagany jest klucz do sprawdzenia we właściwościach urządzenia.
        ///Klucz służy do sprawdzenia poprawności załadowanej licencji.
        ///Gdy żadna firma nie została załadowana użyj klucza testowego
        ///z serwisu do testowania.
        ///
        ///Jeżeli masz już firmę dodaną do listy, otwórz plik encrypt.key
        ///w notatniku, skopiuj go i wklej do właściwości.
        ///Przed wklejeniem zaznacz wszystkie pola we właściwościach.
        ///
        ///Uwaga klucz encrypt.key jest przypisany do danej firmy, stąd nie wolno go rozsyłać w mejlach.
        ///
        ///Jeżeli natraisz n.
        /// </summary>
        public static string alert3 {
            get {
                return ResourceManager.GetString("alert3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Eksport.
        /// </summary>
        public static string Eksport {
            get {
                return ResourceManager.GetString("Eksport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konfiguracja.
        /// </summary>
        public static string Konfiguracja {
            get {
                return ResourceManager.GetString("Konfiguracja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Koniec działania.
        /// </summary>
        public static string KoniecDzialania {
            get {
                return ResourceManager.GetString("KoniecDzialania", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Chciałbyś uzyskać więcej informacji dotyczących edytowanego pola? Kliknij w link poniżej:.
        /// </summary>
        public static string Label1 {
            get {
                return ResourceManager.GetString("Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Ładowanie widoku.
        /// </summary>
        public static string LadowanieWidoku {
            get {
                return ResourceManager.GetString("LadowanieWidoku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Logowanie.
        /// </summary>
        public static string Logowanie {
            get {
                return ResourceManager.GetString("Logowanie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nazwa_polaczenia.
        /// </summary>
        public static string Nazwa_polaczenia {
            get {
                return ResourceManager.GetString("Nazwa_polaczenia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do NIEZAINSTALOWANA.
        /// </summary>
        public static string NIEZAINSTALOWANA {
            get {
                return ResourceManager.GetString("NIEZAINSTALOWANA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Połącz.
        /// </summary>
        public static string Polacz {
            get {
                return ResourceManager.GetString("Polacz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Połączenie o takiej nazwie już istnieje.
        /// </summary>
        public static string Polaczenie_o_takiej_nazwie_juz_istnieje {
            get {
                return ResourceManager.GetString("Polaczenie_o_takiej_nazwie_juz_istnieje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Stan usługi.
        /// </summary>
        public static string StanUslugi {
            get {
                return ResourceManager.GetString("StanUslugi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Status usługi.
        /// </summary>
        public static string StatusUslugi {
            get {
                return ResourceManager.GetString("StatusUslugi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa odinstalowywanie.
        /// </summary>
        public static string TrwaOdinstalowywanie {
            get {
                return ResourceManager.GetString("TrwaOdinstalowywanie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Tworzenie bazy danych.
        /// </summary>
        public static string TworzenieBazyDanych {
            get {
                return ResourceManager.GetString("TworzenieBazyDanych", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uruchomiona.
        /// </summary>
        public static string Uruchomiona {
            get {
                return ResourceManager.GetString("Uruchomiona", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Utwórz.
        /// </summary>
        public static string Utworz {
            get {
                return ResourceManager.GetString("Utworz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Weryfikacja połączenia.
        /// </summary>
        public static string WeryfikacjaPolaczenia {
            get {
                return ResourceManager.GetString("WeryfikacjaPolaczenia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wpisz nazwę połączenia.
        /// </summary>
        public static string Wpisz_nazwe_polaczenia {
            get {
                return ResourceManager.GetString("Wpisz_nazwe_polaczenia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wpisz prawidłowy adres url..
        /// </summary>
        public static string WpiszAdresUrl {
            get {
                return ResourceManager.GetString("WpiszAdresUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wyloguj z FK.
        /// </summary>
        public static string WylogujZFk {
            get {
                return ResourceManager.GetString("WylogujZFk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do ZAINSTALOWANA.
        /// </summary>
        public static string ZAINSTALOWANA {
            get {
                return ResourceManager.GetString("ZAINSTALOWANA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zaloguj do FK.
        /// </summary>
        public static string ZalogujDoFk {
            get {
                return ResourceManager.GetString("ZalogujDoFk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zatrzymana.
        /// </summary>
        public static string Zatrzymana {
            get {
                return ResourceManager.GetString("Zatrzymana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zmień firmę.
        /// </summary>
        public static string ZmienFirme {
            get {
                return ResourceManager.GetString("ZmienFirme", resourceCulture);
            }
        }
    }
}
