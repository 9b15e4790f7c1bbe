namespace Common.Audyt.Langs {
    using System;
    
    
    /// <summary>
    /// Teksty okien audytu (Langs/Audyt.resx, napisane z nazw kluczy).
    /// </summary>
    public class Audyt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Audyt() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Audyt.Langs.Audyt", typeof(Audyt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Aktualizuj {
            get {
                return ResourceManager.GetString("Aktualizuj", resourceCulture);
            }
        }
        
        public static string Opcje {
            get {
                return ResourceManager.GetString("Opcje", resourceCulture);
            }
        }
        
        public static string PobierzDane {
            get {
                return ResourceManager.GetString("PobierzDane", resourceCulture);
            }
        }
        
        public static string PokazDokument {
            get {
                return ResourceManager.GetString("PokazDokument", resourceCulture);
            }
        }
        
        public static string SprawdzStatusVat {
            get {
                return ResourceManager.GetString("SprawdzStatusVat", resourceCulture);
            }
        }
        
        public static string UkryjDokument {
            get {
                return ResourceManager.GetString("UkryjDokument", resourceCulture);
            }
        }
        
        public static string Wydruk {
            get {
                return ResourceManager.GetString("Wydruk", resourceCulture);
            }
        }
        
        public static string ZalogijDoFK {
            get {
                return ResourceManager.GetString("ZalogijDoFK", resourceCulture);
            }
        }
        
        public static string ZalogowanoDoFirmy {
            get {
                return ResourceManager.GetString("ZalogowanoDoFirmy", resourceCulture);
            }
        }
        
        public static string ZaznaczWszystkie {
            get {
                return ResourceManager.GetString("ZaznaczWszystkie", resourceCulture);
            }
        }
    }
}
