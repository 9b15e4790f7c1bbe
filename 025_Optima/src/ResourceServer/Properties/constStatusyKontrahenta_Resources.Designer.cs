namespace ResourceServer.Properties {
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typowania do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder.
    // klasa za pośrednictwem narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class constStatusyKontrahenta_Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal constStatusyKontrahenta_Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceServer.Properties.constStatusyKontrahenta.Resources", typeof(constStatusyKontrahenta_Resources).Assembly);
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
        ///   Wyszukuje zlokalizowany ciąg podobny do Krajowy.
        /// </summary>
        internal static string Krajowy {
            get {
                return ResourceManager.GetString("Krajowy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Podatnikiem jest nabywca usługi.
        /// </summary>
        internal static string Podatnikiem_jest_nabywca {
            get {
                return ResourceManager.GetString("Podatnikiem_jest_nabywca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Poza terytorium kraju.
        /// </summary>
        internal static string Poza_terytorium_kraju {
            get {
                return ResourceManager.GetString("Poza_terytorium_kraju", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Poza terytorium kraju - stawka NP.
        /// </summary>
        internal static string Poza_terytorium_kraju_stawka_NP {
            get {
                return ResourceManager.GetString("Poza_terytorium_kraju_stawka_NP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Pozaunijny.
        /// </summary>
        internal static string Pozaunijny {
            get {
                return ResourceManager.GetString("Pozaunijny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Pozaunijny podatnikiem jest nabywca usługi.
        /// </summary>
        internal static string Pozaunijny_Podatnikiem_jest_nabywca {
            get {
                return ResourceManager.GetString("Pozaunijny_Podatnikiem_jest_nabywca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Pozaunijny zwroty VAT.
        /// </summary>
        internal static string Pozaunijny_zwroty_VAT {
            get {
                return ResourceManager.GetString("Pozaunijny_zwroty_VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Procedura OSS.
        /// </summary>
        internal static string ProceduraOSS {
            get {
                return ResourceManager.GetString("ProceduraOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wewnątrzunijny.
        /// </summary>
        internal static string Wewnątrzunijny {
            get {
                return ResourceManager.GetString("Wewnątrzunijny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wewnątrzunijny podatnikiem jest nabywca usługi.
        /// </summary>
        internal static string Wewnątrzunijny_Podatnikiem_jest_nabywca {
            get {
                return ResourceManager.GetString("Wewnątrzunijny_Podatnikiem_jest_nabywca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wewnątrzunijny trójstronny.
        /// </summary>
        internal static string Wewnątrzunijny_trójstronny {
            get {
                return ResourceManager.GetString("Wewnątrzunijny_trójstronny", resourceCulture);
            }
        }
    }
}
