namespace Meltalix.Business.ENadawcaService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ENBinding", Namespace="http://e-nadawca.poczta-polska.pl")]
    public class ElektronicznyNadawca : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback addShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendEnvelopeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeBuforOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeBuforListOperationCompleted;
        
        private System.Threading.SendOrPostCallback createEnvelopeBuforOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateEnvelopeBuforOperationCompleted;
        
        private System.Threading.SendOrPostCallback clearEnvelopeByGuidsOperationCompleted;
        
        private System.Threading.SendOrPostCallback clearEnvelopeOperationCompleted;
        
        private System.Threading.SendOrPostCallback moveShipmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddressLabelOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddresLabelCompactOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOutboxBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmowaPocztaBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeContentShortOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnvelopeContentFullOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKartyOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAktywnaKartaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUrzedyNadaniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUrzedyWydajaceEPrzesylkiOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadIWDContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadIWDContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback changePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPasswordExpiredDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback helloOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddresLabelByGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddresLabelByGuidCompactOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPlacowkiPocztoweOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKierunkiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKierunkiInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEPOStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback setEnvelopeBuforDataNadaniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUbezpieczeniaInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback isMiejscowaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBlankietPobraniaByGuidsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountListOperationCompleted;
        
        private System.Threading.SendOrPostCallback createAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProfilListOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProfilOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateProfilOperationCompleted;
        
        private System.Threading.SendOrPostCallback addReklamacjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addZalacznikDoReklamacjiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getReklamacjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addOdwolanieDoReklamacjiOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelReklamacjaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getListaPowodowReklamacjiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getZapowiedziFakturOperationCompleted;
        
        private System.Threading.SendOrPostCallback addRozbieznoscDoZapowiedziFakturOperationCompleted;
        
        private System.Threading.SendOrPostCallback zamowKurieraOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEZDOOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEZDOListOperationCompleted;

        private System.Threading.SendOrPostCallback getWplatyCKPOperationCompleted;

        private System.Threading.SendOrPostCallback updateShopEZwrotyOperationCompleted;

        private System.Threading.SendOrPostCallback getListaZgodEZwrotowOperationCompleted;

        private System.Threading.SendOrPostCallback setStatusZgodyNaEZwrotOperationCompleted;

        private System.Threading.SendOrPostCallback wyslijLinkaOStatusieEZwrotuOperationCompleted;
        
        private System.Threading.SendOrPostCallback isObszarMiastoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPaczkaKorzysciInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setJednostkaOrganizacyjnaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJednostkaOrganizacyjnaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPrintForParcelOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ElektronicznyNadawca() {
            this.Url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_ENadawcaService_ElektronicznyNadawca;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event addShipmentCompletedEventHandler addShipmentCompleted;
        
        public event sendEnvelopeCompletedEventHandler sendEnvelopeCompleted;
        
        public event getEnvelopeBuforCompletedEventHandler getEnvelopeBuforCompleted;
        
        public event getEnvelopeBuforListCompletedEventHandler getEnvelopeBuforListCompleted;
        
        public event createEnvelopeBuforCompletedEventHandler createEnvelopeBuforCompleted;
        
        public event updateEnvelopeBuforCompletedEventHandler updateEnvelopeBuforCompleted;
        
        public event clearEnvelopeByGuidsCompletedEventHandler clearEnvelopeByGuidsCompleted;
        
        public event clearEnvelopeCompletedEventHandler clearEnvelopeCompleted;
        
        public event moveShipmentsCompletedEventHandler moveShipmentsCompleted;
        
        public event getAddressLabelCompletedEventHandler getAddressLabelCompleted;
        
        public event getAddresLabelCompactCompletedEventHandler getAddresLabelCompactCompleted;
        
        public event getOutboxBookCompletedEventHandler getOutboxBookCompleted;
        
        public event getFirmowaPocztaBookCompletedEventHandler getFirmowaPocztaBookCompleted;
        
        public event getEnvelopeStatusCompletedEventHandler getEnvelopeStatusCompleted;
        
        public event getEnvelopeListCompletedEventHandler getEnvelopeListCompleted;
        
        public event getEnvelopeContentShortCompletedEventHandler getEnvelopeContentShortCompleted;
        
        public event getEnvelopeContentFullCompletedEventHandler getEnvelopeContentFullCompleted;
        
        public event getKartyCompletedEventHandler getKartyCompleted;
        
        public event setAktywnaKartaCompletedEventHandler setAktywnaKartaCompleted;
        
        public event getUrzedyNadaniaCompletedEventHandler getUrzedyNadaniaCompleted;
        
        public event getUrzedyWydajaceEPrzesylkiCompletedEventHandler getUrzedyWydajaceEPrzesylkiCompleted;
        
        public event uploadIWDContentCompletedEventHandler uploadIWDContentCompleted;
        
        public event downloadIWDContentCompletedEventHandler downloadIWDContentCompleted;
        
        public event changePasswordCompletedEventHandler changePasswordCompleted;
        
        public event getPasswordExpiredDateCompletedEventHandler getPasswordExpiredDateCompleted;
        
        public event helloCompletedEventHandler helloCompleted;
        
        public event getAddresLabelByGuidCompletedEventHandler getAddresLabelByGuidCompleted;
        
        public event getAddresLabelByGuidCompactCompletedEventHandler getAddresLabelByGuidCompactCompleted;
        
        public event getPlacowkiPocztoweCompletedEventHandler getPlacowkiPocztoweCompleted;
        
        public event getGuidCompletedEventHandler getGuidCompleted;
        
        public event getKierunkiCompletedEventHandler getKierunkiCompleted;
        
        public event getKierunkiInfoCompletedEventHandler getKierunkiInfoCompleted;
        
        public event getEPOStatusCompletedEventHandler getEPOStatusCompleted;
        
        public event setEnvelopeBuforDataNadaniaCompletedEventHandler setEnvelopeBuforDataNadaniaCompleted;
        
        public event getUbezpieczeniaInfoCompletedEventHandler getUbezpieczeniaInfoCompleted;
        
        public event isMiejscowaCompletedEventHandler isMiejscowaCompleted;
        
        public event getBlankietPobraniaByGuidsCompletedEventHandler getBlankietPobraniaByGuidsCompleted;
        
        public event getAccountListCompletedEventHandler getAccountListCompleted;
        
        public event createAccountCompletedEventHandler createAccountCompleted;
        
        public event updateAccountCompletedEventHandler updateAccountCompleted;
        
        public event getProfilListCompletedEventHandler getProfilListCompleted;
        
        public event createProfilCompletedEventHandler createProfilCompleted;
        
        public event updateProfilCompletedEventHandler updateProfilCompleted;
        
        public event addReklamacjeCompletedEventHandler addReklamacjeCompleted;
        
        public event addZalacznikDoReklamacjiCompletedEventHandler addZalacznikDoReklamacjiCompleted;
        
        public event getReklamacjeCompletedEventHandler getReklamacjeCompleted;
        
        public event addOdwolanieDoReklamacjiCompletedEventHandler addOdwolanieDoReklamacjiCompleted;
        
        public event cancelReklamacjaCompletedEventHandler cancelReklamacjaCompleted;
        
        public event getListaPowodowReklamacjiCompletedEventHandler getListaPowodowReklamacjiCompleted;
        
        public event getZapowiedziFakturCompletedEventHandler getZapowiedziFakturCompleted;
        
        public event addRozbieznoscDoZapowiedziFakturCompletedEventHandler addRozbieznoscDoZapowiedziFakturCompleted;
        
        public event zamowKurieraCompletedEventHandler zamowKurieraCompleted;
        
        public event getEZDOCompletedEventHandler getEZDOCompleted;
        
        public event getEZDOListCompletedEventHandler getEZDOListCompleted;

        public event getWplatyCKPCompletedEventHandler getWplatyCKPCompleted;

        public event updateShopEZwrotyCompletedEventHandler updateShopEZwrotyCompleted;

        public event getListaZgodEZwrotowCompletedEventHandler getListaZgodEZwrotowCompleted;

        public event setStatusZgodyNaEZwrotCompletedEventHandler setStatusZgodyNaEZwrotCompleted;

        public event wyslijLinkaOStatusieEZwrotuCompletedEventHandler wyslijLinkaOStatusieEZwrotuCompleted;
        
        public event isObszarMiastoCompletedEventHandler isObszarMiastoCompleted;
        
        public event getPaczkaKorzysciInfoCompletedEventHandler getPaczkaKorzysciInfoCompleted;
        
        public event setJednostkaOrganizacyjnaCompletedEventHandler setJednostkaOrganizacyjnaCompleted;
        
        public event getJednostkaOrganizacyjnaCompletedEventHandler getJednostkaOrganizacyjnaCompleted;
        
        public event getPrintForParcelCompletedEventHandler getPrintForParcelCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/addShipment", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("retval", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addShipmentResponseItemType[] addShipment([System.Xml.Serialization.XmlElementAttribute("przesylki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] przesylkaType[] przesylki, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified) {
            object[] results = this.Invoke("addShipment", new object[] {
                        przesylki,
                        idBufor,
                        idBuforSpecified});
            return ((addShipmentResponseItemType[])(results[0]));
        }
        
        public void addShipmentAsync(przesylkaType[] przesylki, int idBufor, bool idBuforSpecified) {
            this.addShipmentAsync(przesylki, idBufor, idBuforSpecified, null);
        }
        
        public void addShipmentAsync(przesylkaType[] przesylki, int idBufor, bool idBuforSpecified, object userState) {
            if ((this.addShipmentOperationCompleted == null)) {
                this.addShipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddShipmentOperationCompleted);
            }
            this.InvokeAsync("addShipment", new object[] {
                        przesylki,
                        idBufor,
                        idBuforSpecified}, this.addShipmentOperationCompleted, userState);
        }
        
        private void OnaddShipmentOperationCompleted(object arg) {
            if ((this.addShipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addShipmentCompleted(this, new addShipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/sendEnvelope", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void sendEnvelope([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int urzadNadania, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool urzadNadaniaSpecified, [System.Xml.Serialization.XmlElementAttribute("pakiet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] pakietType[] pakiet, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] profilType profil, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int idEnvelope, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool idEnvelopeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out envelopeStatusType envelopeStatus, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool envelopeStatusSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string envelopeFilename) {
            object[] results = this.Invoke("sendEnvelope", new object[] {
                        urzadNadania,
                        urzadNadaniaSpecified,
                        pakiet,
                        idBufor,
                        idBuforSpecified,
                        profil});
            idEnvelope = ((int)(results[0]));
            idEnvelopeSpecified = ((bool)(results[1]));
            envelopeStatus = ((envelopeStatusType)(results[2]));
            envelopeStatusSpecified = ((bool)(results[3]));
            error = ((errorType[])(results[4]));
            envelopeFilename = ((string)(results[5]));
        }
        
        public void sendEnvelopeAsync(int urzadNadania, bool urzadNadaniaSpecified, pakietType[] pakiet, int idBufor, bool idBuforSpecified, profilType profil) {
            this.sendEnvelopeAsync(urzadNadania, urzadNadaniaSpecified, pakiet, idBufor, idBuforSpecified, profil, null);
        }
        
        public void sendEnvelopeAsync(int urzadNadania, bool urzadNadaniaSpecified, pakietType[] pakiet, int idBufor, bool idBuforSpecified, profilType profil, object userState) {
            if ((this.sendEnvelopeOperationCompleted == null)) {
                this.sendEnvelopeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendEnvelopeOperationCompleted);
            }
            this.InvokeAsync("sendEnvelope", new object[] {
                        urzadNadania,
                        urzadNadaniaSpecified,
                        pakiet,
                        idBufor,
                        idBuforSpecified,
                        profil}, this.sendEnvelopeOperationCompleted, userState);
        }
        
        private void OnsendEnvelopeOperationCompleted(object arg) {
            if ((this.sendEnvelopeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendEnvelopeCompleted(this, new sendEnvelopeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeBufor", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("przesylka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public przesylkaType[] getEnvelopeBufor([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getEnvelopeBufor", new object[] {
                        idBufor,
                        idBuforSpecified});
            error = ((errorType[])(results[1]));
            return ((przesylkaType[])(results[0]));
        }
        
        public void getEnvelopeBuforAsync(int idBufor, bool idBuforSpecified) {
            this.getEnvelopeBuforAsync(idBufor, idBuforSpecified, null);
        }
        
        public void getEnvelopeBuforAsync(int idBufor, bool idBuforSpecified, object userState) {
            if ((this.getEnvelopeBuforOperationCompleted == null)) {
                this.getEnvelopeBuforOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeBuforOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeBufor", new object[] {
                        idBufor,
                        idBuforSpecified}, this.getEnvelopeBuforOperationCompleted, userState);
        }
        
        private void OngetEnvelopeBuforOperationCompleted(object arg) {
            if ((this.getEnvelopeBuforCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeBuforCompleted(this, new getEnvelopeBuforCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeBuforList", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("bufor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public buforType[] getEnvelopeBuforList([System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getEnvelopeBuforList", new object[0]);
            error = ((errorType[])(results[1]));
            return ((buforType[])(results[0]));
        }
        
        public void getEnvelopeBuforListAsync() {
            this.getEnvelopeBuforListAsync(null);
        }
        
        public void getEnvelopeBuforListAsync(object userState) {
            if ((this.getEnvelopeBuforListOperationCompleted == null)) {
                this.getEnvelopeBuforListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeBuforListOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeBuforList", new object[0], this.getEnvelopeBuforListOperationCompleted, userState);
        }
        
        private void OngetEnvelopeBuforListOperationCompleted(object arg) {
            if ((this.getEnvelopeBuforListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeBuforListCompleted(this, new getEnvelopeBuforListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/createEnvelopeBufor", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("createdBufor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public buforType[] createEnvelopeBufor([System.Xml.Serialization.XmlElementAttribute("bufor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] buforType[] bufor, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("createEnvelopeBufor", new object[] {
                        bufor});
            error = ((errorType[])(results[1]));
            return ((buforType[])(results[0]));
        }
        
        public void createEnvelopeBuforAsync(buforType[] bufor) {
            this.createEnvelopeBuforAsync(bufor, null);
        }
        
        public void createEnvelopeBuforAsync(buforType[] bufor, object userState) {
            if ((this.createEnvelopeBuforOperationCompleted == null)) {
                this.createEnvelopeBuforOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateEnvelopeBuforOperationCompleted);
            }
            this.InvokeAsync("createEnvelopeBufor", new object[] {
                        bufor}, this.createEnvelopeBuforOperationCompleted, userState);
        }
        
        private void OncreateEnvelopeBuforOperationCompleted(object arg) {
            if ((this.createEnvelopeBuforCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createEnvelopeBuforCompleted(this, new createEnvelopeBuforCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/updateEnvelopeBufor", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] updateEnvelopeBufor([System.Xml.Serialization.XmlElementAttribute("bufor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] buforType[] bufor) {
            object[] results = this.Invoke("updateEnvelopeBufor", new object[] {
                        bufor});
            return ((errorType[])(results[0]));
        }
        
        public void updateEnvelopeBuforAsync(buforType[] bufor) {
            this.updateEnvelopeBuforAsync(bufor, null);
        }
        
        public void updateEnvelopeBuforAsync(buforType[] bufor, object userState) {
            if ((this.updateEnvelopeBuforOperationCompleted == null)) {
                this.updateEnvelopeBuforOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateEnvelopeBuforOperationCompleted);
            }
            this.InvokeAsync("updateEnvelopeBufor", new object[] {
                        bufor}, this.updateEnvelopeBuforOperationCompleted, userState);
        }
        
        private void OnupdateEnvelopeBuforOperationCompleted(object arg) {
            if ((this.updateEnvelopeBuforCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateEnvelopeBuforCompleted(this, new updateEnvelopeBuforCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/clearEnvelopeByGuids", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] clearEnvelopeByGuids([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified) {
            object[] results = this.Invoke("clearEnvelopeByGuids", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified});
            return ((errorType[])(results[0]));
        }
        
        public void clearEnvelopeByGuidsAsync(string[] guid, int idBufor, bool idBuforSpecified) {
            this.clearEnvelopeByGuidsAsync(guid, idBufor, idBuforSpecified, null);
        }
        
        public void clearEnvelopeByGuidsAsync(string[] guid, int idBufor, bool idBuforSpecified, object userState) {
            if ((this.clearEnvelopeByGuidsOperationCompleted == null)) {
                this.clearEnvelopeByGuidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnclearEnvelopeByGuidsOperationCompleted);
            }
            this.InvokeAsync("clearEnvelopeByGuids", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified}, this.clearEnvelopeByGuidsOperationCompleted, userState);
        }
        
        private void OnclearEnvelopeByGuidsOperationCompleted(object arg) {
            if ((this.clearEnvelopeByGuidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.clearEnvelopeByGuidsCompleted(this, new clearEnvelopeByGuidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/clearEnvelope", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("retval", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool clearEnvelope([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("clearEnvelope", new object[] {
                        idBufor,
                        idBuforSpecified});
            error = ((errorType[])(results[1]));
            return ((bool)(results[0]));
        }
        
        public void clearEnvelopeAsync(int idBufor, bool idBuforSpecified) {
            this.clearEnvelopeAsync(idBufor, idBuforSpecified, null);
        }
        
        public void clearEnvelopeAsync(int idBufor, bool idBuforSpecified, object userState) {
            if ((this.clearEnvelopeOperationCompleted == null)) {
                this.clearEnvelopeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnclearEnvelopeOperationCompleted);
            }
            this.InvokeAsync("clearEnvelope", new object[] {
                        idBufor,
                        idBuforSpecified}, this.clearEnvelopeOperationCompleted, userState);
        }
        
        private void OnclearEnvelopeOperationCompleted(object arg) {
            if ((this.clearEnvelopeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.clearEnvelopeCompleted(this, new clearEnvelopeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/moveShipments", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("notMovedGuid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] moveShipments([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBuforFrom, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBuforTo, [System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("moveShipments", new object[] {
                        idBuforFrom,
                        idBuforTo,
                        guid});
            error = ((errorType[])(results[1]));
            return ((string[])(results[0]));
        }
        
        public void moveShipmentsAsync(int idBuforFrom, int idBuforTo, string[] guid) {
            this.moveShipmentsAsync(idBuforFrom, idBuforTo, guid, null);
        }
        
        public void moveShipmentsAsync(int idBuforFrom, int idBuforTo, string[] guid, object userState) {
            if ((this.moveShipmentsOperationCompleted == null)) {
                this.moveShipmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmoveShipmentsOperationCompleted);
            }
            this.InvokeAsync("moveShipments", new object[] {
                        idBuforFrom,
                        idBuforTo,
                        guid}, this.moveShipmentsOperationCompleted, userState);
        }
        
        private void OnmoveShipmentsOperationCompleted(object arg) {
            if ((this.moveShipmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.moveShipmentsCompleted(this, new moveShipmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getAddressLabel", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("content", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addressLabelContent[] getAddressLabel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getAddressLabel", new object[] {
                        idEnvelope});
            error = ((errorType[])(results[1]));
            return ((addressLabelContent[])(results[0]));
        }
        
        public void getAddressLabelAsync(int idEnvelope) {
            this.getAddressLabelAsync(idEnvelope, null);
        }
        
        public void getAddressLabelAsync(int idEnvelope, object userState) {
            if ((this.getAddressLabelOperationCompleted == null)) {
                this.getAddressLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddressLabelOperationCompleted);
            }
            this.InvokeAsync("getAddressLabel", new object[] {
                        idEnvelope}, this.getAddressLabelOperationCompleted, userState);
        }
        
        private void OngetAddressLabelOperationCompleted(object arg) {
            if ((this.getAddressLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAddressLabelCompleted(this, new getAddressLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getAddresLabelCompact", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pdfContent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] getAddresLabelCompact([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getAddresLabelCompact", new object[] {
                        idEnvelope});
            error = ((errorType[])(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void getAddresLabelCompactAsync(int idEnvelope) {
            this.getAddresLabelCompactAsync(idEnvelope, null);
        }
        
        public void getAddresLabelCompactAsync(int idEnvelope, object userState) {
            if ((this.getAddresLabelCompactOperationCompleted == null)) {
                this.getAddresLabelCompactOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddresLabelCompactOperationCompleted);
            }
            this.InvokeAsync("getAddresLabelCompact", new object[] {
                        idEnvelope}, this.getAddresLabelCompactOperationCompleted, userState);
        }
        
        private void OngetAddresLabelCompactOperationCompleted(object arg) {
            if ((this.getAddresLabelCompactCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAddresLabelCompactCompleted(this, new getAddresLabelCompactCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getOutboxBook", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pdfContent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] getOutboxBook([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeNierejestrowane, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeNierejestrowaneSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getOutboxBook", new object[] {
                        idEnvelope,
                        includeNierejestrowane,
                        includeNierejestrowaneSpecified});
            error = ((errorType[])(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void getOutboxBookAsync(int idEnvelope, bool includeNierejestrowane, bool includeNierejestrowaneSpecified) {
            this.getOutboxBookAsync(idEnvelope, includeNierejestrowane, includeNierejestrowaneSpecified, null);
        }
        
        public void getOutboxBookAsync(int idEnvelope, bool includeNierejestrowane, bool includeNierejestrowaneSpecified, object userState) {
            if ((this.getOutboxBookOperationCompleted == null)) {
                this.getOutboxBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOutboxBookOperationCompleted);
            }
            this.InvokeAsync("getOutboxBook", new object[] {
                        idEnvelope,
                        includeNierejestrowane,
                        includeNierejestrowaneSpecified}, this.getOutboxBookOperationCompleted, userState);
        }
        
        private void OngetOutboxBookOperationCompleted(object arg) {
            if ((this.getOutboxBookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOutboxBookCompleted(this, new getOutboxBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getFirmowaPocztaBook", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pdfContent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] getFirmowaPocztaBook([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getFirmowaPocztaBook", new object[] {
                        idEnvelope});
            error = ((errorType[])(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void getFirmowaPocztaBookAsync(int idEnvelope) {
            this.getFirmowaPocztaBookAsync(idEnvelope, null);
        }
        
        public void getFirmowaPocztaBookAsync(int idEnvelope, object userState) {
            if ((this.getFirmowaPocztaBookOperationCompleted == null)) {
                this.getFirmowaPocztaBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmowaPocztaBookOperationCompleted);
            }
            this.InvokeAsync("getFirmowaPocztaBook", new object[] {
                        idEnvelope}, this.getFirmowaPocztaBookOperationCompleted, userState);
        }
        
        private void OngetFirmowaPocztaBookOperationCompleted(object arg) {
            if ((this.getFirmowaPocztaBookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFirmowaPocztaBookCompleted(this, new getFirmowaPocztaBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeStatus", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getEnvelopeStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out envelopeStatusType envelopeStatus, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool envelopeStatusSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getEnvelopeStatus", new object[] {
                        idEnvelope});
            envelopeStatus = ((envelopeStatusType)(results[0]));
            envelopeStatusSpecified = ((bool)(results[1]));
            error = ((errorType[])(results[2]));
        }
        
        public void getEnvelopeStatusAsync(int idEnvelope) {
            this.getEnvelopeStatusAsync(idEnvelope, null);
        }
        
        public void getEnvelopeStatusAsync(int idEnvelope, object userState) {
            if ((this.getEnvelopeStatusOperationCompleted == null)) {
                this.getEnvelopeStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeStatusOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeStatus", new object[] {
                        idEnvelope}, this.getEnvelopeStatusOperationCompleted, userState);
        }
        
        private void OngetEnvelopeStatusOperationCompleted(object arg) {
            if ((this.getEnvelopeStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeStatusCompleted(this, new getEnvelopeStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeList", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("envelopes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public envelopeInfoType[] getEnvelopeList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime startDate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime endDate) {
            object[] results = this.Invoke("getEnvelopeList", new object[] {
                        startDate,
                        endDate});
            return ((envelopeInfoType[])(results[0]));
        }
        
        public void getEnvelopeListAsync(System.DateTime startDate, System.DateTime endDate) {
            this.getEnvelopeListAsync(startDate, endDate, null);
        }
        
        public void getEnvelopeListAsync(System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.getEnvelopeListOperationCompleted == null)) {
                this.getEnvelopeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeListOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeList", new object[] {
                        startDate,
                        endDate}, this.getEnvelopeListOperationCompleted, userState);
        }
        
        private void OngetEnvelopeListOperationCompleted(object arg) {
            if ((this.getEnvelopeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeListCompleted(this, new getEnvelopeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeContentShort", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("przesylka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public przesylkaShortType[] getEnvelopeContentShort([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope) {
            object[] results = this.Invoke("getEnvelopeContentShort", new object[] {
                        idEnvelope});
            return ((przesylkaShortType[])(results[0]));
        }
        
        public void getEnvelopeContentShortAsync(int idEnvelope) {
            this.getEnvelopeContentShortAsync(idEnvelope, null);
        }
        
        public void getEnvelopeContentShortAsync(int idEnvelope, object userState) {
            if ((this.getEnvelopeContentShortOperationCompleted == null)) {
                this.getEnvelopeContentShortOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeContentShortOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeContentShort", new object[] {
                        idEnvelope}, this.getEnvelopeContentShortOperationCompleted, userState);
        }
        
        private void OngetEnvelopeContentShortOperationCompleted(object arg) {
            if ((this.getEnvelopeContentShortCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeContentShortCompleted(this, new getEnvelopeContentShortCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEnvelopeContentFull", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("przesylka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public przesylkaFullType[] getEnvelopeContentFull([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope) {
            object[] results = this.Invoke("getEnvelopeContentFull", new object[] {
                        idEnvelope});
            return ((przesylkaFullType[])(results[0]));
        }
        
        public void getEnvelopeContentFullAsync(int idEnvelope) {
            this.getEnvelopeContentFullAsync(idEnvelope, null);
        }
        
        public void getEnvelopeContentFullAsync(int idEnvelope, object userState) {
            if ((this.getEnvelopeContentFullOperationCompleted == null)) {
                this.getEnvelopeContentFullOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnvelopeContentFullOperationCompleted);
            }
            this.InvokeAsync("getEnvelopeContentFull", new object[] {
                        idEnvelope}, this.getEnvelopeContentFullOperationCompleted, userState);
        }
        
        private void OngetEnvelopeContentFullOperationCompleted(object arg) {
            if ((this.getEnvelopeContentFullCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnvelopeContentFullCompleted(this, new getEnvelopeContentFullCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getKarty", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("karta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public kartaType[] getKarty() {
            object[] results = this.Invoke("getKarty", new object[0]);
            return ((kartaType[])(results[0]));
        }
        
        public void getKartyAsync() {
            this.getKartyAsync(null);
        }
        
        public void getKartyAsync(object userState) {
            if ((this.getKartyOperationCompleted == null)) {
                this.getKartyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKartyOperationCompleted);
            }
            this.InvokeAsync("getKarty", new object[0], this.getKartyOperationCompleted, userState);
        }
        
        private void OngetKartyOperationCompleted(object arg) {
            if ((this.getKartyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKartyCompleted(this, new getKartyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/setAktywnaKarta", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] setAktywnaKarta([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idKarta) {
            object[] results = this.Invoke("setAktywnaKarta", new object[] {
                        idKarta});
            return ((errorType[])(results[0]));
        }
        
        public void setAktywnaKartaAsync(int idKarta) {
            this.setAktywnaKartaAsync(idKarta, null);
        }
        
        public void setAktywnaKartaAsync(int idKarta, object userState) {
            if ((this.setAktywnaKartaOperationCompleted == null)) {
                this.setAktywnaKartaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAktywnaKartaOperationCompleted);
            }
            this.InvokeAsync("setAktywnaKarta", new object[] {
                        idKarta}, this.setAktywnaKartaOperationCompleted, userState);
        }
        
        private void OnsetAktywnaKartaOperationCompleted(object arg) {
            if ((this.setAktywnaKartaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAktywnaKartaCompleted(this, new setAktywnaKartaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getUrzedyNadania", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("urzedyNadania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public urzadNadaniaFullType[] getUrzedyNadania() {
            object[] results = this.Invoke("getUrzedyNadania", new object[0]);
            return ((urzadNadaniaFullType[])(results[0]));
        }
        
        public void getUrzedyNadaniaAsync() {
            this.getUrzedyNadaniaAsync(null);
        }
        
        public void getUrzedyNadaniaAsync(object userState) {
            if ((this.getUrzedyNadaniaOperationCompleted == null)) {
                this.getUrzedyNadaniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUrzedyNadaniaOperationCompleted);
            }
            this.InvokeAsync("getUrzedyNadania", new object[0], this.getUrzedyNadaniaOperationCompleted, userState);
        }
        
        private void OngetUrzedyNadaniaOperationCompleted(object arg) {
            if ((this.getUrzedyNadaniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUrzedyNadaniaCompleted(this, new getUrzedyNadaniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getUrzedyWydajaceEPrzesylki", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("urzadWydaniaEPrzesylki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public urzadWydaniaEPrzesylkiType[] getUrzedyWydajaceEPrzesylki() {
            object[] results = this.Invoke("getUrzedyWydajaceEPrzesylki", new object[0]);
            return ((urzadWydaniaEPrzesylkiType[])(results[0]));
        }
        
        public void getUrzedyWydajaceEPrzesylkiAsync() {
            this.getUrzedyWydajaceEPrzesylkiAsync(null);
        }
        
        public void getUrzedyWydajaceEPrzesylkiAsync(object userState) {
            if ((this.getUrzedyWydajaceEPrzesylkiOperationCompleted == null)) {
                this.getUrzedyWydajaceEPrzesylkiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUrzedyWydajaceEPrzesylkiOperationCompleted);
            }
            this.InvokeAsync("getUrzedyWydajaceEPrzesylki", new object[0], this.getUrzedyWydajaceEPrzesylkiOperationCompleted, userState);
        }
        
        private void OngetUrzedyWydajaceEPrzesylkiOperationCompleted(object arg) {
            if ((this.getUrzedyWydajaceEPrzesylkiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUrzedyWydajaceEPrzesylkiCompleted(this, new getUrzedyWydajaceEPrzesylkiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/uploadIWDContent", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void uploadIWDContent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int urzadNadania, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool urzadNadaniaSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")] byte[] IWDContent, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int idEnvelope, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool idEnvelopeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out envelopeStatusType envelopeStatus, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool envelopeStatusSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string envelopeFilename) {
            object[] results = this.Invoke("uploadIWDContent", new object[] {
                        urzadNadania,
                        urzadNadaniaSpecified,
                        IWDContent});
            idEnvelope = ((int)(results[0]));
            idEnvelopeSpecified = ((bool)(results[1]));
            envelopeStatus = ((envelopeStatusType)(results[2]));
            envelopeStatusSpecified = ((bool)(results[3]));
            error = ((errorType[])(results[4]));
            envelopeFilename = ((string)(results[5]));
        }
        
        public void uploadIWDContentAsync(int urzadNadania, bool urzadNadaniaSpecified, byte[] IWDContent) {
            this.uploadIWDContentAsync(urzadNadania, urzadNadaniaSpecified, IWDContent, null);
        }
        
        public void uploadIWDContentAsync(int urzadNadania, bool urzadNadaniaSpecified, byte[] IWDContent, object userState) {
            if ((this.uploadIWDContentOperationCompleted == null)) {
                this.uploadIWDContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadIWDContentOperationCompleted);
            }
            this.InvokeAsync("uploadIWDContent", new object[] {
                        urzadNadania,
                        urzadNadaniaSpecified,
                        IWDContent}, this.uploadIWDContentOperationCompleted, userState);
        }
        
        private void OnuploadIWDContentOperationCompleted(object arg) {
            if ((this.uploadIWDContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadIWDContentCompleted(this, new uploadIWDContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/downloadIWDContent", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("IWDContent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] downloadIWDContent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("downloadIWDContent", new object[] {
                        idEnvelope});
            error = ((errorType[])(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void downloadIWDContentAsync(int idEnvelope) {
            this.downloadIWDContentAsync(idEnvelope, null);
        }
        
        public void downloadIWDContentAsync(int idEnvelope, object userState) {
            if ((this.downloadIWDContentOperationCompleted == null)) {
                this.downloadIWDContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadIWDContentOperationCompleted);
            }
            this.InvokeAsync("downloadIWDContent", new object[] {
                        idEnvelope}, this.downloadIWDContentOperationCompleted, userState);
        }
        
        private void OndownloadIWDContentOperationCompleted(object arg) {
            if ((this.downloadIWDContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadIWDContentCompleted(this, new downloadIWDContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/changePassword", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] changePassword([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string newPassword) {
            object[] results = this.Invoke("changePassword", new object[] {
                        newPassword});
            return ((errorType[])(results[0]));
        }
        
        public void changePasswordAsync(string newPassword) {
            this.changePasswordAsync(newPassword, null);
        }
        
        public void changePasswordAsync(string newPassword, object userState) {
            if ((this.changePasswordOperationCompleted == null)) {
                this.changePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangePasswordOperationCompleted);
            }
            this.InvokeAsync("changePassword", new object[] {
                        newPassword}, this.changePasswordOperationCompleted, userState);
        }
        
        private void OnchangePasswordOperationCompleted(object arg) {
            if ((this.changePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changePasswordCompleted(this, new changePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getPasswordExpiredDate", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("dataWygasniecia", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime getPasswordExpiredDate() {
            object[] results = this.Invoke("getPasswordExpiredDate", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        public void getPasswordExpiredDateAsync() {
            this.getPasswordExpiredDateAsync(null);
        }
        
        public void getPasswordExpiredDateAsync(object userState) {
            if ((this.getPasswordExpiredDateOperationCompleted == null)) {
                this.getPasswordExpiredDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPasswordExpiredDateOperationCompleted);
            }
            this.InvokeAsync("getPasswordExpiredDate", new object[0], this.getPasswordExpiredDateOperationCompleted, userState);
        }
        
        private void OngetPasswordExpiredDateOperationCompleted(object arg) {
            if ((this.getPasswordExpiredDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPasswordExpiredDateCompleted(this, new getPasswordExpiredDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/hello", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("out", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hello([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string @in) {
            object[] results = this.Invoke("hello", new object[] {
                        @in});
            return ((string)(results[0]));
        }
        
        public void helloAsync(string @in) {
            this.helloAsync(@in, null);
        }
        
        public void helloAsync(string @in, object userState) {
            if ((this.helloOperationCompleted == null)) {
                this.helloOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhelloOperationCompleted);
            }
            this.InvokeAsync("hello", new object[] {
                        @in}, this.helloOperationCompleted, userState);
        }
        
        private void OnhelloOperationCompleted(object arg) {
            if ((this.helloCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.helloCompleted(this, new helloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getAddresLabelByGuid", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("content", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addressLabelContent[] getAddresLabelByGuid([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getAddresLabelByGuid", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified});
            error = ((errorType[])(results[1]));
            return ((addressLabelContent[])(results[0]));
        }
        
        public void getAddresLabelByGuidAsync(string[] guid, int idBufor, bool idBuforSpecified) {
            this.getAddresLabelByGuidAsync(guid, idBufor, idBuforSpecified, null);
        }
        
        public void getAddresLabelByGuidAsync(string[] guid, int idBufor, bool idBuforSpecified, object userState) {
            if ((this.getAddresLabelByGuidOperationCompleted == null)) {
                this.getAddresLabelByGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddresLabelByGuidOperationCompleted);
            }
            this.InvokeAsync("getAddresLabelByGuid", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified}, this.getAddresLabelByGuidOperationCompleted, userState);
        }
        
        private void OngetAddresLabelByGuidOperationCompleted(object arg) {
            if ((this.getAddresLabelByGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAddresLabelByGuidCompleted(this, new getAddresLabelByGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getAddresLabelByGuidCompact", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pdfContent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] getAddresLabelByGuidCompact([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getAddresLabelByGuidCompact", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified});
            error = ((errorType[])(results[1]));
            return ((byte[])(results[0]));
        }
        
        public void getAddresLabelByGuidCompactAsync(string[] guid, int idBufor, bool idBuforSpecified) {
            this.getAddresLabelByGuidCompactAsync(guid, idBufor, idBuforSpecified, null);
        }
        
        public void getAddresLabelByGuidCompactAsync(string[] guid, int idBufor, bool idBuforSpecified, object userState) {
            if ((this.getAddresLabelByGuidCompactOperationCompleted == null)) {
                this.getAddresLabelByGuidCompactOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddresLabelByGuidCompactOperationCompleted);
            }
            this.InvokeAsync("getAddresLabelByGuidCompact", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified}, this.getAddresLabelByGuidCompactOperationCompleted, userState);
        }
        
        private void OngetAddresLabelByGuidCompactOperationCompleted(object arg) {
            if ((this.getAddresLabelByGuidCompactCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAddresLabelByGuidCompactCompleted(this, new getAddresLabelByGuidCompactCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getPlacowkiPocztowe", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("placowka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public placowkaPocztowaType[] getPlacowkiPocztowe([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] idWojewodztwoType idWojewodztwo) {
            object[] results = this.Invoke("getPlacowkiPocztowe", new object[] {
                        idWojewodztwo});
            return ((placowkaPocztowaType[])(results[0]));
        }
        
        public void getPlacowkiPocztoweAsync(idWojewodztwoType idWojewodztwo) {
            this.getPlacowkiPocztoweAsync(idWojewodztwo, null);
        }
        
        public void getPlacowkiPocztoweAsync(idWojewodztwoType idWojewodztwo, object userState) {
            if ((this.getPlacowkiPocztoweOperationCompleted == null)) {
                this.getPlacowkiPocztoweOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPlacowkiPocztoweOperationCompleted);
            }
            this.InvokeAsync("getPlacowkiPocztowe", new object[] {
                        idWojewodztwo}, this.getPlacowkiPocztoweOperationCompleted, userState);
        }
        
        private void OngetPlacowkiPocztoweOperationCompleted(object arg) {
            if ((this.getPlacowkiPocztoweCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPlacowkiPocztoweCompleted(this, new getPlacowkiPocztoweCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getGuid", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] getGuid([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int ilosc) {
            object[] results = this.Invoke("getGuid", new object[] {
                        ilosc});
            return ((string[])(results[0]));
        }
        
        public void getGuidAsync(int ilosc) {
            this.getGuidAsync(ilosc, null);
        }
        
        public void getGuidAsync(int ilosc, object userState) {
            if ((this.getGuidOperationCompleted == null)) {
                this.getGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGuidOperationCompleted);
            }
            this.InvokeAsync("getGuid", new object[] {
                        ilosc}, this.getGuidOperationCompleted, userState);
        }
        
        private void OngetGuidOperationCompleted(object arg) {
            if ((this.getGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGuidCompleted(this, new getGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getKierunki", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("kierunek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public kierunekType[] getKierunki([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string plan, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string prefixKodPocztowy, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getKierunki", new object[] {
                        plan,
                        prefixKodPocztowy});
            error = ((errorType[])(results[1]));
            return ((kierunekType[])(results[0]));
        }
        
        public void getKierunkiAsync(string plan, string prefixKodPocztowy) {
            this.getKierunkiAsync(plan, prefixKodPocztowy, null);
        }
        
        public void getKierunkiAsync(string plan, string prefixKodPocztowy, object userState) {
            if ((this.getKierunkiOperationCompleted == null)) {
                this.getKierunkiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKierunkiOperationCompleted);
            }
            this.InvokeAsync("getKierunki", new object[] {
                        plan,
                        prefixKodPocztowy}, this.getKierunkiOperationCompleted, userState);
        }
        
        private void OngetKierunkiOperationCompleted(object arg) {
            if ((this.getKierunkiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKierunkiCompleted(this, new getKierunkiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getKierunkiInfo", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("lastUpdate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime getKierunkiInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string plan, [System.Xml.Serialization.XmlElementAttribute("usluga", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out uslugiType[] usluga, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getKierunkiInfo", new object[] {
                        plan});
            usluga = ((uslugiType[])(results[1]));
            error = ((errorType[])(results[2]));
            return ((System.DateTime)(results[0]));
        }
        
        public void getKierunkiInfoAsync(string plan) {
            this.getKierunkiInfoAsync(plan, null);
        }
        
        public void getKierunkiInfoAsync(string plan, object userState) {
            if ((this.getKierunkiInfoOperationCompleted == null)) {
                this.getKierunkiInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKierunkiInfoOperationCompleted);
            }
            this.InvokeAsync("getKierunkiInfo", new object[] {
                        plan}, this.getKierunkiInfoOperationCompleted, userState);
        }
        
        private void OngetKierunkiInfoOperationCompleted(object arg) {
            if ((this.getKierunkiInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKierunkiInfoCompleted(this, new getKierunkiInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEPOStatus", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("epo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public przesylkaEPOType[] getEPOStatus([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool endedOnly, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEnvelope, [System.Xml.Serialization.XmlAttributeAttribute()] bool withBioepo, [System.Xml.Serialization.XmlAttributeAttribute()] [System.Xml.Serialization.XmlIgnoreAttribute()] bool withBioepoSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getEPOStatus", new object[] {
                        guid,
                        endedOnly,
                        idEnvelope,
                        withBioepo,
                        withBioepoSpecified});
            error = ((errorType[])(results[1]));
            return ((przesylkaEPOType[])(results[0]));
        }
        
        public void getEPOStatusAsync(string[] guid, bool endedOnly, int idEnvelope, bool withBioepo, bool withBioepoSpecified) {
            this.getEPOStatusAsync(guid, endedOnly, idEnvelope, withBioepo, withBioepoSpecified, null);
        }
        
        public void getEPOStatusAsync(string[] guid, bool endedOnly, int idEnvelope, bool withBioepo, bool withBioepoSpecified, object userState) {
            if ((this.getEPOStatusOperationCompleted == null)) {
                this.getEPOStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEPOStatusOperationCompleted);
            }
            this.InvokeAsync("getEPOStatus", new object[] {
                        guid,
                        endedOnly,
                        idEnvelope,
                        withBioepo,
                        withBioepoSpecified}, this.getEPOStatusOperationCompleted, userState);
        }
        
        private void OngetEPOStatusOperationCompleted(object arg) {
            if ((this.getEPOStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEPOStatusCompleted(this, new getEPOStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/setEnvelopeBuforDataNadania", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] setEnvelopeBuforDataNadania([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime dataNadania) {
            object[] results = this.Invoke("setEnvelopeBuforDataNadania", new object[] {
                        dataNadania});
            return ((errorType[])(results[0]));
        }
        
        public void setEnvelopeBuforDataNadaniaAsync(System.DateTime dataNadania) {
            this.setEnvelopeBuforDataNadaniaAsync(dataNadania, null);
        }
        
        public void setEnvelopeBuforDataNadaniaAsync(System.DateTime dataNadania, object userState) {
            if ((this.setEnvelopeBuforDataNadaniaOperationCompleted == null)) {
                this.setEnvelopeBuforDataNadaniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetEnvelopeBuforDataNadaniaOperationCompleted);
            }
            this.InvokeAsync("setEnvelopeBuforDataNadania", new object[] {
                        dataNadania}, this.setEnvelopeBuforDataNadaniaOperationCompleted, userState);
        }
        
        private void OnsetEnvelopeBuforDataNadaniaOperationCompleted(object arg) {
            if ((this.setEnvelopeBuforDataNadaniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setEnvelopeBuforDataNadaniaCompleted(this, new setEnvelopeBuforDataNadaniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getUbezpieczeniaInfo", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("poziomyUbezpieczenia", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ubezpieczeniaInfoType[] getUbezpieczeniaInfo() {
            object[] results = this.Invoke("getUbezpieczeniaInfo", new object[0]);
            return ((ubezpieczeniaInfoType[])(results[0]));
        }
        
        public void getUbezpieczeniaInfoAsync() {
            this.getUbezpieczeniaInfoAsync(null);
        }
        
        public void getUbezpieczeniaInfoAsync(object userState) {
            if ((this.getUbezpieczeniaInfoOperationCompleted == null)) {
                this.getUbezpieczeniaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUbezpieczeniaInfoOperationCompleted);
            }
            this.InvokeAsync("getUbezpieczeniaInfo", new object[0], this.getUbezpieczeniaInfoOperationCompleted, userState);
        }
        
        private void OngetUbezpieczeniaInfoOperationCompleted(object arg) {
            if ((this.getUbezpieczeniaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUbezpieczeniaInfoCompleted(this, new getUbezpieczeniaInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/isMiejscowa", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("trasaResponse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trasaResponseType[] isMiejscowa([System.Xml.Serialization.XmlElementAttribute("trasaRequest", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] trasaRequestType[] trasaRequest) {
            object[] results = this.Invoke("isMiejscowa", new object[] {
                        trasaRequest});
            return ((trasaResponseType[])(results[0]));
        }
        
        public void isMiejscowaAsync(trasaRequestType[] trasaRequest) {
            this.isMiejscowaAsync(trasaRequest, null);
        }
        
        public void isMiejscowaAsync(trasaRequestType[] trasaRequest, object userState) {
            if ((this.isMiejscowaOperationCompleted == null)) {
                this.isMiejscowaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisMiejscowaOperationCompleted);
            }
            this.InvokeAsync("isMiejscowa", new object[] {
                        trasaRequest}, this.isMiejscowaOperationCompleted, userState);
        }
        
        private void OnisMiejscowaOperationCompleted(object arg) {
            if ((this.isMiejscowaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isMiejscowaCompleted(this, new isMiejscowaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getBlankietPobraniaByGuids", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("content", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addressLabelContent[] getBlankietPobraniaByGuids([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idBufor, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool idBuforSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getBlankietPobraniaByGuids", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified});
            error = ((errorType[])(results[1]));
            return ((addressLabelContent[])(results[0]));
        }
        
        public void getBlankietPobraniaByGuidsAsync(string[] guid, int idBufor, bool idBuforSpecified) {
            this.getBlankietPobraniaByGuidsAsync(guid, idBufor, idBuforSpecified, null);
        }
        
        public void getBlankietPobraniaByGuidsAsync(string[] guid, int idBufor, bool idBuforSpecified, object userState) {
            if ((this.getBlankietPobraniaByGuidsOperationCompleted == null)) {
                this.getBlankietPobraniaByGuidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBlankietPobraniaByGuidsOperationCompleted);
            }
            this.InvokeAsync("getBlankietPobraniaByGuids", new object[] {
                        guid,
                        idBufor,
                        idBuforSpecified}, this.getBlankietPobraniaByGuidsOperationCompleted, userState);
        }
        
        private void OngetBlankietPobraniaByGuidsOperationCompleted(object arg) {
            if ((this.getBlankietPobraniaByGuidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBlankietPobraniaByGuidsCompleted(this, new getBlankietPobraniaByGuidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getAccountList", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("account", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public accountType[] getAccountList() {
            object[] results = this.Invoke("getAccountList", new object[0]);
            return ((accountType[])(results[0]));
        }
        
        public void getAccountListAsync() {
            this.getAccountListAsync(null);
        }
        
        public void getAccountListAsync(object userState) {
            if ((this.getAccountListOperationCompleted == null)) {
                this.getAccountListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountListOperationCompleted);
            }
            this.InvokeAsync("getAccountList", new object[0], this.getAccountListOperationCompleted, userState);
        }
        
        private void OngetAccountListOperationCompleted(object arg) {
            if ((this.getAccountListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountListCompleted(this, new getAccountListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/createAccount", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] createAccount([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] accountType account) {
            object[] results = this.Invoke("createAccount", new object[] {
                        account});
            return ((errorType[])(results[0]));
        }
        
        public void createAccountAsync(accountType account) {
            this.createAccountAsync(account, null);
        }
        
        public void createAccountAsync(accountType account, object userState) {
            if ((this.createAccountOperationCompleted == null)) {
                this.createAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAccountOperationCompleted);
            }
            this.InvokeAsync("createAccount", new object[] {
                        account}, this.createAccountOperationCompleted, userState);
        }
        
        private void OncreateAccountOperationCompleted(object arg) {
            if ((this.createAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAccountCompleted(this, new createAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/updateAccount", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] updateAccount([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] accountType account) {
            object[] results = this.Invoke("updateAccount", new object[] {
                        account});
            return ((errorType[])(results[0]));
        }
        
        public void updateAccountAsync(accountType account) {
            this.updateAccountAsync(account, null);
        }
        
        public void updateAccountAsync(accountType account, object userState) {
            if ((this.updateAccountOperationCompleted == null)) {
                this.updateAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateAccountOperationCompleted);
            }
            this.InvokeAsync("updateAccount", new object[] {
                        account}, this.updateAccountOperationCompleted, userState);
        }
        
        private void OnupdateAccountOperationCompleted(object arg) {
            if ((this.updateAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateAccountCompleted(this, new updateAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getProfilList", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("profil", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public profilType[] getProfilList() {
            object[] results = this.Invoke("getProfilList", new object[0]);
            return ((profilType[])(results[0]));
        }
        
        public void getProfilListAsync() {
            this.getProfilListAsync(null);
        }
        
        public void getProfilListAsync(object userState) {
            if ((this.getProfilListOperationCompleted == null)) {
                this.getProfilListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProfilListOperationCompleted);
            }
            this.InvokeAsync("getProfilList", new object[0], this.getProfilListOperationCompleted, userState);
        }
        
        private void OngetProfilListOperationCompleted(object arg) {
            if ((this.getProfilListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProfilListCompleted(this, new getProfilListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/createProfil", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] createProfil([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] profilType profil) {
            object[] results = this.Invoke("createProfil", new object[] {
                        profil});
            return ((errorType[])(results[0]));
        }
        
        public void createProfilAsync(profilType profil) {
            this.createProfilAsync(profil, null);
        }
        
        public void createProfilAsync(profilType profil, object userState) {
            if ((this.createProfilOperationCompleted == null)) {
                this.createProfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProfilOperationCompleted);
            }
            this.InvokeAsync("createProfil", new object[] {
                        profil}, this.createProfilOperationCompleted, userState);
        }
        
        private void OncreateProfilOperationCompleted(object arg) {
            if ((this.createProfilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createProfilCompleted(this, new createProfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/updateProfil", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] updateProfil([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] profilType profil) {
            object[] results = this.Invoke("updateProfil", new object[] {
                        profil});
            return ((errorType[])(results[0]));
        }
        
        public void updateProfilAsync(profilType profil) {
            this.updateProfilAsync(profil, null);
        }
        
        public void updateProfilAsync(profilType profil, object userState) {
            if ((this.updateProfilOperationCompleted == null)) {
                this.updateProfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateProfilOperationCompleted);
            }
            this.InvokeAsync("updateProfil", new object[] {
                        profil}, this.updateProfilOperationCompleted, userState);
        }
        
        private void OnupdateProfilOperationCompleted(object arg) {
            if ((this.updateProfilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateProfilCompleted(this, new updateProfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/addReklamacje", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] addReklamacje([System.Xml.Serialization.XmlElementAttribute("reklamowanaPrzesylka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] reklamowanaPrzesylkaType[] reklamowanaPrzesylka, [System.Xml.Serialization.XmlElementAttribute("reklamacjaInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out reklamacjaInfoType[] reklamacjaInfo) {
            object[] results = this.Invoke("addReklamacje", new object[] {
                        reklamowanaPrzesylka});
            reklamacjaInfo = ((reklamacjaInfoType[])(results[1]));
            return ((errorType[])(results[0]));
        }
        
        public void addReklamacjeAsync(reklamowanaPrzesylkaType[] reklamowanaPrzesylka) {
            this.addReklamacjeAsync(reklamowanaPrzesylka, null);
        }
        
        public void addReklamacjeAsync(reklamowanaPrzesylkaType[] reklamowanaPrzesylka, object userState) {
            if ((this.addReklamacjeOperationCompleted == null)) {
                this.addReklamacjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddReklamacjeOperationCompleted);
            }
            this.InvokeAsync("addReklamacje", new object[] {
                        reklamowanaPrzesylka}, this.addReklamacjeOperationCompleted, userState);
        }
        
        private void OnaddReklamacjeOperationCompleted(object arg) {
            if ((this.addReklamacjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addReklamacjeCompleted(this, new addReklamacjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/addZalacznikDoReklamacji", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] addZalacznikDoReklamacji([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string idReklamacja, [System.Xml.Serialization.XmlElementAttribute("zalacznik", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] zalacznikDoReklamacjiType[] zalacznik) {
            object[] results = this.Invoke("addZalacznikDoReklamacji", new object[] {
                        idReklamacja,
                        zalacznik});
            return ((errorType[])(results[0]));
        }
        
        public void addZalacznikDoReklamacjiAsync(string idReklamacja, zalacznikDoReklamacjiType[] zalacznik) {
            this.addZalacznikDoReklamacjiAsync(idReklamacja, zalacznik, null);
        }
        
        public void addZalacznikDoReklamacjiAsync(string idReklamacja, zalacznikDoReklamacjiType[] zalacznik, object userState) {
            if ((this.addZalacznikDoReklamacjiOperationCompleted == null)) {
                this.addZalacznikDoReklamacjiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddZalacznikDoReklamacjiOperationCompleted);
            }
            this.InvokeAsync("addZalacznikDoReklamacji", new object[] {
                        idReklamacja,
                        zalacznik}, this.addZalacznikDoReklamacjiOperationCompleted, userState);
        }
        
        private void OnaddZalacznikDoReklamacjiOperationCompleted(object arg) {
            if ((this.addZalacznikDoReklamacjiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addZalacznikDoReklamacjiCompleted(this, new addZalacznikDoReklamacjiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getReklamacje", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("reklamacja", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public reklamacjaRozpatrzonaType[] getReklamacje([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime dataRozpatrzenia) {
            object[] results = this.Invoke("getReklamacje", new object[] {
                        dataRozpatrzenia});
            return ((reklamacjaRozpatrzonaType[])(results[0]));
        }
        
        public void getReklamacjeAsync(System.DateTime dataRozpatrzenia) {
            this.getReklamacjeAsync(dataRozpatrzenia, null);
        }
        
        public void getReklamacjeAsync(System.DateTime dataRozpatrzenia, object userState) {
            if ((this.getReklamacjeOperationCompleted == null)) {
                this.getReklamacjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReklamacjeOperationCompleted);
            }
            this.InvokeAsync("getReklamacje", new object[] {
                        dataRozpatrzenia}, this.getReklamacjeOperationCompleted, userState);
        }
        
        private void OngetReklamacjeOperationCompleted(object arg) {
            if ((this.getReklamacjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getReklamacjeCompleted(this, new getReklamacjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/addOdwolanieDoReklamacji", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] addOdwolanieDoReklamacji([System.Xml.Serialization.XmlElementAttribute("reklamacja", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] reklamowanaPrzesylkaType[] reklamacja, [System.Xml.Serialization.XmlElementAttribute("reklamacjaInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out reklamacjaInfoType[] reklamacjaInfo) {
            object[] results = this.Invoke("addOdwolanieDoReklamacji", new object[] {
                        reklamacja});
            reklamacjaInfo = ((reklamacjaInfoType[])(results[1]));
            return ((errorType[])(results[0]));
        }
        
        public void addOdwolanieDoReklamacjiAsync(reklamowanaPrzesylkaType[] reklamacja) {
            this.addOdwolanieDoReklamacjiAsync(reklamacja, null);
        }
        
        public void addOdwolanieDoReklamacjiAsync(reklamowanaPrzesylkaType[] reklamacja, object userState) {
            if ((this.addOdwolanieDoReklamacjiOperationCompleted == null)) {
                this.addOdwolanieDoReklamacjiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddOdwolanieDoReklamacjiOperationCompleted);
            }
            this.InvokeAsync("addOdwolanieDoReklamacji", new object[] {
                        reklamacja}, this.addOdwolanieDoReklamacjiOperationCompleted, userState);
        }
        
        private void OnaddOdwolanieDoReklamacjiOperationCompleted(object arg) {
            if ((this.addOdwolanieDoReklamacjiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addOdwolanieDoReklamacjiCompleted(this, new addOdwolanieDoReklamacjiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/cancelReklamacja", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] cancelReklamacja([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idRelkamacja) {
            object[] results = this.Invoke("cancelReklamacja", new object[] {
                        idRelkamacja});
            return ((errorType[])(results[0]));
        }
        
        public void cancelReklamacjaAsync(int idRelkamacja) {
            this.cancelReklamacjaAsync(idRelkamacja, null);
        }
        
        public void cancelReklamacjaAsync(int idRelkamacja, object userState) {
            if ((this.cancelReklamacjaOperationCompleted == null)) {
                this.cancelReklamacjaOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelReklamacjaOperationCompleted);
            }
            this.InvokeAsync("cancelReklamacja", new object[] {
                        idRelkamacja}, this.cancelReklamacjaOperationCompleted, userState);
        }
        
        private void OncancelReklamacjaOperationCompleted(object arg) {
            if ((this.cancelReklamacjaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelReklamacjaCompleted(this, new cancelReklamacjaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getListaPowodowReklamacji", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("kategoriePowodowReklamacji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public kategoriePowodowReklamacjiType[] getListaPowodowReklamacji() {
            object[] results = this.Invoke("getListaPowodowReklamacji", new object[0]);
            return ((kategoriePowodowReklamacjiType[])(results[0]));
        }
        
        public void getListaPowodowReklamacjiAsync() {
            this.getListaPowodowReklamacjiAsync(null);
        }
        
        public void getListaPowodowReklamacjiAsync(object userState) {
            if ((this.getListaPowodowReklamacjiOperationCompleted == null)) {
                this.getListaPowodowReklamacjiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaPowodowReklamacjiOperationCompleted);
            }
            this.InvokeAsync("getListaPowodowReklamacji", new object[0], this.getListaPowodowReklamacjiOperationCompleted, userState);
        }
        
        private void OngetListaPowodowReklamacjiOperationCompleted(object arg) {
            if ((this.getListaPowodowReklamacjiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaPowodowReklamacjiCompleted(this, new getListaPowodowReklamacjiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getZapowiedziFaktur", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("zapowiedzFakturyZipFile", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[][] getZapowiedziFaktur([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime data) {
            object[] results = this.Invoke("getZapowiedziFaktur", new object[] {
                        data});
            return ((byte[][])(results[0]));
        }
        
        public void getZapowiedziFakturAsync(System.DateTime data) {
            this.getZapowiedziFakturAsync(data, null);
        }
        
        public void getZapowiedziFakturAsync(System.DateTime data, object userState) {
            if ((this.getZapowiedziFakturOperationCompleted == null)) {
                this.getZapowiedziFakturOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetZapowiedziFakturOperationCompleted);
            }
            this.InvokeAsync("getZapowiedziFaktur", new object[] {
                        data}, this.getZapowiedziFakturOperationCompleted, userState);
        }
        
        private void OngetZapowiedziFakturOperationCompleted(object arg) {
            if ((this.getZapowiedziFakturCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getZapowiedziFakturCompleted(this, new getZapowiedziFakturCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/addRozbieznoscDoZapowiedziFaktur", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] addRozbieznoscDoZapowiedziFaktur([System.Xml.Serialization.XmlElementAttribute("rozbieznosciZipFile", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")] byte[][] rozbieznosciZipFile) {
            object[] results = this.Invoke("addRozbieznoscDoZapowiedziFaktur", new object[] {
                        rozbieznosciZipFile});
            return ((errorType[])(results[0]));
        }
        
        public void addRozbieznoscDoZapowiedziFakturAsync(byte[][] rozbieznosciZipFile) {
            this.addRozbieznoscDoZapowiedziFakturAsync(rozbieznosciZipFile, null);
        }
        
        public void addRozbieznoscDoZapowiedziFakturAsync(byte[][] rozbieznosciZipFile, object userState) {
            if ((this.addRozbieznoscDoZapowiedziFakturOperationCompleted == null)) {
                this.addRozbieznoscDoZapowiedziFakturOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddRozbieznoscDoZapowiedziFakturOperationCompleted);
            }
            this.InvokeAsync("addRozbieznoscDoZapowiedziFaktur", new object[] {
                        rozbieznosciZipFile}, this.addRozbieznoscDoZapowiedziFakturOperationCompleted, userState);
        }
        
        private void OnaddRozbieznoscDoZapowiedziFakturOperationCompleted(object arg) {
            if ((this.addRozbieznoscDoZapowiedziFakturCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addRozbieznoscDoZapowiedziFakturCompleted(this, new addRozbieznoscDoZapowiedziFakturCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/zamowKuriera", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] zamowKuriera([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] adresType miejsceOdbioru, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] adresType nadawca, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string oczekiwanaDataOdbioru, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string oczekiwanaGodzinaOdbioru, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string szacowanaIloscPrzeslek, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string szacowanaLacznaMasaPrzesylek) {
            object[] results = this.Invoke("zamowKuriera", new object[] {
                        miejsceOdbioru,
                        nadawca,
                        oczekiwanaDataOdbioru,
                        oczekiwanaGodzinaOdbioru,
                        szacowanaIloscPrzeslek,
                        szacowanaLacznaMasaPrzesylek});
            return ((errorType[])(results[0]));
        }
        
        public void zamowKurieraAsync(adresType miejsceOdbioru, adresType nadawca, string oczekiwanaDataOdbioru, string oczekiwanaGodzinaOdbioru, string szacowanaIloscPrzeslek, string szacowanaLacznaMasaPrzesylek) {
            this.zamowKurieraAsync(miejsceOdbioru, nadawca, oczekiwanaDataOdbioru, oczekiwanaGodzinaOdbioru, szacowanaIloscPrzeslek, szacowanaLacznaMasaPrzesylek, null);
        }
        
        public void zamowKurieraAsync(adresType miejsceOdbioru, adresType nadawca, string oczekiwanaDataOdbioru, string oczekiwanaGodzinaOdbioru, string szacowanaIloscPrzeslek, string szacowanaLacznaMasaPrzesylek, object userState) {
            if ((this.zamowKurieraOperationCompleted == null)) {
                this.zamowKurieraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnzamowKurieraOperationCompleted);
            }
            this.InvokeAsync("zamowKuriera", new object[] {
                        miejsceOdbioru,
                        nadawca,
                        oczekiwanaDataOdbioru,
                        oczekiwanaGodzinaOdbioru,
                        szacowanaIloscPrzeslek,
                        szacowanaLacznaMasaPrzesylek}, this.zamowKurieraOperationCompleted, userState);
        }
        
        private void OnzamowKurieraOperationCompleted(object arg) {
            if ((this.zamowKurieraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zamowKurieraCompleted(this, new zamowKurieraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEZDO", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("adres", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public adresType getEZDO([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idEZDOPakiet, [System.Xml.Serialization.XmlElementAttribute("przesylka", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out EZDOPrzesylkaType[] przesylka, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error, [System.Xml.Serialization.XmlAttributeAttribute()] out string numerKD, [System.Xml.Serialization.XmlAttributeAttribute()] out string numerEZDO) {
            object[] results = this.Invoke("getEZDO", new object[] {
                        idEZDOPakiet});
            przesylka = ((EZDOPrzesylkaType[])(results[1]));
            error = ((errorType[])(results[2]));
            numerKD = ((string)(results[3]));
            numerEZDO = ((string)(results[4]));
            return ((adresType)(results[0]));
        }
        
        public void getEZDOAsync(int idEZDOPakiet) {
            this.getEZDOAsync(idEZDOPakiet, null);
        }
        
        public void getEZDOAsync(int idEZDOPakiet, object userState) {
            if ((this.getEZDOOperationCompleted == null)) {
                this.getEZDOOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEZDOOperationCompleted);
            }
            this.InvokeAsync("getEZDO", new object[] {
                        idEZDOPakiet}, this.getEZDOOperationCompleted, userState);
        }
        
        private void OngetEZDOOperationCompleted(object arg) {
            if ((this.getEZDOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEZDOCompleted(this, new getEZDOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getEZDOList", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EZDOPakiet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EZDOPakietType[] getEZDOList() {
            object[] results = this.Invoke("getEZDOList", new object[0]);
            return ((EZDOPakietType[])(results[0]));
        }
        
        public void getEZDOListAsync() {
            this.getEZDOListAsync(null);
        }
        
        public void getEZDOListAsync(object userState) {
            if ((this.getEZDOListOperationCompleted == null)) {
                this.getEZDOListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEZDOListOperationCompleted);
            }
            this.InvokeAsync("getEZDOList", new object[0], this.getEZDOListOperationCompleted, userState);
        }
        
        private void OngetEZDOListOperationCompleted(object arg) {
            if ((this.getEZDOListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEZDOListCompleted(this, new getEZDOListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getWplatyCKP", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("wplaty", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wplataCKPType[] getWplatyCKP([System.Xml.Serialization.XmlElementAttribute("numerNadania", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlElementAttribute("startDate", typeof(System.DateTime), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlElementAttribute("stopDate", typeof(System.DateTime), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")] object[] Items, [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")] [System.Xml.Serialization.XmlIgnoreAttribute()] ItemsChoiceType[] ItemsElementName, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getWplatyCKP", new object[] {
                        Items,
                        ItemsElementName});
            error = ((errorType[])(results[1]));
            return ((wplataCKPType[])(results[0]));
        }
        
        public void getWplatyCKPAsync(object[] Items, ItemsChoiceType[] ItemsElementName) {
            this.getWplatyCKPAsync(Items, ItemsElementName, null);
        }
        
        public void getWplatyCKPAsync(object[] Items, ItemsChoiceType[] ItemsElementName, object userState) {
            if ((this.getWplatyCKPOperationCompleted == null)) {
                this.getWplatyCKPOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWplatyCKPOperationCompleted);
            }
            this.InvokeAsync("getWplatyCKP", new object[] {
                        Items,
                        ItemsElementName}, this.getWplatyCKPOperationCompleted, userState);
        }
        
        private void OngetWplatyCKPOperationCompleted(object arg) {
            if ((this.getWplatyCKPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWplatyCKPCompleted(this, new getWplatyCKPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/updateShopEZwroty", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] updateShopEZwroty([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] shopEZwrotyType shop) {
            object[] results = this.Invoke("updateShopEZwroty", new object[] {
                        shop});
            return ((errorType[])(results[0]));
        }

        public void updateShopEZwrotyAsync(shopEZwrotyType shop) {
            this.updateShopEZwrotyAsync(shop, null);
        }

        public void updateShopEZwrotyAsync(shopEZwrotyType shop, object userState) {
            if ((this.updateShopEZwrotyOperationCompleted == null)) {
                this.updateShopEZwrotyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateShopEZwrotyOperationCompleted);
            }
            this.InvokeAsync("updateShopEZwroty", new object[] {
                        shop}, this.updateShopEZwrotyOperationCompleted, userState);
        }

        private void OnupdateShopEZwrotyOperationCompleted(object arg) {
            if ((this.updateShopEZwrotyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateShopEZwrotyCompleted(this, new updateShopEZwrotyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getListaZgodEZwrotow", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("lista", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public oczekujeNaZgodeEZwrotType[] getListaZgodEZwrotow([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] statusZgodyEZwrotNameType status, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool statusSpecified, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getListaZgodEZwrotow", new object[] {
                        status,
                        statusSpecified});
            error = ((errorType[])(results[1]));
            return ((oczekujeNaZgodeEZwrotType[])(results[0]));
        }

        public void getListaZgodEZwrotowAsync(statusZgodyEZwrotNameType status, bool statusSpecified) {
            this.getListaZgodEZwrotowAsync(status, statusSpecified, null);
        }

        public void getListaZgodEZwrotowAsync(statusZgodyEZwrotNameType status, bool statusSpecified, object userState) {
            if ((this.getListaZgodEZwrotowOperationCompleted == null)) {
                this.getListaZgodEZwrotowOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaZgodEZwrotowOperationCompleted);
            }
            this.InvokeAsync("getListaZgodEZwrotow", new object[] {
                        status,
                        statusSpecified}, this.getListaZgodEZwrotowOperationCompleted, userState);
        }

        private void OngetListaZgodEZwrotowOperationCompleted(object arg) {
            if ((this.getListaZgodEZwrotowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaZgodEZwrotowCompleted(this, new getListaZgodEZwrotowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/setStatusZgodyNaEZwrot", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] setStatusZgodyNaEZwrot([System.Xml.Serialization.XmlElementAttribute("statusZgody", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] statusZgodyEZwrotType[] statusZgody) {
            object[] results = this.Invoke("setStatusZgodyNaEZwrot", new object[] {
                        statusZgody});
            return ((errorType[])(results[0]));
        }

        public void setStatusZgodyNaEZwrotAsync(statusZgodyEZwrotType[] statusZgody) {
            this.setStatusZgodyNaEZwrotAsync(statusZgody, null);
        }

        public void setStatusZgodyNaEZwrotAsync(statusZgodyEZwrotType[] statusZgody, object userState) {
            if ((this.setStatusZgodyNaEZwrotOperationCompleted == null)) {
                this.setStatusZgodyNaEZwrotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusZgodyNaEZwrotOperationCompleted);
            }
            this.InvokeAsync("setStatusZgodyNaEZwrot", new object[] {
                        statusZgody}, this.setStatusZgodyNaEZwrotOperationCompleted, userState);
        }

        private void OnsetStatusZgodyNaEZwrotOperationCompleted(object arg) {
            if ((this.setStatusZgodyNaEZwrotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setStatusZgodyNaEZwrotCompleted(this, new setStatusZgodyNaEZwrotCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/wyslijLinkaOStatusieEZwrotu", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] wyslijLinkaOStatusieEZwrotu([System.Xml.Serialization.XmlElementAttribute("guidZgodaEZwrot", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guidZgodaEZwrot) {
            object[] results = this.Invoke("wyslijLinkaOStatusieEZwrotu", new object[] {
                        guidZgodaEZwrot});
            return ((errorType[])(results[0]));
        }

        public void wyslijLinkaOStatusieEZwrotuAsync(string[] guidZgodaEZwrot) {
            this.wyslijLinkaOStatusieEZwrotuAsync(guidZgodaEZwrot, null);
        }

        public void wyslijLinkaOStatusieEZwrotuAsync(string[] guidZgodaEZwrot, object userState) {
            if ((this.wyslijLinkaOStatusieEZwrotuOperationCompleted == null)) {
                this.wyslijLinkaOStatusieEZwrotuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwyslijLinkaOStatusieEZwrotuOperationCompleted);
            }
            this.InvokeAsync("wyslijLinkaOStatusieEZwrotu", new object[] {
                        guidZgodaEZwrot}, this.wyslijLinkaOStatusieEZwrotuOperationCompleted, userState);
        }

        private void OnwyslijLinkaOStatusieEZwrotuOperationCompleted(object arg) {
            if ((this.wyslijLinkaOStatusieEZwrotuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wyslijLinkaOStatusieEZwrotuCompleted(this, new wyslijLinkaOStatusieEZwrotuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/isObszarMiasto", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("obszarAdresowy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public obszarAdresowyResponseType[] isObszarMiasto([System.Xml.Serialization.XmlElementAttribute("adres", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] obszarAdresowyType[] adres) {
            object[] results = this.Invoke("isObszarMiasto", new object[] {
                        adres});
            return ((obszarAdresowyResponseType[])(results[0]));
        }
        
        public void isObszarMiastoAsync(obszarAdresowyType[] adres) {
            this.isObszarMiastoAsync(adres, null);
        }
        
        public void isObszarMiastoAsync(obszarAdresowyType[] adres, object userState) {
            if ((this.isObszarMiastoOperationCompleted == null)) {
                this.isObszarMiastoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisObszarMiastoOperationCompleted);
            }
            this.InvokeAsync("isObszarMiasto", new object[] {
                        adres}, this.isObszarMiastoOperationCompleted, userState);
        }
        
        private void OnisObszarMiastoOperationCompleted(object arg) {
            if ((this.isObszarMiastoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isObszarMiastoCompleted(this, new isObszarMiastoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getPaczkaKorzysciInfo", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statusPaczkaKorzysciType getPaczkaKorzysciInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int idKarta, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool idKartaSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out infoPaczkaKorzysciType info, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getPaczkaKorzysciInfo", new object[0]);
            idKarta = ((int)(results[1]));
            idKartaSpecified = ((bool)(results[2]));
            info = ((infoPaczkaKorzysciType)(results[3]));
            error = ((errorType[])(results[4]));
            return ((statusPaczkaKorzysciType)(results[0]));
        }
        
        public void getPaczkaKorzysciInfoAsync() {
            this.getPaczkaKorzysciInfoAsync(null);
        }
        
        public void getPaczkaKorzysciInfoAsync(object userState) {
            if ((this.getPaczkaKorzysciInfoOperationCompleted == null)) {
                this.getPaczkaKorzysciInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPaczkaKorzysciInfoOperationCompleted);
            }
            this.InvokeAsync("getPaczkaKorzysciInfo", new object[0], this.getPaczkaKorzysciInfoOperationCompleted, userState);
        }
        
        private void OngetPaczkaKorzysciInfoOperationCompleted(object arg) {
            if ((this.getPaczkaKorzysciInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPaczkaKorzysciInfoCompleted(this, new getPaczkaKorzysciInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/setJednostkaOrganizacyjna", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType[] setJednostkaOrganizacyjna([System.Xml.Serialization.XmlElementAttribute("jednostkaOrganizacyjna", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref jednostkaOrganizacyjnaType[] jednostkaOrganizacyjna) {
            object[] results = this.Invoke("setJednostkaOrganizacyjna", new object[] {
                        jednostkaOrganizacyjna});
            jednostkaOrganizacyjna = ((jednostkaOrganizacyjnaType[])(results[1]));
            return ((errorType[])(results[0]));
        }
        
        public void setJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjnaType[] jednostkaOrganizacyjna) {
            this.setJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjna, null);
        }
        
        public void setJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjnaType[] jednostkaOrganizacyjna, object userState) {
            if ((this.setJednostkaOrganizacyjnaOperationCompleted == null)) {
                this.setJednostkaOrganizacyjnaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetJednostkaOrganizacyjnaOperationCompleted);
            }
            this.InvokeAsync("setJednostkaOrganizacyjna", new object[] {
                        jednostkaOrganizacyjna}, this.setJednostkaOrganizacyjnaOperationCompleted, userState);
        }
        
        private void OnsetJednostkaOrganizacyjnaOperationCompleted(object arg) {
            if ((this.setJednostkaOrganizacyjnaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setJednostkaOrganizacyjnaCompleted(this, new setJednostkaOrganizacyjnaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getJednostkaOrganizacyjna", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("jednostkaOrganizacyjna", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public jednostkaOrganizacyjnaType[] getJednostkaOrganizacyjna([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] jednostkaOrganizacyjnaType jednostka, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getJednostkaOrganizacyjna", new object[] {
                        jednostka});
            error = ((errorType[])(results[1]));
            return ((jednostkaOrganizacyjnaType[])(results[0]));
        }
        
        public void getJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjnaType jednostka) {
            this.getJednostkaOrganizacyjnaAsync(jednostka, null);
        }
        
        public void getJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjnaType jednostka, object userState) {
            if ((this.getJednostkaOrganizacyjnaOperationCompleted == null)) {
                this.getJednostkaOrganizacyjnaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJednostkaOrganizacyjnaOperationCompleted);
            }
            this.InvokeAsync("getJednostkaOrganizacyjna", new object[] {
                        jednostka}, this.getJednostkaOrganizacyjnaOperationCompleted, userState);
        }
        
        private void OngetJednostkaOrganizacyjnaOperationCompleted(object arg) {
            if ((this.getJednostkaOrganizacyjnaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJednostkaOrganizacyjnaCompleted(this, new getJednostkaOrganizacyjnaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://e-nadawca.poczta-polska.pl/getPrintForParcel", RequestNamespace="http://e-nadawca.poczta-polska.pl", ResponseNamespace="http://e-nadawca.poczta-polska.pl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("printResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PrintResultType[] getPrintForParcel([System.Xml.Serialization.XmlElementAttribute("guid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guid, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] PrintType type, [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out errorType[] error) {
            object[] results = this.Invoke("getPrintForParcel", new object[] {
                        guid,
                        type});
            error = ((errorType[])(results[1]));
            return ((PrintResultType[])(results[0]));
        }
        
        public void getPrintForParcelAsync(string[] guid, PrintType type) {
            this.getPrintForParcelAsync(guid, type, null);
        }
        
        public void getPrintForParcelAsync(string[] guid, PrintType type, object userState) {
            if ((this.getPrintForParcelOperationCompleted == null)) {
                this.getPrintForParcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPrintForParcelOperationCompleted);
            }
            this.InvokeAsync("getPrintForParcel", new object[] {
                        guid,
                        type}, this.getPrintForParcelOperationCompleted, userState);
        }
        
        private void OngetPrintForParcelOperationCompleted(object arg) {
            if ((this.getPrintForParcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPrintForParcelCompleted(this, new getPrintForParcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
