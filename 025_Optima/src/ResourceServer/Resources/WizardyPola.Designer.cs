namespace ResourceServer.Resources {
    /// <summary>
    ///   Klasa zasobu ze zdefiniowanym stringerem i kultura itd..
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć element członkowski, należy edytować plik .ResX, a następnie ponownie uruchomić narzędzie ResGen
    // z opcją /str lub ponownie utworzyć projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WizardyPola {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WizardyPola() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceServer.Resources.WizardyPola", typeof(WizardyPola).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej klasy zasobu ze zdefiniowanym stringerem.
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
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do @(*)_-_DOWOLNA_LICZBA_ZNAKÓW_(NP._4@(*)).
        /// </summary>
        internal static string _______DOWOLNA_LICZBA_ZNAKÓW__NP__4_____ {
            get {
                return ResourceManager.GetString("@(*)_-_DOWOLNA_LICZBA_ZNAKÓW_(NP._4@(*))", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do @(?)_-_JEDEN_DOWOLNY_ZNAK_(NP._40@(?)-01).
        /// </summary>
        internal static string _______JEDEN_DOWOLNY_ZNAK__NP__40_____01_ {
            get {
                return ResourceManager.GetString("@(?)_-_JEDEN_DOWOLNY_ZNAK_(NP._40@(?)-01)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do *_-_DOWOLNA_LICZBA_ZNAKÓW_-_SUMA_(NP._002-*).
        /// </summary>
        internal static string ____DOWOLNA_LICZBA_ZNAKÓW___SUMA__NP__002___ {
            get {
                return ResourceManager.GetString("*_-_DOWOLNA_LICZBA_ZNAKÓW_-_SUMA_(NP._002-*)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ?_-_JEDEN_DOWOLNY_ZNAK_-_SUMA_(NP._001-??-04).
        /// </summary>
        internal static string ____JEDEN_DOWOLNY_ZNAK___SUMA__NP__001____04_ {
            get {
                return ResourceManager.GetString("?_-_JEDEN_DOWOLNY_ZNAK_-_SUMA_(NP._001-??-04)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do [^NM]_-_ZNAK_NIE_ZAWIERA_SIĘ_W_CIĄGU_(NP._[^036]).
        /// </summary>
        internal static string __NM____ZNAK_NIE_ZAWIERA_SIĘ_W_CIĄGU__NP____036__ {
            get {
                return ResourceManager.GetString("[^NM]_-_ZNAK_NIE_ZAWIERA_SIĘ_W_CIĄGU_(NP._[^036])", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do [^X-Z]_-_ZNAK_NIE_NALEŻY_DO_PRZEDZIAŁU_(NP._[^2-6]).
        /// </summary>
        internal static string __X_Z____ZNAK_NIE_NALEŻY_DO_PRZEDZIAŁU__NP____2_6__ {
            get {
                return ResourceManager.GetString("[^X-Z]_-_ZNAK_NIE_NALEŻY_DO_PRZEDZIAŁU_(NP._[^2-6])", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 0_%.
        /// </summary>
        internal static string _0__ {
            get {
                return ResourceManager.GetString("0_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 12_%.
        /// </summary>
        internal static string _12__ {
            get {
                return ResourceManager.GetString("12_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 22_%.
        /// </summary>
        internal static string _22__ {
            get {
                return ResourceManager.GetString("22_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 23_%.
        /// </summary>
        internal static string _23__ {
            get {
                return ResourceManager.GetString("23_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 3_%.
        /// </summary>
        internal static string _3__ {
            get {
                return ResourceManager.GetString("3_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 4_%.
        /// </summary>
        internal static string _4__ {
            get {
                return ResourceManager.GetString("4_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 5_%.
        /// </summary>
        internal static string _5__ {
            get {
                return ResourceManager.GetString("5_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 6_%.
        /// </summary>
        internal static string _6__ {
            get {
                return ResourceManager.GetString("6_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 7_%.
        /// </summary>
        internal static string _7__ {
            get {
                return ResourceManager.GetString("7_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do 8_%.
        /// </summary>
        internal static string _8__ {
            get {
                return ResourceManager.GetString("8_%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do [NM]_-_ZNAK_NALEŻY_DO_CIĄGU_(NP._[036]).
        /// </summary>
        internal static string _NM____ZNAK_NALEŻY_DO_CIĄGU__NP___036__ {
            get {
                return ResourceManager.GetString("[NM]_-_ZNAK_NALEŻY_DO_CIĄGU_(NP._[036])", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do [X-Z]_-_ZNAK_ZAWIERA_SIĘ_W_ZAKRESIE_(NP._[2-6]).
        /// </summary>
        internal static string _X_Z____ZNAK_ZAWIERA_SIĘ_W_ZAKRESIE__NP___2_6__ {
            get {
                return ResourceManager.GetString("[X-Z]_-_ZNAK_ZAWIERA_SIĘ_W_ZAKRESIE_(NP._[2-6])", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do AKC-WW.
        /// </summary>
        internal static string AKC_WW {
            get {
                return ResourceManager.GetString("AKC-WW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do AKC-WW_KORYGUJĄCA.
        /// </summary>
        internal static string AKC_WW_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("AKC-WW_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do AKCYZA.
        /// </summary>
        internal static string AKCYZA {
            get {
                return ResourceManager.GetString("AKCYZA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do AMORTYZACJA.
        /// </summary>
        internal static string AMORTYZACJA {
            get {
                return ResourceManager.GetString("AMORTYZACJA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ATRYBUT.
        /// </summary>
        internal static string ATRYBUT {
            get {
                return ResourceManager.GetString("ATRYBUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BILANS_OTWARCIA.
        /// </summary>
        internal static string BILANS_OTWARCIA {
            get {
                return ResourceManager.GetString("BILANS_OTWARCIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BILANS_OTWARCIA_MA.
        /// </summary>
        internal static string BILANS_OTWARCIA_MA {
            get {
                return ResourceManager.GetString("BILANS_OTWARCIA_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BILANS_OTWARCIA_WN.
        /// </summary>
        internal static string BILANS_OTWARCIA_WN {
            get {
                return ResourceManager.GetString("BILANS_OTWARCIA_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO.
        /// </summary>
        internal static string BRUTTO {
            get {
                return ResourceManager.GetString("BRUTTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_12%.
        /// </summary>
        internal static string BRUTTO_12_ {
            get {
                return ResourceManager.GetString("BRUTTO_12%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_22%.
        /// </summary>
        internal static string BRUTTO_22_ {
            get {
                return ResourceManager.GetString("BRUTTO_22%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_23%.
        /// </summary>
        internal static string BRUTTO_23_ {
            get {
                return ResourceManager.GetString("BRUTTO_23%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_3%.
        /// </summary>
        internal static string BRUTTO_3_ {
            get {
                return ResourceManager.GetString("BRUTTO_3%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_4%.
        /// </summary>
        internal static string BRUTTO_4_ {
            get {
                return ResourceManager.GetString("BRUTTO_4%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_5%.
        /// </summary>
        internal static string BRUTTO_5_ {
            get {
                return ResourceManager.GetString("BRUTTO_5%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_6%.
        /// </summary>
        internal static string BRUTTO_6_ {
            get {
                return ResourceManager.GetString("BRUTTO_6%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_7%.
        /// </summary>
        internal static string BRUTTO_7_ {
            get {
                return ResourceManager.GetString("BRUTTO_7%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_8%.
        /// </summary>
        internal static string BRUTTO_8_ {
            get {
                return ResourceManager.GetString("BRUTTO_8%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_RAZEM.
        /// </summary>
        internal static string BRUTTO_RAZEM {
            get {
                return ResourceManager.GetString("BRUTTO_RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do BRUTTO_ZANIŻONY.
        /// </summary>
        internal static string BRUTTO_ZANIŻONY {
            get {
                return ResourceManager.GetString("BRUTTO_ZANIŻONY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CEL.
        /// </summary>
        internal static string CEL {
            get {
                return ResourceManager.GetString("CEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CEL_DELEGACJI.
        /// </summary>
        internal static string CEL_DELEGACJI {
            get {
                return ResourceManager.GetString("CEL_DELEGACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CHOROBOWA.
        /// </summary>
        internal static string CHOROBOWA {
            get {
                return ResourceManager.GetString("CHOROBOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CIT-2/CIT-8.
        /// </summary>
        internal static string CIT_2_CIT_8 {
            get {
                return ResourceManager.GetString("CIT-2/CIT-8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CIT-2/CIT-8_KORYGUJĄCA.
        /// </summary>
        internal static string CIT_2_CIT_8_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("CIT-2/CIT-8_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CUK-1.
        /// </summary>
        internal static string CUK_1 {
            get {
                return ResourceManager.GetString("CUK-1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CUK-1_KORYGUJĄCA.
        /// </summary>
        internal static string CUK_1_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("CUK-1_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CZĘŚĆ_CAŁKOWITA.
        /// </summary>
        internal static string CZĘŚĆ_CAŁKOWITA {
            get {
                return ResourceManager.GetString("CZĘŚĆ_CAŁKOWITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do CZY_JEST_KONTO_PRZECIWSTAWNE.
        /// </summary>
        internal static string CZY_JEST_KONTO_PRZECIWSTAWNE {
            get {
                return ResourceManager.GetString("CZY_JEST_KONTO_PRZECIWSTAWNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA.
        /// </summary>
        internal static string DATA {
            get {
                return ResourceManager.GetString("DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_BIEŻĄCA.
        /// </summary>
        internal static string DATA_BIEŻĄCA {
            get {
                return ResourceManager.GetString("DATA_BIEŻĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_DEKLARACJI.
        /// </summary>
        internal static string DATA_DEKLARACJI {
            get {
                return ResourceManager.GetString("DATA_DEKLARACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_DO.
        /// </summary>
        internal static string DATA_DO {
            get {
                return ResourceManager.GetString("DATA_DO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_DOKUMENTU.
        /// </summary>
        internal static string DATA_DOKUMENTU {
            get {
                return ResourceManager.GetString("DATA_DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_OBOWIĄZKU_PODATKOWEGO.
        /// </summary>
        internal static string DATA_OBOWIĄZKU_PODATKOWEGO {
            get {
                return ResourceManager.GetString("DATA_OBOWIĄZKU_PODATKOWEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_OD.
        /// </summary>
        internal static string DATA_OD {
            get {
                return ResourceManager.GetString("DATA_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_OPERACJI.
        /// </summary>
        internal static string DATA_OPERACJI {
            get {
                return ResourceManager.GetString("DATA_OPERACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_PRAWA_DO_ODLICZENIA.
        /// </summary>
        internal static string DATA_PRAWA_DO_ODLICZENIA {
            get {
                return ResourceManager.GetString("DATA_PRAWA_DO_ODLICZENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_PRZYJ._PROD..
        /// </summary>
        internal static string DATA_PRZYJ__PROD_ {
            get {
                return ResourceManager.GetString("DATA_PRZYJ._PROD.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_PRZYJĘCIA.
        /// </summary>
        internal static string DATA_PRZYJĘCIA {
            get {
                return ResourceManager.GetString("DATA_PRZYJĘCIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_RAPORTU.
        /// </summary>
        internal static string DATA_RAPORTU {
            get {
                return ResourceManager.GetString("DATA_RAPORTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ROZCH._SKŁ..
        /// </summary>
        internal static string DATA_ROZCH__SKŁ_ {
            get {
                return ResourceManager.GetString("DATA_ROZCH._SKŁ.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ROZCHODU.
        /// </summary>
        internal static string DATA_ROZCHODU {
            get {
                return ResourceManager.GetString("DATA_ROZCHODU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ROZLICZENIA.
        /// </summary>
        internal static string DATA_ROZLICZENIA {
            get {
                return ResourceManager.GetString("DATA_ROZLICZENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ROZLICZENIA_DELEGACJI.
        /// </summary>
        internal static string DATA_ROZLICZENIA_DELEGACJI {
            get {
                return ResourceManager.GetString("DATA_ROZLICZENIA_DELEGACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ROZPOCZĘCIA_DELEGACJI.
        /// </summary>
        internal static string DATA_ROZPOCZĘCIA_DELEGACJI {
            get {
                return ResourceManager.GetString("DATA_ROZPOCZĘCIA_DELEGACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_SPRZEDAŻY.
        /// </summary>
        internal static string DATA_SPRZEDAŻY {
            get {
                return ResourceManager.GetString("DATA_SPRZEDAŻY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_WPŁYWU.
        /// </summary>
        internal static string DATA_WPŁYWU {
            get {
                return ResourceManager.GetString("DATA_WPŁYWU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_WYDANIA.
        /// </summary>
        internal static string DATA_WYDANIA {
            get {
                return ResourceManager.GetString("DATA_WYDANIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_WYPŁATY.
        /// </summary>
        internal static string DATA_WYPŁATY {
            get {
                return ResourceManager.GetString("DATA_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_WYSATWIENIA.
        /// </summary>
        internal static string DATA_WYSATWIENIA {
            get {
                return ResourceManager.GetString("DATA_WYSATWIENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_WYSTAWIENIA.
        /// </summary>
        internal static string DATA_WYSTAWIENIA {
            get {
                return ResourceManager.GetString("DATA_WYSTAWIENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ZAKOŃCZENIA_DELEGACJI.
        /// </summary>
        internal static string DATA_ZAKOŃCZENIA_DELEGACJI {
            get {
                return ResourceManager.GetString("DATA_ZAKOŃCZENIA_DELEGACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ZAKUPU.
        /// </summary>
        internal static string DATA_ZAKUPU {
            get {
                return ResourceManager.GetString("DATA_ZAKUPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ZAMKNIĘCIA.
        /// </summary>
        internal static string DATA_ZAMKNIĘCIA {
            get {
                return ResourceManager.GetString("DATA_ZAMKNIĘCIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DATA_ZAPISU.
        /// </summary>
        internal static string DATA_ZAPISU {
            get {
                return ResourceManager.GetString("DATA_ZAPISU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DEKLARACJA_KORYGUJĄCA.
        /// </summary>
        internal static string DEKLARACJA_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("DEKLARACJA_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_PRZENIESIENIA.
        /// </summary>
        internal static string DO_PRZENIESIENIA {
            get {
                return ResourceManager.GetString("DO_PRZENIESIENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_WYPŁATY.
        /// </summary>
        internal static string DO_WYPŁATY {
            get {
                return ResourceManager.GetString("DO_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_WYPŁATY_(WG_ELEMENTÓW).
        /// </summary>
        internal static string DO_WYPŁATY__WG_ELEMENTÓW_ {
            get {
                return ResourceManager.GetString("DO_WYPŁATY_(WG_ELEMENTÓW)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZAPŁATY.
        /// </summary>
        internal static string DO_ZAPŁATY {
            get {
                return ResourceManager.GetString("DO_ZAPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU.
        /// </summary>
        internal static string DO_ZWROTU {
            get {
                return ResourceManager.GetString("DO_ZWROTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_DO_15_DNI.
        /// </summary>
        internal static string DO_ZWROTU_DO_15_DNI {
            get {
                return ResourceManager.GetString("DO_ZWROTU_DO_15_DNI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_DO_180_DNI.
        /// </summary>
        internal static string DO_ZWROTU_DO_180_DNI {
            get {
                return ResourceManager.GetString("DO_ZWROTU_DO_180_DNI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_DO_25_DNI.
        /// </summary>
        internal static string DO_ZWROTU_DO_25_DNI {
            get {
                return ResourceManager.GetString("DO_ZWROTU_DO_25_DNI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_DO_40_DNI.
        /// </summary>
        internal static string DO_ZWROTU_DO_40_DNI {
            get {
                return ResourceManager.GetString("DO_ZWROTU_DO_40_DNI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_DO_60_DNI.
        /// </summary>
        internal static string DO_ZWROTU_DO_60_DNI {
            get {
                return ResourceManager.GetString("DO_ZWROTU_DO_60_DNI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DO_ZWROTU_NA_RACHUNEK_VAT.
        /// </summary>
        internal static string DO_ZWROTU_NA_RACHUNEK_VAT {
            get {
                return ResourceManager.GetString("DO_ZWROTU_NA_RACHUNEK_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOCELOWY.
        /// </summary>
        internal static string DOCELOWY {
            get {
                return ResourceManager.GetString("DOCELOWY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DODATKI_NIEOPODATKOWANE.
        /// </summary>
        internal static string DODATKI_NIEOPODATKOWANE {
            get {
                return ResourceManager.GetString("DODATKI_NIEOPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DODATKI_OPODATKOWANE.
        /// </summary>
        internal static string DODATKI_OPODATKOWANE {
            get {
                return ResourceManager.GetString("DODATKI_OPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DODATNIA.
        /// </summary>
        internal static string DODATNIA {
            get {
                return ResourceManager.GetString("DODATNIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT.
        /// </summary>
        internal static string DOKUMENT {
            get {
                return ResourceManager.GetString("DOKUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_&quot;LEWY&quot;.
        /// </summary>
        internal static string DOKUMENT__LEWY_ {
            get {
                return ResourceManager.GetString("DOKUMENT_\"LEWY\"", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_&quot;PRAWY&quot;.
        /// </summary>
        internal static string DOKUMENT__PRAWY_ {
            get {
                return ResourceManager.GetString("DOKUMENT_\"PRAWY\"", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_DELEGACJI.
        /// </summary>
        internal static string DOKUMENT_DELEGACJI {
            get {
                return ResourceManager.GetString("DOKUMENT_DELEGACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_KOMPENSATY.
        /// </summary>
        internal static string DOKUMENT_KOMPENSATY {
            get {
                return ResourceManager.GetString("DOKUMENT_KOMPENSATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_ROZLICZAJĄCY.
        /// </summary>
        internal static string DOKUMENT_ROZLICZAJĄCY {
            get {
                return ResourceManager.GetString("DOKUMENT_ROZLICZAJĄCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_ROZLICZANY.
        /// </summary>
        internal static string DOKUMENT_ROZLICZANY {
            get {
                return ResourceManager.GetString("DOKUMENT_ROZLICZANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENT_WEWNĘTRZNY.
        /// </summary>
        internal static string DOKUMENT_WEWNĘTRZNY {
            get {
                return ResourceManager.GetString("DOKUMENT_WEWNĘTRZNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOKUMENTU.
        /// </summary>
        internal static string DOKUMENTU {
            get {
                return ResourceManager.GetString("DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOPŁATA_NA_FP_I_FGŚP.
        /// </summary>
        internal static string DOPŁATA_NA_FP_I_FGŚP {
            get {
                return ResourceManager.GetString("DOPŁATA_NA_FP_I_FGŚP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOPŁATA_NA_UBEZPIECZENIA_SPOŁECZNE.
        /// </summary>
        internal static string DOPŁATA_NA_UBEZPIECZENIA_SPOŁECZNE {
            get {
                return ResourceManager.GetString("DOPŁATA_NA_UBEZPIECZENIA_SPOŁECZNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DOPŁATA_NA_UBEZPIECZENIE_ZDROWOTNE.
        /// </summary>
        internal static string DOPŁATA_NA_UBEZPIECZENIE_ZDROWOTNE {
            get {
                return ResourceManager.GetString("DOPŁATA_NA_UBEZPIECZENIE_ZDROWOTNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do DRA.
        /// </summary>
        internal static string DRA {
            get {
                return ResourceManager.GetString("DRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ELEMENTU.
        /// </summary>
        internal static string ELEMENTU {
            get {
                return ResourceManager.GetString("ELEMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do EMERYTALNA.
        /// </summary>
        internal static string EMERYTALNA {
            get {
                return ResourceManager.GetString("EMERYTALNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FA_FINALNE.
        /// </summary>
        internal static string FA_FINALNE {
            get {
                return ResourceManager.GetString("FA_FINALNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FA_ZALICZKOWE.
        /// </summary>
        internal static string FA_ZALICZKOWE {
            get {
                return ResourceManager.GetString("FA_ZALICZKOWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FEP.
        /// </summary>
        internal static string FEP {
            get {
                return ResourceManager.GetString("FEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FGŚP.
        /// </summary>
        internal static string FGŚP {
            get {
                return ResourceManager.GetString("FGŚP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FP.
        /// </summary>
        internal static string FP {
            get {
                return ResourceManager.GetString("FP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FUNKCJE_KONT.
        /// </summary>
        internal static string FUNKCJE_KONT {
            get {
                return ResourceManager.GetString("FUNKCJE_KONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do FUNKCJE_SYSTEMOWE.
        /// </summary>
        internal static string FUNKCJE_SYSTEMOWE {
            get {
                return ResourceManager.GetString("FUNKCJE_SYSTEMOWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do GRUPA.
        /// </summary>
        internal static string GRUPA {
            get {
                return ResourceManager.GetString("GRUPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do IDENTYFIKATOR_KSIĘGOWY.
        /// </summary>
        internal static string IDENTYFIKATOR_KSIĘGOWY {
            get {
                return ResourceManager.GetString("IDENTYFIKATOR_KSIĘGOWY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do IMIĘ.
        /// </summary>
        internal static string IMIĘ {
            get {
                return ResourceManager.GetString("IMIĘ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do JEST_KOD_JPK_V7.
        /// </summary>
        internal static string JEST_KOD_JPK_V7 {
            get {
                return ResourceManager.GetString("JEST_KOD_JPK_V7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do JEŻELI.
        /// </summary>
        internal static string JEŻELI {
            get {
                return ResourceManager.GetString("JEŻELI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA.
        /// </summary>
        internal static string KATEGORIA {
            get {
                return ResourceManager.GetString("KATEGORIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA_DOKUMENTU.
        /// </summary>
        internal static string KATEGORIA_DOKUMENTU {
            get {
                return ResourceManager.GetString("KATEGORIA_DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA_OGÓLNA.
        /// </summary>
        internal static string KATEGORIA_OGÓLNA {
            get {
                return ResourceManager.GetString("KATEGORIA_OGÓLNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA_POZYCJI.
        /// </summary>
        internal static string KATEGORIA_POZYCJI {
            get {
                return ResourceManager.GetString("KATEGORIA_POZYCJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA_SZCZEGÓŁOWA.
        /// </summary>
        internal static string KATEGORIA_SZCZEGÓŁOWA {
            get {
                return ResourceManager.GetString("KATEGORIA_SZCZEGÓŁOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA_WYPŁATY.
        /// </summary>
        internal static string KATEGORIA_WYPŁATY {
            get {
                return ResourceManager.GetString("KATEGORIA_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA2_OGÓLNA.
        /// </summary>
        internal static string KATEGORIA2_OGÓLNA {
            get {
                return ResourceManager.GetString("KATEGORIA2_OGÓLNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA2_POZYCJI.
        /// </summary>
        internal static string KATEGORIA2_POZYCJI {
            get {
                return ResourceManager.GetString("KATEGORIA2_POZYCJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KATEGORIA2_SZCZEGÓŁOWA.
        /// </summary>
        internal static string KATEGORIA2_SZCZEGÓŁOWA {
            get {
                return ResourceManager.GetString("KATEGORIA2_SZCZEGÓŁOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KIERUNEK_PRZEPŁYWU_PIENIĘDZY.
        /// </summary>
        internal static string KIERUNEK_PRZEPŁYWU_PIENIĘDZY {
            get {
                return ResourceManager.GetString("KIERUNEK_PRZEPŁYWU_PIENIĘDZY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOD.
        /// </summary>
        internal static string KOD {
            get {
                return ResourceManager.GetString("KOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOD_JPK_V7.
        /// </summary>
        internal static string KOD_JPK_V7 {
            get {
                return ResourceManager.GetString("KOD_JPK_V7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOD_PODMIOTU.
        /// </summary>
        internal static string KOD_PODMIOTU {
            get {
                return ResourceManager.GetString("KOD_PODMIOTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTA.
        /// </summary>
        internal static string KONTA {
            get {
                return ResourceManager.GetString("KONTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_1_ELEMENTU_WYMIARU.
        /// </summary>
        internal static string KONTO_1_ELEMENTU_WYMIARU {
            get {
                return ResourceManager.GetString("KONTO_1_ELEMENTU_WYMIARU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_1_PRACOWNIKA.
        /// </summary>
        internal static string KONTO_1_PRACOWNIKA {
            get {
                return ResourceManager.GetString("KONTO_1_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_2_ELEMENTU_WYMIARU.
        /// </summary>
        internal static string KONTO_2_ELEMENTU_WYMIARU {
            get {
                return ResourceManager.GetString("KONTO_2_ELEMENTU_WYMIARU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_2_PRACOWNIKA.
        /// </summary>
        internal static string KONTO_2_PRACOWNIKA {
            get {
                return ResourceManager.GetString("KONTO_2_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_DOKUMENTU_ROZLICZAJĄCEGO.
        /// </summary>
        internal static string KONTO_DOKUMENTU_ROZLICZAJĄCEGO {
            get {
                return ResourceManager.GetString("KONTO_DOKUMENTU_ROZLICZAJĄCEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_DOKUMENTU_ROZLICZANEGO.
        /// </summary>
        internal static string KONTO_DOKUMENTU_ROZLICZANEGO {
            get {
                return ResourceManager.GetString("KONTO_DOKUMENTU_ROZLICZANEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_DOSTAWCY.
        /// </summary>
        internal static string KONTO_DOSTAWCY {
            get {
                return ResourceManager.GetString("KONTO_DOSTAWCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_KASY_(RACHUNKU).
        /// </summary>
        internal static string KONTO_KASY__RACHUNKU_ {
            get {
                return ResourceManager.GetString("KONTO_KASY_(RACHUNKU)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_KOMPENSATY_MA.
        /// </summary>
        internal static string KONTO_KOMPENSATY_MA {
            get {
                return ResourceManager.GetString("KONTO_KOMPENSATY_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_KOMPENSATY_WN.
        /// </summary>
        internal static string KONTO_KOMPENSATY_WN {
            get {
                return ResourceManager.GetString("KONTO_KOMPENSATY_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_LOKALIZACJI.
        /// </summary>
        internal static string KONTO_LOKALIZACJI {
            get {
                return ResourceManager.GetString("KONTO_LOKALIZACJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MA.
        /// </summary>
        internal static string KONTO_MA {
            get {
                return ResourceManager.GetString("KONTO_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MA_GRUPY.
        /// </summary>
        internal static string KONTO_MA_GRUPY {
            get {
                return ResourceManager.GetString("KONTO_MA_GRUPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MA_KATEGORII.
        /// </summary>
        internal static string KONTO_MA_KATEGORII {
            get {
                return ResourceManager.GetString("KONTO_MA_KATEGORII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MA_KATEGORII2.
        /// </summary>
        internal static string KONTO_MA_KATEGORII2 {
            get {
                return ResourceManager.GetString("KONTO_MA_KATEGORII2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MAGAZYNU.
        /// </summary>
        internal static string KONTO_MAGAZYNU {
            get {
                return ResourceManager.GetString("KONTO_MAGAZYNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MAGAZYNU_DOCELOWEGO.
        /// </summary>
        internal static string KONTO_MAGAZYNU_DOCELOWEGO {
            get {
                return ResourceManager.GetString("KONTO_MAGAZYNU_DOCELOWEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_MAGAZYNU_POZYCJI.
        /// </summary>
        internal static string KONTO_MAGAZYNU_POZYCJI {
            get {
                return ResourceManager.GetString("KONTO_MAGAZYNU_POZYCJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_NA_DOKUMENCIE.
        /// </summary>
        internal static string KONTO_NA_DOKUMENCIE {
            get {
                return ResourceManager.GetString("KONTO_NA_DOKUMENCIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_ODBIORCY.
        /// </summary>
        internal static string KONTO_ODBIORCY {
            get {
                return ResourceManager.GetString("KONTO_ODBIORCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_PŁATNIKA_1.
        /// </summary>
        internal static string KONTO_PŁATNIKA_1 {
            get {
                return ResourceManager.GetString("KONTO_PŁATNIKA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_PŁATNIKA_2.
        /// </summary>
        internal static string KONTO_PŁATNIKA_2 {
            get {
                return ResourceManager.GetString("KONTO_PŁATNIKA_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_PROJEKTU.
        /// </summary>
        internal static string KONTO_PROJEKTU {
            get {
                return ResourceManager.GetString("KONTO_PROJEKTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_PRZECIWSTAWNE.
        /// </summary>
        internal static string KONTO_PRZECIWSTAWNE {
            get {
                return ResourceManager.GetString("KONTO_PRZECIWSTAWNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_RACHUNKU_KB.
        /// </summary>
        internal static string KONTO_RACHUNKU_KB {
            get {
                return ResourceManager.GetString("KONTO_RACHUNKU_KB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_ROZLICZENIA_MA.
        /// </summary>
        internal static string KONTO_ROZLICZENIA_MA {
            get {
                return ResourceManager.GetString("KONTO_ROZLICZENIA_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_ROZLICZENIA_WN.
        /// </summary>
        internal static string KONTO_ROZLICZENIA_WN {
            get {
                return ResourceManager.GetString("KONTO_ROZLICZENIA_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_RÓŻNICY_KURSOWEJ_MA.
        /// </summary>
        internal static string KONTO_RÓŻNICY_KURSOWEJ_MA {
            get {
                return ResourceManager.GetString("KONTO_RÓŻNICY_KURSOWEJ_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_RÓŻNICY_KURSOWEJ_WN.
        /// </summary>
        internal static string KONTO_RÓŻNICY_KURSOWEJ_WN {
            get {
                return ResourceManager.GetString("KONTO_RÓŻNICY_KURSOWEJ_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WALUTY_MA.
        /// </summary>
        internal static string KONTO_WALUTY_MA {
            get {
                return ResourceManager.GetString("KONTO_WALUTY_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WALUTY_WN.
        /// </summary>
        internal static string KONTO_WALUTY_WN {
            get {
                return ResourceManager.GetString("KONTO_WALUTY_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WN.
        /// </summary>
        internal static string KONTO_WN {
            get {
                return ResourceManager.GetString("KONTO_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WN_GRUPY.
        /// </summary>
        internal static string KONTO_WN_GRUPY {
            get {
                return ResourceManager.GetString("KONTO_WN_GRUPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WN_KATEGORII.
        /// </summary>
        internal static string KONTO_WN_KATEGORII {
            get {
                return ResourceManager.GetString("KONTO_WN_KATEGORII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WN_KATEGORII2.
        /// </summary>
        internal static string KONTO_WN_KATEGORII2 {
            get {
                return ResourceManager.GetString("KONTO_WN_KATEGORII2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KONTO_WYDZIAŁU.
        /// </summary>
        internal static string KONTO_WYDZIAŁU {
            get {
                return ResourceManager.GetString("KONTO_WYDZIAŁU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOREKTA_-_POZOSTAŁE.
        /// </summary>
        internal static string KOREKTA___POZOSTAŁE {
            get {
                return ResourceManager.GetString("KOREKTA_-_POZOSTAŁE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOREKTA_-_ŚRODKI_TRWAŁE.
        /// </summary>
        internal static string KOREKTA___ŚRODKI_TRWAŁE {
            get {
                return ResourceManager.GetString("KOREKTA_-_ŚRODKI_TRWAŁE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KOREKTA_ZBIORCZA.
        /// </summary>
        internal static string KOREKTA_ZBIORCZA {
            get {
                return ResourceManager.GetString("KOREKTA_ZBIORCZA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KŚT.
        /// </summary>
        internal static string KŚT {
            get {
                return ResourceManager.GetString("KŚT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA.
        /// </summary>
        internal static string KWOTA {
            get {
                return ResourceManager.GetString("KWOTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_BRUTTO.
        /// </summary>
        internal static string KWOTA_BRUTTO {
            get {
                return ResourceManager.GetString("KWOTA_BRUTTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_BRUTTO_BEZ_POTRĄCEŃ.
        /// </summary>
        internal static string KWOTA_BRUTTO_BEZ_POTRĄCEŃ {
            get {
                return ResourceManager.GetString("KWOTA_BRUTTO_BEZ_POTRĄCEŃ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_CELNA.
        /// </summary>
        internal static string KWOTA_CELNA {
            get {
                return ResourceManager.GetString("KWOTA_CELNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_DIETY.
        /// </summary>
        internal static string KWOTA_DIETY {
            get {
                return ResourceManager.GetString("KWOTA_DIETY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_DODATKOWA.
        /// </summary>
        internal static string KWOTA_DODATKOWA {
            get {
                return ResourceManager.GetString("KWOTA_DODATKOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_KOMPENSATY.
        /// </summary>
        internal static string KWOTA_KOMPENSATY {
            get {
                return ResourceManager.GetString("KWOTA_KOMPENSATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_KOSZTÓW.
        /// </summary>
        internal static string KWOTA_KOSZTÓW {
            get {
                return ResourceManager.GetString("KWOTA_KOSZTÓW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_KOSZTÓW_UŻYWANIA_POJAZDU.
        /// </summary>
        internal static string KWOTA_KOSZTÓW_UŻYWANIA_POJAZDU {
            get {
                return ResourceManager.GetString("KWOTA_KOSZTÓW_UŻYWANIA_POJAZDU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_KOSZTU.
        /// </summary>
        internal static string KWOTA_KOSZTU {
            get {
                return ResourceManager.GetString("KWOTA_KOSZTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_ODSETEK.
        /// </summary>
        internal static string KWOTA_ODSETEK {
            get {
                return ResourceManager.GetString("KWOTA_ODSETEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_OPISU.
        /// </summary>
        internal static string KWOTA_OPISU {
            get {
                return ResourceManager.GetString("KWOTA_OPISU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_PŁATNOŚCI.
        /// </summary>
        internal static string KWOTA_PŁATNOŚCI {
            get {
                return ResourceManager.GetString("KWOTA_PŁATNOŚCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_RAZEM.
        /// </summary>
        internal static string KWOTA_RAZEM {
            get {
                return ResourceManager.GetString("KWOTA_RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_ROZLICZENIA.
        /// </summary>
        internal static string KWOTA_ROZLICZENIA {
            get {
                return ResourceManager.GetString("KWOTA_ROZLICZENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_RYCZAŁTU_ZA_DOJAZDY.
        /// </summary>
        internal static string KWOTA_RYCZAŁTU_ZA_DOJAZDY {
            get {
                return ResourceManager.GetString("KWOTA_RYCZAŁTU_ZA_DOJAZDY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_RYCZAŁTU_ZA_DOJAZDY_Z/DO_DWORCA,_LOTNISKA.
        /// </summary>
        internal static string KWOTA_RYCZAŁTU_ZA_DOJAZDY_Z_DO_DWORCA__LOTNISKA {
            get {
                return ResourceManager.GetString("KWOTA_RYCZAŁTU_ZA_DOJAZDY_Z/DO_DWORCA,_LOTNISKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTA_RYCZAŁTU_ZA_NOCLEG.
        /// </summary>
        internal static string KWOTA_RYCZAŁTU_ZA_NOCLEG {
            get {
                return ResourceManager.GetString("KWOTA_RYCZAŁTU_ZA_NOCLEG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTY_DODATKOWE.
        /// </summary>
        internal static string KWOTY_DODATKOWE {
            get {
                return ResourceManager.GetString("KWOTY_DODATKOWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do KWOTY_VAT.
        /// </summary>
        internal static string KWOTY_VAT {
            get {
                return ResourceManager.GetString("KWOTY_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ŁĄCZNA_SKŁADKA.
        /// </summary>
        internal static string ŁĄCZNA_SKŁADKA {
            get {
                return ResourceManager.GetString("ŁĄCZNA_SKŁADKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do LISTA_PŁAC.
        /// </summary>
        internal static string LISTA_PŁAC {
            get {
                return ResourceManager.GetString("LISTA_PŁAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do LISTA_PŁAC_KORYGUJĄCA.
        /// </summary>
        internal static string LISTA_PŁAC_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("LISTA_PŁAC_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do LISTA_PŁAC_ODDELEGOWANYCH.
        /// </summary>
        internal static string LISTA_PŁAC_ODDELEGOWANYCH {
            get {
                return ResourceManager.GetString("LISTA_PŁAC_ODDELEGOWANYCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do LOKALIZACJA.
        /// </summary>
        internal static string LOKALIZACJA {
            get {
                return ResourceManager.GetString("LOKALIZACJA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MAGAZYN.
        /// </summary>
        internal static string MAGAZYN {
            get {
                return ResourceManager.GetString("MAGAZYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MAGAZYN_DOCELOWY.
        /// </summary>
        internal static string MAGAZYN_DOCELOWY {
            get {
                return ResourceManager.GetString("MAGAZYN_DOCELOWY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MAGAZYN_POZYCJA.
        /// </summary>
        internal static string MAGAZYN_POZYCJA {
            get {
                return ResourceManager.GetString("MAGAZYN_POZYCJA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MAGAZYN_ŹRÓDŁOWY.
        /// </summary>
        internal static string MAGAZYN_ŹRÓDŁOWY {
            get {
                return ResourceManager.GetString("MAGAZYN_ŹRÓDŁOWY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MASKA.
        /// </summary>
        internal static string MASKA {
            get {
                return ResourceManager.GetString("MASKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MIEJSCE.
        /// </summary>
        internal static string MIEJSCE {
            get {
                return ResourceManager.GetString("MIEJSCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do MIEJSCE_DOCELOWE.
        /// </summary>
        internal static string MIEJSCE_DOCELOWE {
            get {
                return ResourceManager.GetString("MIEJSCE_DOCELOWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NADWYŻKA_WPŁAT.
        /// </summary>
        internal static string NADWYŻKA_WPŁAT {
            get {
                return ResourceManager.GetString("NADWYŻKA_WPŁAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NAGŁÓWEK.
        /// </summary>
        internal static string NAGŁÓWEK {
            get {
                return ResourceManager.GetString("NAGŁÓWEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NAGŁÓWKA.
        /// </summary>
        internal static string NAGŁÓWKA {
            get {
                return ResourceManager.GetString("NAGŁÓWKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NALEŻNA_ZALICZKA.
        /// </summary>
        internal static string NALEŻNA_ZALICZKA {
            get {
                return ResourceManager.GetString("NALEŻNA_ZALICZKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NAZWA.
        /// </summary>
        internal static string NAZWA {
            get {
                return ResourceManager.GetString("NAZWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NAZWA_Z_WYPŁATY.
        /// </summary>
        internal static string NAZWA_Z_WYPŁATY {
            get {
                return ResourceManager.GetString("NAZWA_Z_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NAZWISKO.
        /// </summary>
        internal static string NAZWISKO {
            get {
                return ResourceManager.GetString("NAZWISKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO.
        /// </summary>
        internal static string NETTO {
            get {
                return ResourceManager.GetString("NETTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_0%.
        /// </summary>
        internal static string NETTO_0_ {
            get {
                return ResourceManager.GetString("NETTO_0%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_12%.
        /// </summary>
        internal static string NETTO_12_ {
            get {
                return ResourceManager.GetString("NETTO_12%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_22%.
        /// </summary>
        internal static string NETTO_22_ {
            get {
                return ResourceManager.GetString("NETTO_22%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_23%.
        /// </summary>
        internal static string NETTO_23_ {
            get {
                return ResourceManager.GetString("NETTO_23%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_3%.
        /// </summary>
        internal static string NETTO_3_ {
            get {
                return ResourceManager.GetString("NETTO_3%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_4%.
        /// </summary>
        internal static string NETTO_4_ {
            get {
                return ResourceManager.GetString("NETTO_4%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_5%.
        /// </summary>
        internal static string NETTO_5_ {
            get {
                return ResourceManager.GetString("NETTO_5%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_6%.
        /// </summary>
        internal static string NETTO_6_ {
            get {
                return ResourceManager.GetString("NETTO_6%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_7%.
        /// </summary>
        internal static string NETTO_7_ {
            get {
                return ResourceManager.GetString("NETTO_7%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_8%.
        /// </summary>
        internal static string NETTO_8_ {
            get {
                return ResourceManager.GetString("NETTO_8%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_NIE_PODLEGA.
        /// </summary>
        internal static string NETTO_NIE_PODLEGA {
            get {
                return ResourceManager.GetString("NETTO_NIE_PODLEGA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_RAZEM.
        /// </summary>
        internal static string NETTO_RAZEM {
            get {
                return ResourceManager.GetString("NETTO_RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_ZANIŻONE.
        /// </summary>
        internal static string NETTO_ZANIŻONE {
            get {
                return ResourceManager.GetString("NETTO_ZANIŻONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NETTO_ZWOLNIONE.
        /// </summary>
        internal static string NETTO_ZWOLNIONE {
            get {
                return ResourceManager.GetString("NETTO_ZWOLNIONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NIE_PODLEGA.
        /// </summary>
        internal static string NIE_PODLEGA {
            get {
                return ResourceManager.GetString("NIE_PODLEGA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NR_DOKUMENTU.
        /// </summary>
        internal static string NR_DOKUMENTU {
            get {
                return ResourceManager.GetString("NR_DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NR_INWENTARZOWY.
        /// </summary>
        internal static string NR_INWENTARZOWY {
            get {
                return ResourceManager.GetString("NR_INWENTARZOWY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NR_LISTY_PŁAC.
        /// </summary>
        internal static string NR_LISTY_PŁAC {
            get {
                return ResourceManager.GetString("NR_LISTY_PŁAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NR_WYPŁATY.
        /// </summary>
        internal static string NR_WYPŁATY {
            get {
                return ResourceManager.GetString("NR_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER.
        /// </summary>
        internal static string NUMER {
            get {
                return ResourceManager.GetString("NUMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER_DOKUMENTU_ROZLICZAJĄCEGO.
        /// </summary>
        internal static string NUMER_DOKUMENTU_ROZLICZAJĄCEGO {
            get {
                return ResourceManager.GetString("NUMER_DOKUMENTU_ROZLICZAJĄCEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER_DOKUMENTU_ROZLICZANEGO.
        /// </summary>
        internal static string NUMER_DOKUMENTU_ROZLICZANEGO {
            get {
                return ResourceManager.GetString("NUMER_DOKUMENTU_ROZLICZANEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER_KOLUMNY.
        /// </summary>
        internal static string NUMER_KOLUMNY {
            get {
                return ResourceManager.GetString("NUMER_KOLUMNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER_OBCY.
        /// </summary>
        internal static string NUMER_OBCY {
            get {
                return ResourceManager.GetString("NUMER_OBCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do NUMER_WŁASNY.
        /// </summary>
        internal static string NUMER_WŁASNY {
            get {
                return ResourceManager.GetString("NUMER_WŁASNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OBCY.
        /// </summary>
        internal static string OBCY {
            get {
                return ResourceManager.GetString("OBCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OBROTY_MA.
        /// </summary>
        internal static string OBROTY_MA {
            get {
                return ResourceManager.GetString("OBROTY_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OBROTY_NARASTAJĄCO_MA.
        /// </summary>
        internal static string OBROTY_NARASTAJĄCO_MA {
            get {
                return ResourceManager.GetString("OBROTY_NARASTAJĄCO_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OBROTY_NARASTAJĄCO_WN.
        /// </summary>
        internal static string OBROTY_NARASTAJĄCO_WN {
            get {
                return ResourceManager.GetString("OBROTY_NARASTAJĄCO_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OBROTY_WN.
        /// </summary>
        internal static string OBROTY_WN {
            get {
                return ResourceManager.GetString("OBROTY_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ODLICZENIA_VAT.
        /// </summary>
        internal static string ODLICZENIA_VAT {
            get {
                return ResourceManager.GetString("ODLICZENIA_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ODSETKI.
        /// </summary>
        internal static string ODSETKI {
            get {
                return ResourceManager.GetString("ODSETKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ODSETKI_OD_ŚRODKÓW_TRWAŁYCH.
        /// </summary>
        internal static string ODSETKI_OD_ŚRODKÓW_TRWAŁYCH {
            get {
                return ResourceManager.GetString("ODSETKI_OD_ŚRODKÓW_TRWAŁYCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OGRANICZENIE_POBORU_ZALICZEK.
        /// </summary>
        internal static string OGRANICZENIE_POBORU_ZALICZEK {
            get {
                return ResourceManager.GetString("OGRANICZENIE_POBORU_ZALICZEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OKRES_WYPŁATY.
        /// </summary>
        internal static string OKRES_WYPŁATY {
            get {
                return ResourceManager.GetString("OKRES_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS.
        /// </summary>
        internal static string OPIS {
            get {
                return ResourceManager.GetString("OPIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_ANALITYCZNY.
        /// </summary>
        internal static string OPIS_ANALITYCZNY {
            get {
                return ResourceManager.GetString("OPIS_ANALITYCZNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_DOKUMENTU.
        /// </summary>
        internal static string OPIS_DOKUMENTU {
            get {
                return ResourceManager.GetString("OPIS_DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_KATEGORII.
        /// </summary>
        internal static string OPIS_KATEGORII {
            get {
                return ResourceManager.GetString("OPIS_KATEGORII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_KATEGORII2.
        /// </summary>
        internal static string OPIS_KATEGORII2 {
            get {
                return ResourceManager.GetString("OPIS_KATEGORII2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_LISTY_PŁAC.
        /// </summary>
        internal static string OPIS_LISTY_PŁAC {
            get {
                return ResourceManager.GetString("OPIS_LISTY_PŁAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS_WYPŁATY.
        /// </summary>
        internal static string OPIS_WYPŁATY {
            get {
                return ResourceManager.GetString("OPIS_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OPIS2.
        /// </summary>
        internal static string OPIS2 {
            get {
                return ResourceManager.GetString("OPIS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do OSTATNI_ELEMENT_POZYCJI_WYMIARU.
        /// </summary>
        internal static string OSTATNI_ELEMENT_POZYCJI_WYMIARU {
            get {
                return ResourceManager.GetString("OSTATNI_ELEMENT_POZYCJI_WYMIARU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PER_SALDO.
        /// </summary>
        internal static string PER_SALDO {
            get {
                return ResourceManager.GetString("PER_SALDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PIT-4.
        /// </summary>
        internal static string PIT_4 {
            get {
                return ResourceManager.GetString("PIT-4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PIT-5/5L/36/36L.
        /// </summary>
        internal static string PIT_5_5L_36_36L {
            get {
                return ResourceManager.GetString("PIT-5/5L/36/36L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PIT-5/5L/36/36L_KORYGUJĄCA.
        /// </summary>
        internal static string PIT_5_5L_36_36L_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("PIT-5/5L/36/36L_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PIT-8A.
        /// </summary>
        internal static string PIT_8A {
            get {
                return ResourceManager.GetString("PIT-8A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PŁATNIK.
        /// </summary>
        internal static string PŁATNIK {
            get {
                return ResourceManager.GetString("PŁATNIK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PŁATNOŚĆ_VAT_W_PLN.
        /// </summary>
        internal static string PŁATNOŚĆ_VAT_W_PLN {
            get {
                return ResourceManager.GetString("PŁATNOŚĆ_VAT_W_PLN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PŁATNOŚCI.
        /// </summary>
        internal static string PŁATNOŚCI {
            get {
                return ResourceManager.GetString("PŁATNOŚCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POBRANY_PODATEK.
        /// </summary>
        internal static string POBRANY_PODATEK {
            get {
                return ResourceManager.GetString("POBRANY_PODATEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK.
        /// </summary>
        internal static string PODATEK {
            get {
                return ResourceManager.GetString("PODATEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_-_UTRATA_ZWOLNIENIA.
        /// </summary>
        internal static string PODATEK___UTRATA_ZWOLNIENIA {
            get {
                return ResourceManager.GetString("PODATEK_-_UTRATA_ZWOLNIENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_LIKWIDACYJNY.
        /// </summary>
        internal static string PODATEK_LIKWIDACYJNY {
            get {
                return ResourceManager.GetString("PODATEK_LIKWIDACYJNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_NALEŻNY.
        /// </summary>
        internal static string PODATEK_NALEŻNY {
            get {
                return ResourceManager.GetString("PODATEK_NALEŻNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_NALEŻNY_PO_ODLICZENIACH.
        /// </summary>
        internal static string PODATEK_NALEŻNY_PO_ODLICZENIACH {
            get {
                return ResourceManager.GetString("PODATEK_NALEŻNY_PO_ODLICZENIACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_OD_ŚRODKÓW_TRWAŁYCH.
        /// </summary>
        internal static string PODATEK_OD_ŚRODKÓW_TRWAŁYCH {
            get {
                return ResourceManager.GetString("PODATEK_OD_ŚRODKÓW_TRWAŁYCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATEK_ODLICZONY.
        /// </summary>
        internal static string PODATEK_ODLICZONY {
            get {
                return ResourceManager.GetString("PODATEK_ODLICZONY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODATNIK.
        /// </summary>
        internal static string PODATNIK {
            get {
                return ResourceManager.GetString("PODATNIK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODMIOT.
        /// </summary>
        internal static string PODMIOT {
            get {
                return ResourceManager.GetString("PODMIOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PODSTAWA.
        /// </summary>
        internal static string PODSTAWA {
            get {
                return ResourceManager.GetString("PODSTAWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POTRĄCENIA.
        /// </summary>
        internal static string POTRĄCENIA {
            get {
                return ResourceManager.GetString("POTRĄCENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POTRĄCENIE.
        /// </summary>
        internal static string POTRĄCENIE {
            get {
                return ResourceManager.GetString("POTRĄCENIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POTRĄCENIE_NIEOPODATKOWANE.
        /// </summary>
        internal static string POTRĄCENIE_NIEOPODATKOWANE {
            get {
                return ResourceManager.GetString("POTRĄCENIE_NIEOPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POTRĄCENIE_OPODATKOWANE.
        /// </summary>
        internal static string POTRĄCENIE_OPODATKOWANE {
            get {
                return ResourceManager.GetString("POTRĄCENIE_OPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POTRĄCONE_WYNAGRODZENIE.
        /// </summary>
        internal static string POTRĄCONE_WYNAGRODZENIE {
            get {
                return ResourceManager.GetString("POTRĄCONE_WYNAGRODZENIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POZOSTAJE.
        /// </summary>
        internal static string POZOSTAJE {
            get {
                return ResourceManager.GetString("POZOSTAJE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POZYCJA_WYMIARU.
        /// </summary>
        internal static string POZYCJA_WYMIARU {
            get {
                return ResourceManager.GetString("POZYCJA_WYMIARU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POZYCJE.
        /// </summary>
        internal static string POZYCJE {
            get {
                return ResourceManager.GetString("POZYCJE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POZYCJI.
        /// </summary>
        internal static string POZYCJI {
            get {
                return ResourceManager.GetString("POZYCJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POZYCJI2.
        /// </summary>
        internal static string POZYCJI2 {
            get {
                return ResourceManager.GetString("POZYCJI2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do POŻYCZKA.
        /// </summary>
        internal static string POŻYCZKA {
            get {
                return ResourceManager.GetString("POŻYCZKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PPK_FIRMY.
        /// </summary>
        internal static string PPK_FIRMY {
            get {
                return ResourceManager.GetString("PPK_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PPK_PŁATNIKA.
        /// </summary>
        internal static string PPK_PŁATNIKA {
            get {
                return ResourceManager.GetString("PPK_PŁATNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PPK_PRACOWNICZE_PLANY_KAPITAŁOWE.
        /// </summary>
        internal static string PPK_PRACOWNICZE_PLANY_KAPITAŁOWE {
            get {
                return ResourceManager.GetString("PPK_PRACOWNICZE_PLANY_KAPITAŁOWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PPK_PRACOWNIKA.
        /// </summary>
        internal static string PPK_PRACOWNIKA {
            get {
                return ResourceManager.GetString("PPK_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PPK_UBEZPIECZONEGO.
        /// </summary>
        internal static string PPK_UBEZPIECZONEGO {
            get {
                return ResourceManager.GetString("PPK_UBEZPIECZONEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRACOWNIK.
        /// </summary>
        internal static string PRACOWNIK {
            get {
                return ResourceManager.GetString("PRACOWNIK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PROJEKT.
        /// </summary>
        internal static string PROJEKT {
            get {
                return ResourceManager.GetString("PROJEKT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRZENIESIENIE_Z_POPRZEDNIEJ.
        /// </summary>
        internal static string PRZENIESIENIE_Z_POPRZEDNIEJ {
            get {
                return ResourceManager.GetString("PRZENIESIENIE_Z_POPRZEDNIEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRZYCHÓD.
        /// </summary>
        internal static string PRZYCHÓD {
            get {
                return ResourceManager.GetString("PRZYCHÓD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRZYROST_SALDA.
        /// </summary>
        internal static string PRZYROST_SALDA {
            get {
                return ResourceManager.GetString("PRZYROST_SALDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRZYROST_SALDA_MA.
        /// </summary>
        internal static string PRZYROST_SALDA_MA {
            get {
                return ResourceManager.GetString("PRZYROST_SALDA_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do PRZYROST_SALDA_WN.
        /// </summary>
        internal static string PRZYROST_SALDA_WN {
            get {
                return ResourceManager.GetString("PRZYROST_SALDA_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RACHUNEK.
        /// </summary>
        internal static string RACHUNEK {
            get {
                return ResourceManager.GetString("RACHUNEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RAZEM.
        /// </summary>
        internal static string RAZEM {
            get {
                return ResourceManager.GetString("RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_CHOROBOWYCH_-_PFRON.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_CHOROBOWYCH___PFRON {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_CHOROBOWYCH_-_PFRON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_EMERYTALNYCH_-_BUDŻET.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_EMERYTALNYCH___BUDŻET {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_EMERYTALNYCH_-_BUDŻET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_EMERYTALNYCH_-_PFRON.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_EMERYTALNYCH___PFRON {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_EMERYTALNYCH_-_PFRON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_RENTOWYCH_-_BUDŻET.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_RENTOWYCH___BUDŻET {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_RENTOWYCH_-_BUDŻET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_RENTOWYCH_-_PFRON.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_RENTOWYCH___PFRON {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_RENTOWYCH_-_PFRON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REFUNDACJA_SKŁADEK_WYPADKOWYCH_-_PFRON.
        /// </summary>
        internal static string REFUNDACJA_SKŁADEK_WYPADKOWYCH___PFRON {
            get {
                return ResourceManager.GetString("REFUNDACJA_SKŁADEK_WYPADKOWYCH_-_PFRON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do REJESTR.
        /// </summary>
        internal static string REJESTR {
            get {
                return ResourceManager.GetString("REJESTR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RENTOWA.
        /// </summary>
        internal static string RENTOWA {
            get {
                return ResourceManager.GetString("RENTOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RODZAJ_FA.
        /// </summary>
        internal static string RODZAJ_FA {
            get {
                return ResourceManager.GetString("RODZAJ_FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RODZAJ_SPRZEDAŻY.
        /// </summary>
        internal static string RODZAJ_SPRZEDAŻY {
            get {
                return ResourceManager.GetString("RODZAJ_SPRZEDAŻY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RODZAJ_ZAKUPU.
        /// </summary>
        internal static string RODZAJ_ZAKUPU {
            get {
                return ResourceManager.GetString("RODZAJ_ZAKUPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ROR.
        /// </summary>
        internal static string ROR {
            get {
                return ResourceManager.GetString("ROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ROZCHÓD.
        /// </summary>
        internal static string ROZCHÓD {
            get {
                return ResourceManager.GetString("ROZCHÓD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ROZLICZENIA.
        /// </summary>
        internal static string ROZLICZENIA {
            get {
                return ResourceManager.GetString("ROZLICZENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ROZLICZONA.
        /// </summary>
        internal static string ROZLICZONA {
            get {
                return ResourceManager.GetString("ROZLICZONA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ROZNA_BILANSOWA_KOSZTOWA.
        /// </summary>
        internal static string ROZNA_BILANSOWA_KOSZTOWA {
            get {
                return ResourceManager.GetString("ROZNA_BILANSOWA_KOSZTOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RÓŻNICA_KURSOWA.
        /// </summary>
        internal static string RÓŻNICA_KURSOWA {
            get {
                return ResourceManager.GetString("RÓŻNICA_KURSOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RÓŻNICA_KURSOWA_DODATNIA.
        /// </summary>
        internal static string RÓŻNICA_KURSOWA_DODATNIA {
            get {
                return ResourceManager.GetString("RÓŻNICA_KURSOWA_DODATNIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do RÓŻNICA_KURSOWA_UJEMNA.
        /// </summary>
        internal static string RÓŻNICA_KURSOWA_UJEMNA {
            get {
                return ResourceManager.GetString("RÓŻNICA_KURSOWA_UJEMNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SALDO_MA.
        /// </summary>
        internal static string SALDO_MA {
            get {
                return ResourceManager.GetString("SALDO_MA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SALDO_WN.
        /// </summary>
        internal static string SALDO_WN {
            get {
                return ResourceManager.GetString("SALDO_WN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_CHOROBOWA_FIRMY.
        /// </summary>
        internal static string SKŁADKA_CHOROBOWA_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_CHOROBOWA_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_CHOROBOWA_PRACOWNIKA.
        /// </summary>
        internal static string SKŁADKA_CHOROBOWA_PRACOWNIKA {
            get {
                return ResourceManager.GetString("SKŁADKA_CHOROBOWA_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_EMERYTALNA_FIRMY.
        /// </summary>
        internal static string SKŁADKA_EMERYTALNA_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_EMERYTALNA_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_EMERYTALNA_PRACOWNIKA.
        /// </summary>
        internal static string SKŁADKA_EMERYTALNA_PRACOWNIKA {
            get {
                return ResourceManager.GetString("SKŁADKA_EMERYTALNA_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_FEP_FIRMY.
        /// </summary>
        internal static string SKŁADKA_FEP_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_FEP_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_FGŚP_FIRMY.
        /// </summary>
        internal static string SKŁADKA_FGŚP_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_FGŚP_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_FP_FIRMY.
        /// </summary>
        internal static string SKŁADKA_FP_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_FP_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_RENTOWA_FIRMY.
        /// </summary>
        internal static string SKŁADKA_RENTOWA_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_RENTOWA_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_RENTOWA_PRACOWNIKA.
        /// </summary>
        internal static string SKŁADKA_RENTOWA_PRACOWNIKA {
            get {
                return ResourceManager.GetString("SKŁADKA_RENTOWA_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_WYPADKOWA_FIRMY.
        /// </summary>
        internal static string SKŁADKA_WYPADKOWA_FIRMY {
            get {
                return ResourceManager.GetString("SKŁADKA_WYPADKOWA_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKA_WYPADKOWA_PRACOWNIKA.
        /// </summary>
        internal static string SKŁADKA_WYPADKOWA_PRACOWNIKA {
            get {
                return ResourceManager.GetString("SKŁADKA_WYPADKOWA_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_FEP.
        /// </summary>
        internal static string SKŁADKI_NA_FEP {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_FEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_FGŚP.
        /// </summary>
        internal static string SKŁADKI_NA_FGŚP {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_FGŚP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_FP.
        /// </summary>
        internal static string SKŁADKI_NA_FP {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_FP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_UBEZPIECZNIE_EMERYTALNE_PŁATNIKA.
        /// </summary>
        internal static string SKŁADKI_NA_UBEZPIECZNIE_EMERYTALNE_PŁATNIKA {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_UBEZPIECZNIE_EMERYTALNE_PŁATNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_UBEZPIECZNIE_RENTOWE_PŁATNIKA.
        /// </summary>
        internal static string SKŁADKI_NA_UBEZPIECZNIE_RENTOWE_PŁATNIKA {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_UBEZPIECZNIE_RENTOWE_PŁATNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_NA_UBEZPIECZNIE_WYPADKOWE_PŁATNIKA.
        /// </summary>
        internal static string SKŁADKI_NA_UBEZPIECZNIE_WYPADKOWE_PŁATNIKA {
            get {
                return ResourceManager.GetString("SKŁADKI_NA_UBEZPIECZNIE_WYPADKOWE_PŁATNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_PŁATNIKA.
        /// </summary>
        internal static string SKŁADKI_PŁATNIKA {
            get {
                return ResourceManager.GetString("SKŁADKI_PŁATNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADKI_UBEZPIECZONEGO.
        /// </summary>
        internal static string SKŁADKI_UBEZPIECZONEGO {
            get {
                return ResourceManager.GetString("SKŁADKI_UBEZPIECZONEGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADNIKI.
        /// </summary>
        internal static string SKŁADNIKI {
            get {
                return ResourceManager.GetString("SKŁADNIKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKŁADNIKI_DODATNIE.
        /// </summary>
        internal static string SKŁADNIKI_DODATNIE {
            get {
                return ResourceManager.GetString("SKŁADNIKI_DODATNIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SKRÓT.
        /// </summary>
        internal static string SKRÓT {
            get {
                return ResourceManager.GetString("SKRÓT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ŚRODEK_TRWAŁY.
        /// </summary>
        internal static string ŚRODEK_TRWAŁY {
            get {
                return ResourceManager.GetString("ŚRODEK_TRWAŁY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ŚRODKI_TRWAŁE_I_WNIP.
        /// </summary>
        internal static string ŚRODKI_TRWAŁE_I_WNIP {
            get {
                return ResourceManager.GetString("ŚRODKI_TRWAŁE_I_WNIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do STANOWI_KOSZT_PRACODAWCY.
        /// </summary>
        internal static string STANOWI_KOSZT_PRACODAWCY {
            get {
                return ResourceManager.GetString("STANOWI_KOSZT_PRACODAWCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SUMA_ELEMENTÓW_BEZ_POTRĄCEŃ.
        /// </summary>
        internal static string SUMA_ELEMENTÓW_BEZ_POTRĄCEŃ {
            get {
                return ResourceManager.GetString("SUMA_ELEMENTÓW_BEZ_POTRĄCEŃ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SUMA_ELEMENTÓW_WYPŁAT.
        /// </summary>
        internal static string SUMA_ELEMENTÓW_WYPŁAT {
            get {
                return ResourceManager.GetString("SUMA_ELEMENTÓW_WYPŁAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SUMA_NALEŻNYCH_ZALICZEK_OD_POCZĄTKU_ROKU.
        /// </summary>
        internal static string SUMA_NALEŻNYCH_ZALICZEK_OD_POCZĄTKU_ROKU {
            get {
                return ResourceManager.GetString("SUMA_NALEŻNYCH_ZALICZEK_OD_POCZĄTKU_ROKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SYMBOL.
        /// </summary>
        internal static string SYMBOL {
            get {
                return ResourceManager.GetString("SYMBOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SYMBOL_DOKUMENTU.
        /// </summary>
        internal static string SYMBOL_DOKUMENTU {
            get {
                return ResourceManager.GetString("SYMBOL_DOKUMENTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do SZABLON.
        /// </summary>
        internal static string SZABLON {
            get {
                return ResourceManager.GetString("SZABLON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TERMIN_PŁATNOŚCI.
        /// </summary>
        internal static string TERMIN_PŁATNOŚCI {
            get {
                return ResourceManager.GetString("TERMIN_PŁATNOŚCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TERMIN_PŁATNOŚCI_KOSZTÓW_DODATKOWYCH.
        /// </summary>
        internal static string TERMIN_PŁATNOŚCI_KOSZTÓW_DODATKOWYCH {
            get {
                return ResourceManager.GetString("TERMIN_PŁATNOŚCI_KOSZTÓW_DODATKOWYCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TERMIN_PŁATNOŚCI_ODSETEK.
        /// </summary>
        internal static string TERMIN_PŁATNOŚCI_ODSETEK {
            get {
                return ResourceManager.GetString("TERMIN_PŁATNOŚCI_ODSETEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TOWAR.
        /// </summary>
        internal static string TOWAR {
            get {
                return ResourceManager.GetString("TOWAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TYP.
        /// </summary>
        internal static string TYP {
            get {
                return ResourceManager.GetString("TYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TYP_PODMIOTU.
        /// </summary>
        internal static string TYP_PODMIOTU {
            get {
                return ResourceManager.GetString("TYP_PODMIOTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TYP_ROZLICZENIA.
        /// </summary>
        internal static string TYP_ROZLICZENIA {
            get {
                return ResourceManager.GetString("TYP_ROZLICZENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TYP_WYPŁATY.
        /// </summary>
        internal static string TYP_WYPŁATY {
            get {
                return ResourceManager.GetString("TYP_WYPŁATY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do TYP_ZALICZKOBIORCY.
        /// </summary>
        internal static string TYP_ZALICZKOBIORCY {
            get {
                return ResourceManager.GetString("TYP_ZALICZKOBIORCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do UBEZPIECZENIE_ZDROWOTNE.
        /// </summary>
        internal static string UBEZPIECZENIE_ZDROWOTNE {
            get {
                return ResourceManager.GetString("UBEZPIECZENIE_ZDROWOTNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do UJEMNA.
        /// </summary>
        internal static string UJEMNA {
            get {
                return ResourceManager.GetString("UJEMNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ULGA_30%.
        /// </summary>
        internal static string ULGA_30_ {
            get {
                return ResourceManager.GetString("ULGA_30%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do UMORZENIE.
        /// </summary>
        internal static string UMORZENIE {
            get {
                return ResourceManager.GetString("UMORZENIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT.
        /// </summary>
        internal static string VAT {
            get {
                return ResourceManager.GetString("VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_12%.
        /// </summary>
        internal static string VAT_12_ {
            get {
                return ResourceManager.GetString("VAT_12%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_22%.
        /// </summary>
        internal static string VAT_22_ {
            get {
                return ResourceManager.GetString("VAT_22%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_23%.
        /// </summary>
        internal static string VAT_23_ {
            get {
                return ResourceManager.GetString("VAT_23%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_3%.
        /// </summary>
        internal static string VAT_3_ {
            get {
                return ResourceManager.GetString("VAT_3%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_4%.
        /// </summary>
        internal static string VAT_4_ {
            get {
                return ResourceManager.GetString("VAT_4%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_5%.
        /// </summary>
        internal static string VAT_5_ {
            get {
                return ResourceManager.GetString("VAT_5%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_6%.
        /// </summary>
        internal static string VAT_6_ {
            get {
                return ResourceManager.GetString("VAT_6%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-7.
        /// </summary>
        internal static string VAT_7 {
            get {
                return ResourceManager.GetString("VAT-7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_7%.
        /// </summary>
        internal static string VAT_7_ {
            get {
                return ResourceManager.GetString("VAT_7%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-7_KORYGUJĄCA.
        /// </summary>
        internal static string VAT_7_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("VAT-7_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-8.
        /// </summary>
        internal static string VAT_8 {
            get {
                return ResourceManager.GetString("VAT-8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_8%.
        /// </summary>
        internal static string VAT_8_ {
            get {
                return ResourceManager.GetString("VAT_8%", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-8_KORYGUJĄCA.
        /// </summary>
        internal static string VAT_8_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("VAT-8_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-9M.
        /// </summary>
        internal static string VAT_9M {
            get {
                return ResourceManager.GetString("VAT-9M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT-9M_KORYGUJĄCA.
        /// </summary>
        internal static string VAT_9M_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("VAT-9M_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_DO_VAT.
        /// </summary>
        internal static string VAT_DO_VAT {
            get {
                return ResourceManager.GetString("VAT_DO_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_RAZEM.
        /// </summary>
        internal static string VAT_RAZEM {
            get {
                return ResourceManager.GetString("VAT_RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VAT_ZANIŻONY.
        /// </summary>
        internal static string VAT_ZANIŻONY {
            get {
                return ResourceManager.GetString("VAT_ZANIŻONY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do VIU_DO.
        /// </summary>
        internal static string VIU_DO {
            get {
                return ResourceManager.GetString("VIU_DO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do W_WALUCIE.
        /// </summary>
        internal static string W_WALUCIE {
            get {
                return ResourceManager.GetString("W_WALUCIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WALUTA.
        /// </summary>
        internal static string WALUTA {
            get {
                return ResourceManager.GetString("WALUTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WALUTA_ETAPU.
        /// </summary>
        internal static string WALUTA_ETAPU {
            get {
                return ResourceManager.GetString("WALUTA_ETAPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WALUTA_PŁATNOŚCI.
        /// </summary>
        internal static string WALUTA_PŁATNOŚCI {
            get {
                return ResourceManager.GetString("WALUTA_PŁATNOŚCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ.
        /// </summary>
        internal static string WARTOŚĆ {
            get {
                return ResourceManager.GetString("WARTOŚĆ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_AKCYZY.
        /// </summary>
        internal static string WARTOŚĆ_AKCYZY {
            get {
                return ResourceManager.GetString("WARTOŚĆ_AKCYZY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_ATRYBUTU.
        /// </summary>
        internal static string WARTOŚĆ_ATRYBUTU {
            get {
                return ResourceManager.GetString("WARTOŚĆ_ATRYBUTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_BEZWZGLĘDNA.
        /// </summary>
        internal static string WARTOŚĆ_BEZWZGLĘDNA {
            get {
                return ResourceManager.GetString("WARTOŚĆ_BEZWZGLĘDNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_BILANSOWA.
        /// </summary>
        internal static string WARTOŚĆ_BILANSOWA {
            get {
                return ResourceManager.GetString("WARTOŚĆ_BILANSOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_BRUTTO.
        /// </summary>
        internal static string WARTOŚĆ_BRUTTO {
            get {
                return ResourceManager.GetString("WARTOŚĆ_BRUTTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_KOSZTOWA.
        /// </summary>
        internal static string WARTOŚĆ_KOSZTOWA {
            get {
                return ResourceManager.GetString("WARTOŚĆ_KOSZTOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_NETTO.
        /// </summary>
        internal static string WARTOŚĆ_NETTO {
            get {
                return ResourceManager.GetString("WARTOŚĆ_NETTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_NETTO_ZAKUPU.
        /// </summary>
        internal static string WARTOŚĆ_NETTO_ZAKUPU {
            get {
                return ResourceManager.GetString("WARTOŚĆ_NETTO_ZAKUPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WARTOŚĆ_NIEM._I_PRAWNA.
        /// </summary>
        internal static string WARTOŚĆ_NIEM__I_PRAWNA {
            get {
                return ResourceManager.GetString("WARTOŚĆ_NIEM._I_PRAWNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WEWNĘTRZNY.
        /// </summary>
        internal static string WEWNĘTRZNY {
            get {
                return ResourceManager.GetString("WEWNĘTRZNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WŁASNY.
        /// </summary>
        internal static string WŁASNY {
            get {
                return ResourceManager.GetString("WŁASNY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WPŁATY_PPK.
        /// </summary>
        internal static string WPŁATY_PPK {
            get {
                return ResourceManager.GetString("WPŁATY_PPK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYBIERZ_WARTOŚĆ.
        /// </summary>
        internal static string WYBIERZ_WARTOŚĆ {
            get {
                return ResourceManager.GetString("WYBIERZ_WARTOŚĆ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYDZIAŁ.
        /// </summary>
        internal static string WYDZIAŁ {
            get {
                return ResourceManager.GetString("WYDZIAŁ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYGENEROWANE_PŁATNOŚCI.
        /// </summary>
        internal static string WYGENEROWANE_PŁATNOŚCI {
            get {
                return ResourceManager.GetString("WYGENEROWANE_PŁATNOŚCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYNAGRODZENIE_OD_SKŁADEK_NA_UBEZPIECZENIE_ZDROWOTNE.
        /// </summary>
        internal static string WYNAGRODZENIE_OD_SKŁADEK_NA_UBEZPIECZENIE_ZDROWOTNE {
            get {
                return ResourceManager.GetString("WYNAGRODZENIE_OD_SKŁADEK_NA_UBEZPIECZENIE_ZDROWOTNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYNAGRODZENIE_OD_ŚWIADCZEŃ_Z_UBEZPIECZENIA_CHOROBOWEGO_.
        /// </summary>
        internal static string WYNAGRODZENIE_OD_ŚWIADCZEŃ_Z_UBEZPIECZENIA_CHOROBOWEGO_ {
            get {
                return ResourceManager.GetString("WYNAGRODZENIE_OD_ŚWIADCZEŃ_Z_UBEZPIECZENIA_CHOROBOWEGO_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYPADKOWA.
        /// </summary>
        internal static string WYPADKOWA {
            get {
                return ResourceManager.GetString("WYPADKOWA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYPŁATA_KORYGUJĄCA.
        /// </summary>
        internal static string WYPŁATA_KORYGUJĄCA {
            get {
                return ResourceManager.GetString("WYPŁATA_KORYGUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do WYPŁATA_STORNUJĄCA.
        /// </summary>
        internal static string WYPŁATA_STORNUJĄCA {
            get {
                return ResourceManager.GetString("WYPŁATA_STORNUJĄCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKA_PO_OGRANICZENIU_POBORU.
        /// </summary>
        internal static string ZALICZKA_PO_OGRANICZENIU_POBORU {
            get {
                return ResourceManager.GetString("ZALICZKA_PO_OGRANICZENIU_POBORU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKA_PODATKU.
        /// </summary>
        internal static string ZALICZKA_PODATKU {
            get {
                return ResourceManager.GetString("ZALICZKA_PODATKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKA_PRACOWNIKA.
        /// </summary>
        internal static string ZALICZKA_PRACOWNIKA {
            get {
                return ResourceManager.GetString("ZALICZKA_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKI_BRUTTO.
        /// </summary>
        internal static string ZALICZKI_BRUTTO {
            get {
                return ResourceManager.GetString("ZALICZKI_BRUTTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKI_NETTO.
        /// </summary>
        internal static string ZALICZKI_NETTO {
            get {
                return ResourceManager.GetString("ZALICZKI_NETTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZALICZKI_VAT.
        /// </summary>
        internal static string ZALICZKI_VAT {
            get {
                return ResourceManager.GetString("ZALICZKI_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZANIŻONA.
        /// </summary>
        internal static string ZANIŻONA {
            get {
                return ResourceManager.GetString("ZANIŻONA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZAOKRĄGLENIE.
        /// </summary>
        internal static string ZAOKRĄGLENIE {
            get {
                return ResourceManager.GetString("ZAOKRĄGLENIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZAOKRĄGLENIE_SUMY.
        /// </summary>
        internal static string ZAOKRĄGLENIE_SUMY {
            get {
                return ResourceManager.GetString("ZAOKRĄGLENIE_SUMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZAPŁACONO.
        /// </summary>
        internal static string ZAPŁACONO {
            get {
                return ResourceManager.GetString("ZAPŁACONO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZAPŁACONO_GOTÓWKĄ.
        /// </summary>
        internal static string ZAPŁACONO_GOTÓWKĄ {
            get {
                return ResourceManager.GetString("ZAPŁACONO_GOTÓWKĄ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZAPYTANIE_SQL.
        /// </summary>
        internal static string ZAPYTANIE_SQL {
            get {
                return ResourceManager.GetString("ZAPYTANIE_SQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZASIŁKI_NIEOPODATKOWANE.
        /// </summary>
        internal static string ZASIŁKI_NIEOPODATKOWANE {
            get {
                return ResourceManager.GetString("ZASIŁKI_NIEOPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZASIŁKI_OPODATKOWANE.
        /// </summary>
        internal static string ZASIŁKI_OPODATKOWANE {
            get {
                return ResourceManager.GetString("ZASIŁKI_OPODATKOWANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZDROWOTNA.
        /// </summary>
        internal static string ZDROWOTNA {
            get {
                return ResourceManager.GetString("ZDROWOTNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZDROWOTNA_ODLICZONA.
        /// </summary>
        internal static string ZDROWOTNA_ODLICZONA {
            get {
                return ResourceManager.GetString("ZDROWOTNA_ODLICZONA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZDROWOTNA_RAZEM.
        /// </summary>
        internal static string ZDROWOTNA_RAZEM {
            get {
                return ResourceManager.GetString("ZDROWOTNA_RAZEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZESTAWIENIE.
        /// </summary>
        internal static string ZESTAWIENIE {
            get {
                return ResourceManager.GetString("ZESTAWIENIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ŹRÓDŁA.
        /// </summary>
        internal static string ŹRÓDŁA {
            get {
                return ResourceManager.GetString("ŹRÓDŁA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZUS_FIRMY.
        /// </summary>
        internal static string ZUS_FIRMY {
            get {
                return ResourceManager.GetString("ZUS_FIRMY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZUS_PRACOWNIKA.
        /// </summary>
        internal static string ZUS_PRACOWNIKA {
            get {
                return ResourceManager.GetString("ZUS_PRACOWNIKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg znaków podobny do ZWOLNIONE.
        /// </summary>
        internal static string ZWOLNIONE {
            get {
                return ResourceManager.GetString("ZWOLNIONE", resourceCulture);
            }
        }
    }
}
