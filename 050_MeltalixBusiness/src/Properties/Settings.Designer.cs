namespace Meltalix.Business.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenera" +
        "tor", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ec.europa.eu/taxation_customs/vies/services/checkVatService")]
        public string Meltalix_Business_eu_europa_ec_checkVatService {
            get {
                return ((string)(this["Meltalix_Business_eu_europa_ec_checkVatService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ocr-service.example/ocr/Service.asmx")]
        public string Meltalix_Business_DalreFenService_Meltalix {
            get {
                return ((string)(this["Meltalix_Business_DalreFenService_Meltalix"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sprawdz-status-vat.mf.gov.pl")]
        public string Meltalix_Business_StatusVatService_WeryfikacjaVAT {
            get {
                return ((string)(this["Meltalix_Business_StatusVatService_WeryfikacjaVAT"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://e-nadawca.poczta-polska.pl/websrv/en.php")]
        public string Meltalix_Business_ENadawcaService_ElektronicznyNadawca {
            get {
                return ((string)(this["Meltalix_Business_ENadawcaService_ElektronicznyNadawca"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.service.example/service.soap")]
        public string Meltalix_Business_MeltalixService_MeltalixService {
            get {
                return ((string)(this["Meltalix_Business_MeltalixService_MeltalixService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://dictionaries.service.example/SlownikiWebService.asmx")]
        public string Meltalix_Business_SlownikWS_SlownikiWebService {
            get {
                return ((string)(this["Meltalix_Business_SlownikWS_SlownikiWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://api.nbp.pl/")]
        public string Meltalix_Business_RESTApi_NBPRestApi {
            get {
                return ((string)(this["Meltalix_Business_RESTApi_NBPRestApi"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://wl-api.mf.gov.pl")]
        public string Meltalix_Business_ExternalApi_RejestrWLApi {
            get {
                return ((string)(this["Meltalix_Business_ExternalApi_RejestrWLApi"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://e-nadawca.poczta-polska.pl")]
        public string Meltalix_Business_ExternalApi_ENadawcaApi {
            get {
                return ((string)(this["Meltalix_Business_ExternalApi_ENadawcaApi"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://en-testwebapi.poczta-polska.pl")]
        public string Meltalix_Business_ExternalApi_ENadawcaApiTest {
            get {
                return ((string)(this["Meltalix_Business_ExternalApi_ENadawcaApiTest"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://bramka-crbr.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01")]
        public string Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR {
            get {
                return ((string)(this["Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://web.emszmal.pl/api")]
        public string Meltalix_Business_ExternalApi_EmSzmalAPI {
            get {
                return ((string)(this["Meltalix_Business_ExternalApi_EmSzmalAPI"]));
            }
        }
    }
}
