namespace Meltalix.Business.CRBR_v4 {
    using System;
    using System.ServiceModel;

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public class PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneTyp : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identyfikatorWnioskuField;
        
        private System.DateTime dataICzasZlozeniaWnioskuField;
        
        private System.DateTime dataICzasUdostepnieniaWnioskuField;
        
        private SpolkaIBeneficjenciApiZapytaniaTyp[] listaInformacjiOSpolkachIBeneficjentachField;
        
        private SzczegolyWnioskuTyp szczegolyWniosku1Field;
        
        private StatusTyp statusField;
        
        private CelZapytaniaTyp celZapytaniaField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdentyfikatorWniosku {
            get {
                return this.identyfikatorWnioskuField;
            }
            set {
                this.identyfikatorWnioskuField = value;
                this.RaisePropertyChanged("IdentyfikatorWniosku");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DataICzasZlozeniaWniosku {
            get {
                return this.dataICzasZlozeniaWnioskuField;
            }
            set {
                this.dataICzasZlozeniaWnioskuField = value;
                this.RaisePropertyChanged("DataICzasZlozeniaWniosku");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime DataICzasUdostepnieniaWniosku {
            get {
                return this.dataICzasUdostepnieniaWnioskuField;
            }
            set {
                this.dataICzasUdostepnieniaWnioskuField = value;
                this.RaisePropertyChanged("DataICzasUdostepnieniaWniosku");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SpolkaIBeneficjenci", IsNullable=false)]
        public SpolkaIBeneficjenciApiZapytaniaTyp[] ListaInformacjiOSpolkachIBeneficjentach {
            get {
                return this.listaInformacjiOSpolkachIBeneficjentachField;
            }
            set {
                this.listaInformacjiOSpolkachIBeneficjentachField = value;
                this.RaisePropertyChanged("ListaInformacjiOSpolkachIBeneficjentach");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SzczegolyWnioskuTyp SzczegolyWniosku {
            get {
                return this.szczegolyWniosku1Field;
            }
            set {
                this.szczegolyWniosku1Field = value;
                this.RaisePropertyChanged("SzczegolyWniosku");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public StatusTyp Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CelZapytaniaTyp CelZapytania {
            get {
                return this.celZapytaniaField;
            }
            set {
                this.celZapytaniaField = value;
                this.RaisePropertyChanged("CelZapytania");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public class PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzTyp : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneTyp pobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneTyp PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDane {
            get {
                return this.pobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneField;
            }
            set {
                this.pobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDaneField = value;
                this.RaisePropertyChanged("PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzDane");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PobierzInformacjeOSpolkachIBeneficjentachRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01", Order=0)]
        public PobierzInformacjeOSpolkachIBeneficjentachTyp PobierzInformacjeOSpolkachIBeneficjentach;
        
        public PobierzInformacjeOSpolkachIBeneficjentachRequest() {
        }
        
        public PobierzInformacjeOSpolkachIBeneficjentachRequest(PobierzInformacjeOSpolkachIBeneficjentachTyp PobierzInformacjeOSpolkachIBeneficjentach) {
            this.PobierzInformacjeOSpolkachIBeneficjentach = PobierzInformacjeOSpolkachIBeneficjentach;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PobierzInformacjeOSpolkachIBeneficjentachResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01", Order=0)]
        public PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzTyp PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz;
        
        public PobierzInformacjeOSpolkachIBeneficjentachResponse() {
        }
        
        public PobierzInformacjeOSpolkachIBeneficjentachResponse(PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzTyp PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz) {
            this.PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz = PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01", ConfigurationName="CRBR_v4.ApiPrzegladoweCRBR")]
    public interface ApiPrzegladoweCRBR {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01/" +
            "PobierzInformacjeOSpolkachIBeneficjentach", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        PobierzInformacjeOSpolkachIBeneficjentachResponse PobierzInformacjeOSpolkachIBeneficjentach(PobierzInformacjeOSpolkachIBeneficjentachRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiESB/AP/ApiPrzegladoweCRBR/2022/12/01/" +
            "PobierzInformacjeOSpolkachIBeneficjentach", ReplyAction="*")]
        System.Threading.Tasks.Task<PobierzInformacjeOSpolkachIBeneficjentachResponse> PobierzInformacjeOSpolkachIBeneficjentachAsync(PobierzInformacjeOSpolkachIBeneficjentachRequest request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ApiPrzegladoweCRBRClient : System.ServiceModel.ClientBase<ApiPrzegladoweCRBR>, ApiPrzegladoweCRBR {
        
        public ApiPrzegladoweCRBRClient() {
        }
        
        public ApiPrzegladoweCRBRClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ApiPrzegladoweCRBRClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApiPrzegladoweCRBRClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApiPrzegladoweCRBRClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzInformacjeOSpolkachIBeneficjentachResponse ApiPrzegladoweCRBR.PobierzInformacjeOSpolkachIBeneficjentach(PobierzInformacjeOSpolkachIBeneficjentachRequest request) {
            return base.Channel.PobierzInformacjeOSpolkachIBeneficjentach(request);
        }
        
        public PobierzInformacjeOSpolkachIBeneficjentachOdpowiedzTyp PobierzInformacjeOSpolkachIBeneficjentach(PobierzInformacjeOSpolkachIBeneficjentachTyp PobierzInformacjeOSpolkachIBeneficjentach1) {
            PobierzInformacjeOSpolkachIBeneficjentachRequest inValue = new PobierzInformacjeOSpolkachIBeneficjentachRequest();
            inValue.PobierzInformacjeOSpolkachIBeneficjentach = PobierzInformacjeOSpolkachIBeneficjentach1;
            PobierzInformacjeOSpolkachIBeneficjentachResponse retVal = ((ApiPrzegladoweCRBR)(this)).PobierzInformacjeOSpolkachIBeneficjentach(inValue);
            return retVal.PobierzInformacjeOSpolkachIBeneficjentachOdpowiedz;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PobierzInformacjeOSpolkachIBeneficjentachResponse> ApiPrzegladoweCRBR.PobierzInformacjeOSpolkachIBeneficjentachAsync(PobierzInformacjeOSpolkachIBeneficjentachRequest request) {
            return base.Channel.PobierzInformacjeOSpolkachIBeneficjentachAsync(request);
        }
        
        public System.Threading.Tasks.Task<PobierzInformacjeOSpolkachIBeneficjentachResponse> PobierzInformacjeOSpolkachIBeneficjentachAsync(PobierzInformacjeOSpolkachIBeneficjentachTyp PobierzInformacjeOSpolkachIBeneficjentach) {
            PobierzInformacjeOSpolkachIBeneficjentachRequest inValue = new PobierzInformacjeOSpolkachIBeneficjentachRequest();
            inValue.PobierzInformacjeOSpolkachIBeneficjentach = PobierzInformacjeOSpolkachIBeneficjentach;
            return ((ApiPrzegladoweCRBR)(this)).PobierzInformacjeOSpolkachIBeneficjentachAsync(inValue);
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public enum CelZapytaniaTyp {
        
        BeneficjenciISpolki,
        
        SpolkiWKtorychOsobaJestBeneficjentem,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        DataUrodzenia,
        
        KRS,
        
        NIP,
        
        Nazwa,
        
        Nazwisko,
        
        PESEL,
        
        PierwszeImie,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        DataUrodzenia,
        
        InformacjeOUprawnieniachPrzyslugujacychBeneficjentowiGrupowemuTrust,
        
        KolejneImiona,
        
        KrajZamieszkania,
        
        ListaInformacjiOUdzialach,
        
        NazwaBeneficjentaGrupowego,
        
        Nazwisko,
        
        Obywatelstwo,
        
        PESEL,
        
        PierwszeImie,

        ImieNazwiskoNowe_ImieI = PierwszeImie,

        ImieNazwiskoNowe_Nazwisko = Nazwisko,

        ImieNazwiskoNowe_Pesel = PESEL,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public enum StatusTyp {
        
        BladFormalny,
        
        BrakInformacji,
        
        IstniejaInformacje,
    }
}
