namespace Common.Migrations.Langs {
    /// <summary>
    ///   Klasa zasobu z wyszukiwaniem zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Migrations {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Migrations() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Migrations.Langs.Migrations", typeof(Migrations).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   wyszukań zasobów za pomocą tej klasy zasobu z wyszukiwaniem.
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
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodaj wzorzec.
        /// </summary>
        public static string DodajWzorzec {
            get {
                return ResourceManager.GetString("DodajWzorzec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zdodano {0} wzorce(w).
        /// </summary>
        public static string DodanoPoprawnie {
            get {
                return ResourceManager.GetString("DodanoPoprawnie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wzorzec i plik źródłowy, które próbujesz dodać, już istnieją w bazie danych!.
        /// </summary>
        public static string Duplikat {
            get {
                return ResourceManager.GetString("Duplikat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Eksport pomyślny.
        /// </summary>
        public static string ExportSuccesful {
            get {
                return ResourceManager.GetString("ExportSuccesful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Eksportuj wzorce.
        /// </summary>
        public static string ExportWzorce {
            get {
                return ResourceManager.GetString("ExportWzorce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd podczas importu, spróbuj ponownie używając innego pliku.
        /// </summary>
        public static string ImportError {
            get {
                return ResourceManager.GetString("ImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Import pomyślny.
        /// </summary>
        public static string ImportSuccesful {
            get {
                return ResourceManager.GetString("ImportSuccesful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Importuj wpisy.
        /// </summary>
        public static string ImportujWpisy {
            get {
                return ResourceManager.GetString("ImportujWpisy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Importuj wzorce.
        /// </summary>
        public static string ImportujWzorce {
            get {
                return ResourceManager.GetString("ImportujWzorce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konwertuj plik.
        /// </summary>
        public static string KonwertujPlik {
            get {
                return ResourceManager.GetString("KonwertujPlik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie dodano wzorca z powodu błędu..
        /// </summary>
        public static string NieDodanoZPowoduBledu {
            get {
                return ResourceManager.GetString("NieDodanoZPowoduBledu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Opcje.
        /// </summary>
        public static string Opcje {
            get {
                return ResourceManager.GetString("Opcje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pliki csv|*.csv.
        /// </summary>
        public static string PlikiCSV {
            get {
                return ResourceManager.GetString("PlikiCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik schematu EPP (*.zip)|*.zip.
        /// </summary>
        public static string PlikiEPP {
            get {
                return ResourceManager.GetString("PlikiEPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pliki tekstowe (*.txt)|*.txt.
        /// </summary>
        public static string PlikiTekstowe {
            get {
                return ResourceManager.GetString("PlikiTekstowe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik JPK|*.xml.
        /// </summary>
        public static string PlikiXML {
            get {
                return ResourceManager.GetString("PlikiXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy na pewno usunąć ten wzorzec z bazy danych?.
        /// </summary>
        public static string QuestDeleteRow {
            get {
                return ResourceManager.GetString("QuestDeleteRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz wzorzec do eksportu!.
        /// </summary>
        public static string SelectRow {
            get {
                return ResourceManager.GetString("SelectRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz element do usunięcia!.
        /// </summary>
        public static string SelectRowDelete {
            get {
                return ResourceManager.GetString("SelectRowDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Trwa przetwarzanie pliku...
        /// </summary>
        public static string TrwaPrzetwarzaniePliku {
            get {
                return ResourceManager.GetString("TrwaPrzetwarzaniePliku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Usuń wzorzec.
        /// </summary>
        public static string UsunWzozec {
            get {
                return ResourceManager.GetString("UsunWzozec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Użytkownik nie jest zalogowany do programu Optima!.
        /// </summary>
        public static string UzytkownikNieZalogowanyDoOptimy {
            get {
                return ResourceManager.GetString("UzytkownikNieZalogowanyDoOptimy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wczytaj plik....
        /// </summary>
        public static string WczytajPlik {
            get {
                return ResourceManager.GetString("WczytajPlik", resourceCulture);
            }
        }
    }
}
