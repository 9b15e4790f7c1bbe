#pragma warning disable 1591

namespace StatusVatService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
    public class TWynikWeryfikacjiVAT {
        
        private TKodWeryfikacjiVAT kodField;
        
        private string komunikatField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TKodWeryfikacjiVAT Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Komunikat {
            get {
                return this.komunikatField;
            }
            set {
                this.komunikatField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SprawdzNIPZapytanie {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01" +
            "", Order=0)]
        public string NIP;
        
        public SprawdzNIPZapytanie() {
        }
        
        public SprawdzNIPZapytanie(string NIP) {
            this.NIP = NIP;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SprawdzNIPOdpowiedz {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01" +
            "", Order=0)]
        public TWynikWeryfikacjiVAT WynikOperacji;
        
        public SprawdzNIPOdpowiedz() {
        }
        
        public SprawdzNIPOdpowiedz(TWynikWeryfikacjiVAT WynikOperacji) {
            this.WynikOperacji = WynikOperacji;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SprawdzNIPNaDzienZapytanie {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01" +
            "", Order=0)]
        public string NIP;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01" +
            "", Order=1)]
        public System.DateTime Data;
        
        public SprawdzNIPNaDzienZapytanie() {
        }
        
        public SprawdzNIPNaDzienZapytanie(string NIP, System.DateTime Data) {
            this.NIP = NIP;
            this.Data = Data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SprawdzNIPNaDzienOdpowiedz {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01" +
            "", Order=0)]
        public TWynikWeryfikacjiVAT WynikOperacji;
        
        public SprawdzNIPNaDzienOdpowiedz() {
        }
        
        public SprawdzNIPNaDzienOdpowiedz(TWynikWeryfikacjiVAT WynikOperacji) {
            this.WynikOperacji = WynikOperacji;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class WeryfikacjaVATClient : System.ServiceModel.ClientBase<WeryfikacjaVAT>, WeryfikacjaVAT {
        
        public WeryfikacjaVATClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_WeryfikacjaVAT.ToString();
        }
        
        public WeryfikacjaVATClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WeryfikacjaVATClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WeryfikacjaVATClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WeryfikacjaVATClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SprawdzNIPOdpowiedz WeryfikacjaVAT.SprawdzNIP(SprawdzNIPZapytanie request) {
            return base.Channel.SprawdzNIP(request);
        }
        
        public TWynikWeryfikacjiVAT SprawdzNIP(string NIP) {
            SprawdzNIPZapytanie inValue = new SprawdzNIPZapytanie();
            inValue.NIP = NIP;
            SprawdzNIPOdpowiedz retVal = ((WeryfikacjaVAT)(this)).SprawdzNIP(inValue);
            return retVal.WynikOperacji;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SprawdzNIPOdpowiedz> WeryfikacjaVAT.SprawdzNIPAsync(SprawdzNIPZapytanie request) {
            return base.Channel.SprawdzNIPAsync(request);
        }
        
        public System.Threading.Tasks.Task<SprawdzNIPOdpowiedz> SprawdzNIPAsync(string NIP) {
            SprawdzNIPZapytanie inValue = new SprawdzNIPZapytanie();
            inValue.NIP = NIP;
            return ((WeryfikacjaVAT)(this)).SprawdzNIPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SprawdzNIPNaDzienOdpowiedz WeryfikacjaVAT.SprawdzNIPNaDzien(SprawdzNIPNaDzienZapytanie request) {
            return base.Channel.SprawdzNIPNaDzien(request);
        }
        
        public TWynikWeryfikacjiVAT SprawdzNIPNaDzien(string NIP, System.DateTime Data) {
            SprawdzNIPNaDzienZapytanie inValue = new SprawdzNIPNaDzienZapytanie();
            inValue.NIP = NIP;
            inValue.Data = Data;
            SprawdzNIPNaDzienOdpowiedz retVal = ((WeryfikacjaVAT)(this)).SprawdzNIPNaDzien(inValue);
            return retVal.WynikOperacji;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SprawdzNIPNaDzienOdpowiedz> WeryfikacjaVAT.SprawdzNIPNaDzienAsync(SprawdzNIPNaDzienZapytanie request) {
            return base.Channel.SprawdzNIPNaDzienAsync(request);
        }
        
        public System.Threading.Tasks.Task<SprawdzNIPNaDzienOdpowiedz> SprawdzNIPNaDzienAsync(string NIP, System.DateTime Data) {
            SprawdzNIPNaDzienZapytanie inValue = new SprawdzNIPNaDzienZapytanie();
            inValue.NIP = NIP;
            inValue.Data = Data;
            return ((WeryfikacjaVAT)(this)).SprawdzNIPNaDzienAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_WeryfikacjaVAT)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Nie można znaleźć punktu końcowego o nazwie „{0}”.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_WeryfikacjaVAT)) {
                return new System.ServiceModel.EndpointAddress("https://sprawdz-status-vat.mf.gov.pl/");
            }
            throw new System.InvalidOperationException(string.Format("Nie można znaleźć punktu końcowego o nazwie „{0}”.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_WeryfikacjaVAT);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_WeryfikacjaVAT);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_WeryfikacjaVAT,
        }
    }
}
#pragma warning restore 1591
