namespace Common.Migrations.RvatConverters.Langs {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Migrations {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Migrations() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Migrations.RvatConverters.Langs.Migrations", typeof(Migrations).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string DodajWzorzec {
            get {
                return ResourceManager.GetString("DodajWzorzec", resourceCulture);
            }
        }
        
        public static string DodanoPoprawnie {
            get {
                return ResourceManager.GetString("DodanoPoprawnie", resourceCulture);
            }
        }
        
        public static string Duplikat {
            get {
                return ResourceManager.GetString("Duplikat", resourceCulture);
            }
        }
        
        public static string ImportujWpisy {
            get {
                return ResourceManager.GetString("ImportujWpisy", resourceCulture);
            }
        }
        
        public static string KonwertujPlik {
            get {
                return ResourceManager.GetString("KonwertujPlik", resourceCulture);
            }
        }
        
        public static string NieDodanoZPowoduBledu {
            get {
                return ResourceManager.GetString("NieDodanoZPowoduBledu", resourceCulture);
            }
        }
        
        public static string Opcje {
            get {
                return ResourceManager.GetString("Opcje", resourceCulture);
            }
        }
        
        public static string PlikiCSV {
            get {
                return ResourceManager.GetString("PlikiCSV", resourceCulture);
            }
        }
        
        public static string PlikiEPP {
            get {
                return ResourceManager.GetString("PlikiEPP", resourceCulture);
            }
        }
        
        public static string PlikiTekstowe {
            get {
                return ResourceManager.GetString("PlikiTekstowe", resourceCulture);
            }
        }
        
        public static string PlikiXML {
            get {
                return ResourceManager.GetString("PlikiXML", resourceCulture);
            }
        }
        
        public static string TrwaPrzetwarzaniePliku {
            get {
                return ResourceManager.GetString("TrwaPrzetwarzaniePliku", resourceCulture);
            }
        }
        
        public static string UsunWpis {
            get {
                return ResourceManager.GetString("UsunWpis", resourceCulture);
            }
        }
        
        public static string UzytkownikNieZalogowanyDoOptimy {
            get {
                return ResourceManager.GetString("UzytkownikNieZalogowanyDoOptimy", resourceCulture);
            }
        }
        
        public static string WczytajPlik {
            get {
                return ResourceManager.GetString("WczytajPlik", resourceCulture);
            }
        }
    }
}
