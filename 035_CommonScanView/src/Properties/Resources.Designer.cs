namespace Common.Scan.View.Properties {
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typu do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć element członkowski, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Scan.View.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą wartość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów, używając tej klasy zasobów wymagającej silnego typu.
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
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _16x16_dane_dokumentu {
            get {
                object obj = ResourceManager.GetObject("_16x16_dane_dokumentu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _16x16_dodaj_katagorie {
            get {
                object obj = ResourceManager.GetObject("_16x16_dodaj_katagorie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _16x16_łączenie_wyciągów {
            get {
                object obj = ResourceManager.GetObject("16x16_łączenie wyciągów", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _16x16_pobieranie_wyciągów {
            get {
                object obj = ResourceManager.GetObject("16x16_pobieranie wyciągów", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ANULUJ {
            get {
                object obj = ResourceManager.GetObject("ANULUJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Crm_Grafik_Akcje {
            get {
                object obj = ResourceManager.GetObject("Crm_Grafik_Akcje", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CRM_TeczkiKlientow_usuń_kontrahenta {
            get {
                object obj = ResourceManager.GetObject("CRM_TeczkiKlientow_usuń_kontrahenta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dane_dokumentu {
            get {
                object obj = ResourceManager.GetObject("dane_dokumentu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap data_kursu {
            get {
                object obj = ResourceManager.GetObject("data_kursu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap daty {
            get {
                object obj = ResourceManager.GetObject("daty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dodaj_atrybuty_do_dok {
            get {
                object obj = ResourceManager.GetObject("dodaj_atrybuty_do_dok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dodaj_kategorie_ {
            get {
                object obj = ResourceManager.GetObject("dodaj_kategorie_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dodaj_nową_pozycję {
            get {
                object obj = ResourceManager.GetObject("dodaj_nową_pozycję", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dodaj_nową_pozycję_ {
            get {
                object obj = ResourceManager.GetObject("dodaj_nową_pozycję_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Atrybuty {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Atrybuty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3DataKursu {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3DataKursu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Daty {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Daty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Dodaj {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Dodaj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Dokument {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Dokument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3ListaKontrahentow {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3ListaKontrahentow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Platnosci {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Platnosci", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Plus {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3PodgladPDF {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3PodgladPDF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3PodstawoweDaneFaktury {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3PodstawoweDaneFaktury", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Podziel {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Podziel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3PozycjeSzczegolowe {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3PozycjeSzczegolowe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Usun {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Usun", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3Usun16x16 {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3Usun16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dodatkowe3WybierzKategorie {
            get {
                object obj = ResourceManager.GetObject("Dodatkowe3WybierzKategorie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dokument {
            get {
                object obj = ResourceManager.GetObject("dokument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap i_16x16_1 {
            get {
                object obj = ResourceManager.GetObject("i_16x16_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap impotr_dopr_FK_16x16_v2 {
            get {
                object obj = ResourceManager.GetObject("impotr dopr FK 16x16 v2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap laczenie_wyciagow_32x32 {
            get {
                object obj = ResourceManager.GetObject("laczenie_wyciagow_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Narzedzia_Statystyki_Filtruj {
            get {
                object obj = ResourceManager.GetObject("Narzedzia_Statystyki_Filtruj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Narzedzia_Statystyki_Wyczysc {
            get {
                object obj = ResourceManager.GetObject("Narzedzia_Statystyki_Wyczysc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ogólne_ {
            get {
                object obj = ResourceManager.GetObject("ogólne_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap otworz_w_oknie_optimy_16x16 {
            get {
                object obj = ResourceManager.GetObject("otworz_w_oknie_optimy_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OtworzWOnieOptimy {
            get {
                object obj = ResourceManager.GetObject("OtworzWOnieOptimy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Platforma_Skany_Pytajnik {
            get {
                object obj = ResourceManager.GetObject("Platforma_Skany_Pytajnik", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PLATFORMA_Skany2_DodajKont {
            get {
                object obj = ResourceManager.GetObject("PLATFORMA_Skany2_DodajKont", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PLATFORMA_Synchronizuj_Listę_Klientów {
            get {
                object obj = ResourceManager.GetObject("PLATFORMA_Synchronizuj_Listę_Klientów", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap platności_1 {
            get {
                object obj = ResourceManager.GetObject("platności_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pobierz_wyciągi_16x16 {
            get {
                object obj = ResourceManager.GetObject("pobierz wyciągi 16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap podst_dane_faktury_1 {
            get {
                object obj = ResourceManager.GetObject("podst_dane_faktury_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap podziel_pozycje_VAT {
            get {
                object obj = ResourceManager.GetObject("podziel_pozycje_VAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap podziel_rekordy {
            get {
                object obj = ResourceManager.GetObject("podziel_rekordy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pozycje_szczegółowe {
            get {
                object obj = ResourceManager.GetObject("pozycje_szczegółowe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap przenies_do_innego_klienta_16x16 {
            get {
                object obj = ResourceManager.GetObject("przenies_do_innego_klienta_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrzypiszKategorięDoKlienta {
            get {
                object obj = ResourceManager.GetObject("PrzypiszKategorięDoKlienta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SYSTEM_PanelOCR_start {
            get {
                object obj = ResourceManager.GetObject("SYSTEM_PanelOCR_start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SYSTEM_PanelOCR_stop {
            get {
                object obj = ResourceManager.GetObject("SYSTEM_PanelOCR_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ustawienia_skanowania_ {
            get {
                object obj = ResourceManager.GetObject("ustawienia_skanowania_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap usun_permanentnie {
            get {
                object obj = ResourceManager.GetObject("usun_permanentnie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap usuń_wybrane_pozycje {
            get {
                object obj = ResourceManager.GetObject("usuń_wybrane_pozycje", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap usuń_wybrane_pozycje_ {
            get {
                object obj = ResourceManager.GetObject("usuń_wybrane_pozycje_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap wyciągi_bankowe_32x32 {
            get {
                object obj = ResourceManager.GetObject("wyciągi bankowe 32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Zapisz {
            get {
                object obj = ResourceManager.GetObject("Zapisz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
