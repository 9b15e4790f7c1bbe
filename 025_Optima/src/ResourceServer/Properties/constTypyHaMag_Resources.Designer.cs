namespace ResourceServer.Properties {
    /// <summary>
    ///   Klasa zasobu ze ścisłą kontrolą typów do wyszukiwania nazw typów dokumentów handlowo-magazynowych.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class constTypyHaMag_Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal constTypyHaMag_Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceServer.Properties.constTypyHaMag.Resources", typeof(constTypyHaMag_Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków wyszukiwania zasobów za pomocą tej silnie typizowanej klasy zasobu.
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
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Bilans_otwarcia_korekta_ilości”.
        /// </summary>
        internal static string Bilans_otwarcia_korekta_ilości {
            get {
                return ResourceManager.GetString("Bilans_otwarcia_korekta_ilości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Bilans_otwarcia_korekta_wartości”.
        /// </summary>
        internal static string Bilans_otwarcia_korekta_wartości {
            get {
                return ResourceManager.GetString("Bilans_otwarcia_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Bilans_otwarcia_o_charakterze_bilansu_otwarcia”.
        /// </summary>
        internal static string Bilans_otwarcia_o_charakterze_bilansu_otwarcia {
            get {
                return ResourceManager.GetString("Bilans_otwarcia_o_charakterze_bilansu_otwarcia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Bilans_otwarcia_o_charakterze_bilansu_zamkniecia”.
        /// </summary>
        internal static string Bilans_otwarcia_o_charakterze_bilansu_zamkniecia {
            get {
                return ResourceManager.GetString("Bilans_otwarcia_o_charakterze_bilansu_zamkniecia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Dokument_Tax_Free”.
        /// </summary>
        internal static string Dokument_Tax_Free {
            get {
                return ResourceManager.GetString("Dokument_Tax_Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Dowód_wewnętrzny_sprzedaży”.
        /// </summary>
        internal static string Dowód_wewnętrzny_sprzedaży {
            get {
                return ResourceManager.GetString("Dowód_wewnętrzny_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Dowód_wewnętrzny_zakupu”.
        /// </summary>
        internal static string Dowód_wewnętrzny_zakupu {
            get {
                return ResourceManager.GetString("Dowód_wewnętrzny_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Dowody_wewnętrzne_sprzedaży_przekształocna_z_FZ&quot;.
        /// </summary>
        internal static string Dowody_wewnętrzne_sprzedaży_przekształocna_z_FZ {
            get {
                return ResourceManager.GetString("Dowody_wewnętrzne_sprzedaży_przekształocna_z_FZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_pro_forma”.
        /// </summary>
        internal static string Faktura_pro_forma {
            get {
                return ResourceManager.GetString("Faktura_pro_forma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_pro_forma_do_której_wygenerowano_fakturę_zaliczkową&quot;.
        /// </summary>
        internal static string Faktura_pro_forma_do_której_wygenerowano_fakturę_zaliczkową {
            get {
                return ResourceManager.GetString("Faktura_pro_forma_do_której_wygenerowano_fakturę_zaliczkową", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_pro_forma_przekształcona_do_FS&quot;.
        /// </summary>
        internal static string Faktura_pro_forma_przekształcona_do_FS {
            get {
                return ResourceManager.GetString("Faktura_pro_forma_przekształcona_do_FS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_pro_forma_przekształcona_do_RO&quot;.
        /// </summary>
        internal static string Faktura_pro_forma_przekształcona_do_RO {
            get {
                return ResourceManager.GetString("Faktura_pro_forma_przekształcona_do_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_RR_z_wygenerowanym_FZ&quot;.
        /// </summary>
        internal static string Faktura_RR_z_wygenerowanym_FZ {
            get {
                return ResourceManager.GetString("Faktura_RR_z_wygenerowanym_FZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_sprzedaży”.
        /// </summary>
        internal static string Faktura_sprzedaży {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_sprzedaży_pierwotna”.
        /// </summary>
        internal static string Faktura_sprzedaży_pierwotna {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_sprzedaży_z_paragonu&quot;.
        /// </summary>
        internal static string Faktura_sprzedaży_z_paragonu {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_z_paragonu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_sprzedaży_Z_Pro_Formy&quot;.
        /// </summary>
        internal static string Faktura_sprzedaży_Z_Pro_Formy {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_Z_Pro_Formy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_sprzedaży_Z_RO&quot;.
        /// </summary>
        internal static string Faktura_sprzedaży_Z_RO {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_Z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_sprzedaży_z_wydania_kaucji”.
        /// </summary>
        internal static string Faktura_sprzedaży_z_wydania_kaucji {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_z_wydania_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_sprzedaży_z_wygenerowanym_WZ&quot;.
        /// </summary>
        internal static string Faktura_sprzedaży_z_wygenerowanym_WZ {
            get {
                return ResourceManager.GetString("Faktura_sprzedaży_z_wygenerowanym_WZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_VAT_marża”.
        /// </summary>
        internal static string Faktura_VAT_marża {
            get {
                return ResourceManager.GetString("Faktura_VAT_marża", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_VAT_marża_korekta_ilości&quot;.
        /// </summary>
        internal static string Faktura_VAT_marża_korekta_ilości {
            get {
                return ResourceManager.GetString("Faktura_VAT_marża_korekta_ilości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_VAT_marża_korekta_VATu&quot;.
        /// </summary>
        internal static string Faktura_VAT_marża_korekta_VATu {
            get {
                return ResourceManager.GetString("Faktura_VAT_marża_korekta_VATu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_VAT_marża_korekta_wartości&quot;.
        /// </summary>
        internal static string Faktura_VAT_marża_korekta_wartości {
            get {
                return ResourceManager.GetString("Faktura_VAT_marża_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_zakupu”.
        /// </summary>
        internal static string Faktura_zakupu {
            get {
                return ResourceManager.GetString("Faktura_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR&quot;.
        /// </summary>
        internal static string Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR {
            get {
                return ResourceManager.GetString("Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_ilości&quot;.
        /// </summary>
        internal static string Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_ilości {
            get {
                return ResourceManager.GetString("Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_ilości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_vat&quot;.
        /// </summary>
        internal static string Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_vat {
            get {
                return ResourceManager.GetString("Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_vat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_wartości&quot;.
        /// </summary>
        internal static string Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_wartości {
            get {
                return ResourceManager.GetString("Faktura_zakupu_od_rolnika_ryczałtowego_Faktura_RR_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_zakupu_pierwotna”.
        /// </summary>
        internal static string Faktura_zakupu_pierwotna {
            get {
                return ResourceManager.GetString("Faktura_zakupu_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_skojarzona_z_FRR&quot;.
        /// </summary>
        internal static string Faktura_zakupu_skojarzona_z_FRR {
            get {
                return ResourceManager.GetString("Faktura_zakupu_skojarzona_z_FRR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_skojarzona_z_FRR_korekta_ilości&quot;.
        /// </summary>
        internal static string Faktura_zakupu_skojarzona_z_FRR_korekta_ilości {
            get {
                return ResourceManager.GetString("Faktura_zakupu_skojarzona_z_FRR_korekta_ilości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_skojarzona_z_FRR_korekta_vat&quot;.
        /// </summary>
        internal static string Faktura_zakupu_skojarzona_z_FRR_korekta_vat {
            get {
                return ResourceManager.GetString("Faktura_zakupu_skojarzona_z_FRR_korekta_vat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_skojarzona_z_FRR_korekta_wartości&quot;.
        /// </summary>
        internal static string Faktura_zakupu_skojarzona_z_FRR_korekta_wartości {
            get {
                return ResourceManager.GetString("Faktura_zakupu_skojarzona_z_FRR_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_z_przyjęcia_kaucji&quot;.
        /// </summary>
        internal static string Faktura_zakupu_z_przyjęcia_kaucji {
            get {
                return ResourceManager.GetString("Faktura_zakupu_z_przyjęcia_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_z_wygenerowanym_PZ&quot;.
        /// </summary>
        internal static string Faktura_zakupu_z_wygenerowanym_PZ {
            get {
                return ResourceManager.GetString("Faktura_zakupu_z_wygenerowanym_PZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Faktura_zakupu_z_zamowienia_dostawcy&quot;.
        /// </summary>
        internal static string Faktura_zakupu_z_zamowienia_dostawcy {
            get {
                return ResourceManager.GetString("Faktura_zakupu_z_zamowienia_dostawcy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Faktura_zaliczkowa”.
        /// </summary>
        internal static string Faktura_zaliczkowa {
            get {
                return ResourceManager.GetString("Faktura_zaliczkowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_danych_faktury_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_danych_faktury_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_danych_faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Korekta_faktura_zaliczkowej”.
        /// </summary>
        internal static string Korekta_faktura_zaliczkowej {
            get {
                return ResourceManager.GetString("Korekta_faktura_zaliczkowej", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_graniczna_faktury_zakupu&quot;.
        /// </summary>
        internal static string Korekta_graniczna_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_graniczna_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_graniczna_faktury_zakupu_skojarzonej_z_PZ&quot;.
        /// </summary>
        internal static string Korekta_graniczna_faktury_zakupu_skojarzonej_z_PZ {
            get {
                return ResourceManager.GetString("Korekta_graniczna_faktury_zakupu_skojarzonej_z_PZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_graniczna_UE_faktury_zakupu&quot;.
        /// </summary>
        internal static string Korekta_graniczna_UE_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_graniczna_UE_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_dowodu_wewnętrznego_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_dowodu_wewnętrznego_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_dowodu_wewnętrznego_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_sprzedaży_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_sprzedaży_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_sprzedaży_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_sprzedaży_powstalej_z_WZ&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_sprzedaży_powstalej_z_WZ {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_sprzedaży_powstalej_z_WZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Korekta_ilościowa_faktury_sprzedaży_z_wydania_kaucji”.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_sprzedaży_z_wydania_kaucji {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_sprzedaży_z_wydania_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_zakupu&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_zakupu_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_zakupu_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_zakupu_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_zakupu_powstalej_z_PZ&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_zakupu_powstalej_z_PZ {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_zakupu_powstalej_z_PZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_faktury_zakupu_z_przyjęcia_kaucji&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_faktury_zakupu_z_przyjęcia_kaucji {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_faktury_zakupu_z_przyjęcia_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_paragonu&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_paragonu {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_paragonu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_paragonu_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_paragonu_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_paragonu_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_ilościowa_paragonu_powstalego_z_WZ&quot;.
        /// </summary>
        internal static string Korekta_ilościowa_paragonu_powstalego_z_WZ {
            get {
                return ResourceManager.GetString("Korekta_ilościowa_paragonu_powstalego_z_WZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_stawki_VAT_dowodu_wewnętrznego_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_stawki_VAT_dowodu_wewnętrznego_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_dowodu_wewnętrznego_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_stawki_VAT_faktury_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_stawki_VAT_faktury_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_stawki_VAT_faktury_sprzedaży_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_stawki_VAT_faktury_sprzedaży_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_faktury_sprzedaży_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_stawki_VAT_faktury_zakupu&quot;.
        /// </summary>
        internal static string Korekta_stawki_VAT_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_stawki_VAT_faktury_zakupu_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_stawki_VAT_faktury_zakupu_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_faktury_zakupu_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Korekta_stawki_VAT_PZ”.
        /// </summary>
        internal static string Korekta_stawki_VAT_PZ {
            get {
                return ResourceManager.GetString("Korekta_stawki_VAT_PZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_dowodu_wewnętrznego_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_dowodu_wewnętrznego_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_dowodu_wewnętrznego_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_sprzedaży&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_sprzedaży_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_sprzedaży_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_sprzedaży_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartosciowa_faktury_sprzedaży_powstalej_z_WZ&quot;.
        /// </summary>
        internal static string Korekta_wartosciowa_faktury_sprzedaży_powstalej_z_WZ {
            get {
                return ResourceManager.GetString("Korekta_wartosciowa_faktury_sprzedaży_powstalej_z_WZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_sprzedaży_z_wydania_kaucji&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_sprzedaży_z_wydania_kaucji {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_sprzedaży_z_wydania_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_zakupu&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_zakupu_pierwotna&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_zakupu_pierwotna {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_zakupu_pierwotna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_faktury_zakupu_z_przyjęcia_kaucji&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_faktury_zakupu_z_przyjęcia_kaucji {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_faktury_zakupu_z_przyjęcia_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Korekta_wartościowa_PZ&quot;.
        /// </summary>
        internal static string Korekta_wartościowa_PZ {
            get {
                return ResourceManager.GetString("Korekta_wartościowa_PZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Korekta_zbiorcza_faktury_sprzedaży”.
        /// </summary>
        internal static string Korekta_zbiorcza_faktury_sprzedaży {
            get {
                return ResourceManager.GetString("Korekta_zbiorcza_faktury_sprzedaży", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Korekta_zbiorcza_faktury_zakupu”.
        /// </summary>
        internal static string Korekta_zbiorcza_faktury_zakupu {
            get {
                return ResourceManager.GetString("Korekta_zbiorcza_faktury_zakupu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Nota_korygująca”.
        /// </summary>
        internal static string Nota_korygująca {
            get {
                return ResourceManager.GetString("Nota_korygująca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Paragon”.
        /// </summary>
        internal static string Paragon {
            get {
                return ResourceManager.GetString("Paragon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Paragon_pierwotny”.
        /// </summary>
        internal static string Paragon_pierwotny {
            get {
                return ResourceManager.GetString("Paragon_pierwotny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Paragon_sprzedaży_przekształcony_z_WZ&quot;.
        /// </summary>
        internal static string Paragon_sprzedaży_przekształcony_z_WZ {
            get {
                return ResourceManager.GetString("Paragon_sprzedaży_przekształcony_z_WZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Paragon_z_RO&quot;.
        /// </summary>
        internal static string Paragon_z_RO {
            get {
                return ResourceManager.GetString("Paragon_z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Podkładka_inwentaryzacyjna&quot;.
        /// </summary>
        internal static string Podkładka_inwentaryzacyjna {
            get {
                return ResourceManager.GetString("Podkładka_inwentaryzacyjna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Podkładka_inwentaryzacyjna_przekształcona_do_RW_PW&quot;.
        /// </summary>
        internal static string Podkładka_inwentaryzacyjna_przekształcona_do_RW_PW {
            get {
                return ResourceManager.GetString("Podkładka_inwentaryzacyjna_przekształcona_do_RW_PW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przesuniecie_MM&quot;.
        /// </summary>
        internal static string Przesuniecie_MM {
            get {
                return ResourceManager.GetString("Przesuniecie_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przesuniecie_MM_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Przesuniecie_MM_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Przesuniecie_MM_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przesuniecie_MM_skojarzone_z_RO&quot;.
        /// </summary>
        internal static string Przesuniecie_MM_skojarzone_z_RO {
            get {
                return ResourceManager.GetString("Przesuniecie_MM_skojarzone_z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przesuniecie_MMLO&quot;.
        /// </summary>
        internal static string Przesuniecie_MMLO {
            get {
                return ResourceManager.GetString("Przesuniecie_MMLO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przesuniecie_MMOL&quot;.
        /// </summary>
        internal static string Przesuniecie_MMOL {
            get {
                return ResourceManager.GetString("Przesuniecie_MMOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Przychód_wewnętrzny”.
        /// </summary>
        internal static string Przychód_wewnętrzny {
            get {
                return ResourceManager.GetString("Przychód_wewnętrzny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przychód_wewnętrzny_produktów&quot;.
        /// </summary>
        internal static string Przychód_wewnętrzny_produktów {
            get {
                return ResourceManager.GetString("Przychód_wewnętrzny_produktów", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przychód_wewnętrzny_produktów_korekta_ilości&quot;.
        /// </summary>
        internal static string Przychód_wewnętrzny_produktów_korekta_ilości {
            get {
                return ResourceManager.GetString("Przychód_wewnętrzny_produktów_korekta_ilości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przychód_wewnętrzny_przekształcony_z_AI&quot;.
        /// </summary>
        internal static string Przychód_wewnętrzny_przekształcony_z_AI {
            get {
                return ResourceManager.GetString("Przychód_wewnętrzny_przekształcony_z_AI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_kaucji&quot;.
        /// </summary>
        internal static string Przyjęcie_kaucji {
            get {
                return ResourceManager.GetString("Przyjęcie_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_kaucji_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Przyjęcie_kaucji_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Przyjęcie_kaucji_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_kaucji_korekta_wartościowa&quot;.
        /// </summary>
        internal static string Przyjęcie_kaucji_korekta_wartościowa {
            get {
                return ResourceManager.GetString("Przyjęcie_kaucji_korekta_wartościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Przyjęcie_kaucji_skojarzone_z_FS”.
        /// </summary>
        internal static string Przyjęcie_kaucji_skojarzone_z_FS {
            get {
                return ResourceManager.GetString("Przyjęcie_kaucji_skojarzone_z_FS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_wewnętrzne_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Przyjęcie_wewnętrzne_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Przyjęcie_wewnętrzne_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_wewnętrzne_korekta_wartości&quot;.
        /// </summary>
        internal static string Przyjęcie_wewnętrzne_korekta_wartości {
            get {
                return ResourceManager.GetString("Przyjęcie_wewnętrzne_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Przyjęcie_zewnętrzne”.
        /// </summary>
        internal static string Przyjęcie_zewnętrzne {
            get {
                return ResourceManager.GetString("Przyjęcie_zewnętrzne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_zewnętrzne_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Przyjęcie_zewnętrzne_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Przyjęcie_zewnętrzne_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Przyjęcie_zewnętrzne_powstałe_z_zamówienia_dostawcy&quot;.
        /// </summary>
        internal static string Przyjęcie_zewnętrzne_powstałe_z_zamówienia_dostawcy {
            get {
                return ResourceManager.GetString("Przyjęcie_zewnętrzne_powstałe_z_zamówienia_dostawcy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Przyjęcie_zewnętrzne_skojarzone_z_FZ”.
        /// </summary>
        internal static string Przyjęcie_zewnętrzne_skojarzone_z_FZ {
            get {
                return ResourceManager.GetString("Przyjęcie_zewnętrzne_skojarzone_z_FZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy_przeksztalcona_do_FA_historyczne&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy_przeksztalcona_do_FA_historyczne {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy_przeksztalcona_do_FA_historyczne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy_przeksztalcona_do_PA_historyczne&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy_przeksztalcona_do_PA_historyczne {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy_przeksztalcona_do_PA_historyczne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy_przeksztalcona_do_WZ_historyczne&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy_przeksztalcona_do_WZ_historyczne {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy_przeksztalcona_do_WZ_historyczne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy_przeksztalcona_z_PF&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy_przeksztalcona_z_PF {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy_przeksztalcona_z_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rezerwacja_odbiorcy_zrealizowana_w_centrali&quot;.
        /// </summary>
        internal static string Rezerwacja_odbiorcy_zrealizowana_w_centrali {
            get {
                return ResourceManager.GetString("Rezerwacja_odbiorcy_zrealizowana_w_centrali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_do_FA&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_do_FA {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_do_FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_do_PA&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_do_PA {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_do_PA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_przekształcony_z_AI&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_przekształcony_z_AI {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_przekształcony_z_AI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_składników&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_składników {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_składników", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_składników_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_składników_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_składników_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Rozchód_wewnętrzny_skojarzony_z_RO&quot;.
        /// </summary>
        internal static string Rozchód_wewnętrzny_skojarzony_z_RO {
            get {
                return ResourceManager.GetString("Rozchód_wewnętrzny_skojarzony_z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_kaucji”.
        /// </summary>
        internal static string Wydanie_kaucji {
            get {
                return ResourceManager.GetString("Wydanie_kaucji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_kaucji_korekta_ilościowa”.
        /// </summary>
        internal static string Wydanie_kaucji_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Wydanie_kaucji_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_kaucji_korekta_wartościowa”.
        /// </summary>
        internal static string Wydanie_kaucji_korekta_wartościowa {
            get {
                return ResourceManager.GetString("Wydanie_kaucji_korekta_wartościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_kaucji_skojarzone_z_FS”.
        /// </summary>
        internal static string Wydanie_kaucji_skojarzone_z_FS {
            get {
                return ResourceManager.GetString("Wydanie_kaucji_skojarzone_z_FS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_kaucji_skojarzone_z_PA”.
        /// </summary>
        internal static string Wydanie_kaucji_skojarzone_z_PA {
            get {
                return ResourceManager.GetString("Wydanie_kaucji_skojarzone_z_PA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_Korekta_stawki_VAT&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_Korekta_stawki_VAT {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_Korekta_stawki_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_korekta_wartości&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_korekta_wartości {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_korekta_wartości", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_korekta_wartościowa&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_korekta_wartościowa {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_korekta_wartościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_FS&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_FS {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_FS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_FS_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_FS_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_FS_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_FS_korekta_stawki_VAT&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_FS_korekta_stawki_VAT {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_FS_korekta_stawki_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_FS_korekta_wartościwą&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_FS_korekta_wartościwą {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_FS_korekta_wartościwą", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_zewnętrzne_skojarzone_z_PA”.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_PA {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_PA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_PA_korekta_ilościowa&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_PA_korekta_ilościowa {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_PA_korekta_ilościowa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Wydanie_zewnętrzne_skojarzone_z_PF&quot;.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_PF {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Wydanie_zewnętrzne_skojarzone_z_RO”.
        /// </summary>
        internal static string Wydanie_zewnętrzne_skojarzone_z_RO {
            get {
                return ResourceManager.GetString("Wydanie_zewnętrzne_skojarzone_z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru „Zamówienie_dostawcy”.
        /// </summary>
        internal static string Zamówienie_dostawcy {
            get {
                return ResourceManager.GetString("Zamówienie_dostawcy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Zamówienie_dostawcy_przekształcone_do_FZ_historyczne&quot;.
        /// </summary>
        internal static string Zamówienie_dostawcy_przekształcone_do_FZ_historyczne {
            get {
                return ResourceManager.GetString("Zamówienie_dostawcy_przekształcone_do_FZ_historyczne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Zamówienie_dostawcy_przekształcone_do_PZ_historyczne&quot;.
        /// </summary>
        internal static string Zamówienie_dostawcy_przekształcone_do_PZ_historyczne {
            get {
                return ResourceManager.GetString("Zamówienie_dostawcy_przekształcone_do_PZ_historyczne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowny ciąg znaków podobny do parametru &quot;Zamówienie_dostawcy_wygenrowane_z_RO&quot;.
        /// </summary>
        internal static string Zamówienie_dostawcy_wygenrowane_z_RO {
            get {
                return ResourceManager.GetString("Zamówienie_dostawcy_wygenrowane_z_RO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do parametru &quot;Zamówienie_dostawcy_zrealizowane_w_centrali&quot;.
        /// </summary>
        internal static string Zamówienie_dostawcy_zrealizowane_w_centrali {
            get {
                return ResourceManager.GetString("Zamówienie_dostawcy_zrealizowane_w_centrali", resourceCulture);
            }
        }
    }
}
