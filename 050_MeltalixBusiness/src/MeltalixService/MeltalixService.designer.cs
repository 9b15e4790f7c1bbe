namespace Meltalix.Business.MeltalixService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MeltalixServiceBinding", Namespace="urn:MeltalixWebApi")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(hrUserDocument))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(absenceItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(parttimeTimeItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(correctedInvoiceLine))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(correctedInvoice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(vatLine))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(inboxItemEx))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(inboxItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(taxLineEx3))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(invoiceLineEx3))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(invoiceEx3))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(taxLine))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(invoiceLine))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(invoice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(scanItemEx))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(scanItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ScanInfoItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(InvoiceInfoItem))]
    public class MeltalixService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback pingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSessionKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeltalixSessionKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeltalixInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeltalixSubscriptionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScansInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback importOfficeCustomersOperationCompleted;
        
        private System.Threading.SendOrPostCallback importOrUpdateOfficeCustomersOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerZUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerPersonZUSOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerPITOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerCITOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerEmployeePITOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerYearlyPITOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerVATOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCustomerPPKOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendCustomerDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendCustomerScanOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendCustomerScanExOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScansListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScansListExOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesNipOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesExOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesEx2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicesEx3OperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoiceByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInvoicePdfByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback setInvoiceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateCustomerNIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateScanDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInboxListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInboxListExOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateSoftwareVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDocumentRepositoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback paymentPlanItemInsertOrUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback accountingInvoicesInsertOrUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCorrectedInvoicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCorrectedInvoicesNipOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendNewDocumentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback hrEmployeeInsertOrUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback hrParttimerInsertOrUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getParttimeWorkTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeAbsencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendHrDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHrUserDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHrUserDocumentByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerOcrDocumentOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public MeltalixService() {
            this.Url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_MeltalixService_MeltalixService;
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
        
        public event pingCompletedEventHandler pingCompleted;
        
        public event getSessionKeyCompletedEventHandler getSessionKeyCompleted;
        
        public event getMeltalixSessionKeyCompletedEventHandler getMeltalixSessionKeyCompleted;
        
        public event getMeltalixInfoCompletedEventHandler getMeltalixInfoCompleted;
        
        public event getMeltalixSubscriptionInfoCompletedEventHandler getMeltalixSubscriptionInfoCompleted;
        
        public event getInvoicesInfoCompletedEventHandler getInvoicesInfoCompleted;
        
        public event getScansInfoCompletedEventHandler getScansInfoCompleted;
        
        public event importOfficeCustomersCompletedEventHandler importOfficeCustomersCompleted;
        
        public event importOrUpdateOfficeCustomersCompletedEventHandler importOrUpdateOfficeCustomersCompleted;
        
        public event updateCustomerZUSCompletedEventHandler updateCustomerZUSCompleted;
        
        public event updateCustomerPersonZUSCompletedEventHandler updateCustomerPersonZUSCompleted;
        
        public event updateCustomerPITCompletedEventHandler updateCustomerPITCompleted;
        
        public event updateCustomerCITCompletedEventHandler updateCustomerCITCompleted;
        
        public event updateCustomerEmployeePITCompletedEventHandler updateCustomerEmployeePITCompleted;
        
        public event updateCustomerYearlyPITCompletedEventHandler updateCustomerYearlyPITCompleted;
        
        public event updateCustomerVATCompletedEventHandler updateCustomerVATCompleted;
        
        public event updateCustomerPPKCompletedEventHandler updateCustomerPPKCompleted;
        
        public event sendCustomerDocumentCompletedEventHandler sendCustomerDocumentCompleted;
        
        public event sendCustomerScanCompletedEventHandler sendCustomerScanCompleted;
        
        public event sendCustomerScanExCompletedEventHandler sendCustomerScanExCompleted;
        
        public event getScansListCompletedEventHandler getScansListCompleted;
        
        public event getScansListExCompletedEventHandler getScansListExCompleted;
        
        public event getInvoicesCompletedEventHandler getInvoicesCompleted;
        
        public event getInvoicesNipCompletedEventHandler getInvoicesNipCompleted;
        
        public event getInvoicesExCompletedEventHandler getInvoicesExCompleted;
        
        public event getInvoicesEx2CompletedEventHandler getInvoicesEx2Completed;
        
        public event getInvoicesEx3CompletedEventHandler getInvoicesEx3Completed;
        
        public event getInvoiceByIdCompletedEventHandler getInvoiceByIdCompleted;
        
        public event getInvoicePdfByIdCompletedEventHandler getInvoicePdfByIdCompleted;
        
        public event setInvoiceStatusCompletedEventHandler setInvoiceStatusCompleted;
        
        public event validateCustomerNIPCompletedEventHandler validateCustomerNIPCompleted;
        
        public event updateScanDataCompletedEventHandler updateScanDataCompleted;
        
        public event getInboxListCompletedEventHandler getInboxListCompleted;
        
        public event getInboxListExCompletedEventHandler getInboxListExCompleted;
        
        public event updateSoftwareVersionCompletedEventHandler updateSoftwareVersionCompleted;
        
        public event sendDocumentRepositoryCompletedEventHandler sendDocumentRepositoryCompleted;
        
        public event paymentPlanItemInsertOrUpdateCompletedEventHandler paymentPlanItemInsertOrUpdateCompleted;
        
        public event accountingInvoicesInsertOrUpdateCompletedEventHandler accountingInvoicesInsertOrUpdateCompleted;
        
        public event getCorrectedInvoicesCompletedEventHandler getCorrectedInvoicesCompleted;
        
        public event getCorrectedInvoicesNipCompletedEventHandler getCorrectedInvoicesNipCompleted;
        
        public event sendNewDocumentInfoCompletedEventHandler sendNewDocumentInfoCompleted;
        
        public event hrEmployeeInsertOrUpdateCompletedEventHandler hrEmployeeInsertOrUpdateCompleted;
        
        public event hrParttimerInsertOrUpdateCompletedEventHandler hrParttimerInsertOrUpdateCompleted;
        
        public event getParttimeWorkTimeCompletedEventHandler getParttimeWorkTimeCompleted;
        
        public event getEmployeeAbsencesCompletedEventHandler getEmployeeAbsencesCompleted;
        
        public event sendHrDocumentCompletedEventHandler sendHrDocumentCompleted;
        
        public event getHrUserDocumentsCompletedEventHandler getHrUserDocumentsCompleted;
        
        public event getHrUserDocumentByIdCompletedEventHandler getHrUserDocumentByIdCompleted;
        
        public event registerOcrDocumentCompletedEventHandler registerOcrDocumentCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/ping", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string ping(string name, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("ping", new object[] {
                        name});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void pingAsync(string name) {
            this.pingAsync(name, null);
        }
        
        public void pingAsync(string name, object userState) {
            if ((this.pingOperationCompleted == null)) {
                this.pingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpingOperationCompleted);
            }
            this.InvokeAsync("ping", new object[] {
                        name}, this.pingOperationCompleted, userState);
        }
        
        private void OnpingOperationCompleted(object arg) {
            if ((this.pingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pingCompleted(this, new pingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getSessionKey", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("sessionKey")]
        public string getSessionKey(string nip, string password, string host, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getSessionKey", new object[] {
                        nip,
                        password,
                        host,
                        apikey});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void getSessionKeyAsync(string nip, string password, string host, string apikey) {
            this.getSessionKeyAsync(nip, password, host, apikey, null);
        }
        
        public void getSessionKeyAsync(string nip, string password, string host, string apikey, object userState) {
            if ((this.getSessionKeyOperationCompleted == null)) {
                this.getSessionKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSessionKeyOperationCompleted);
            }
            this.InvokeAsync("getSessionKey", new object[] {
                        nip,
                        password,
                        host,
                        apikey}, this.getSessionKeyOperationCompleted, userState);
        }
        
        private void OngetSessionKeyOperationCompleted(object arg) {
            if ((this.getSessionKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSessionKeyCompleted(this, new getSessionKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getMeltalixSessionKey", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("sessionKey")]
        public string getMeltalixSessionKey(string userkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getMeltalixSessionKey", new object[] {
                        userkey,
                        apikey});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void getMeltalixSessionKeyAsync(string userkey, string apikey) {
            this.getMeltalixSessionKeyAsync(userkey, apikey, null);
        }
        
        public void getMeltalixSessionKeyAsync(string userkey, string apikey, object userState) {
            if ((this.getMeltalixSessionKeyOperationCompleted == null)) {
                this.getMeltalixSessionKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeltalixSessionKeyOperationCompleted);
            }
            this.InvokeAsync("getMeltalixSessionKey", new object[] {
                        userkey,
                        apikey}, this.getMeltalixSessionKeyOperationCompleted, userState);
        }
        
        private void OngetMeltalixSessionKeyOperationCompleted(object arg) {
            if ((this.getMeltalixSessionKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeltalixSessionKeyCompleted(this, new getMeltalixSessionKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getMeltalixInfo", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("serviceValidDate")]
        public string getMeltalixInfo(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string maxUsersAllowed, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string active, out string nip, out string ocrServerAddress, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string clientSoftware, out string evaServerAddress, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getMeltalixInfo", new object[] {
                        sessionkey,
                        apikey});
            maxUsersAllowed = ((string)(results[1]));
            active = ((string)(results[2]));
            nip = ((string)(results[3]));
            ocrServerAddress = ((string)(results[4]));
            clientSoftware = ((string)(results[5]));
            evaServerAddress = ((string)(results[6]));
            time = ((string)(results[7]));
            return ((string)(results[0]));
        }
        
        public void getMeltalixInfoAsync(string sessionkey, string apikey) {
            this.getMeltalixInfoAsync(sessionkey, apikey, null);
        }
        
        public void getMeltalixInfoAsync(string sessionkey, string apikey, object userState) {
            if ((this.getMeltalixInfoOperationCompleted == null)) {
                this.getMeltalixInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeltalixInfoOperationCompleted);
            }
            this.InvokeAsync("getMeltalixInfo", new object[] {
                        sessionkey,
                        apikey}, this.getMeltalixInfoOperationCompleted, userState);
        }
        
        private void OngetMeltalixInfoOperationCompleted(object arg) {
            if ((this.getMeltalixInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeltalixInfoCompleted(this, new getMeltalixInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getMeltalixSubscriptionInfo", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicingAccess", DataType="integer")]
        public string getMeltalixSubscriptionInfo(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string invoicingAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string repositoryAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string repositoryAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string hrAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string hrAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string evaAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string evaAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string amlAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string amlAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string rodoAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string rodoAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string onlinePlatformAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string onlinePlatformAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string analysisAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string analysisAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string auditAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string auditAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string debtCollectionAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string debtCollectionAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string zeusAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string zeusAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string scansAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string scansAccessFree, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string customersAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string cmsAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string accountingAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string toolsAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string paymentPlanAccess, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string scanPages, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getMeltalixSubscriptionInfo", new object[] {
                        sessionkey,
                        apikey});
            invoicingAccessFree = ((string)(results[1]));
            repositoryAccess = ((string)(results[2]));
            repositoryAccessFree = ((string)(results[3]));
            hrAccess = ((string)(results[4]));
            hrAccessFree = ((string)(results[5]));
            evaAccess = ((string)(results[6]));
            evaAccessFree = ((string)(results[7]));
            amlAccess = ((string)(results[8]));
            amlAccessFree = ((string)(results[9]));
            rodoAccess = ((string)(results[10]));
            rodoAccessFree = ((string)(results[11]));
            onlinePlatformAccess = ((string)(results[12]));
            onlinePlatformAccessFree = ((string)(results[13]));
            analysisAccess = ((string)(results[14]));
            analysisAccessFree = ((string)(results[15]));
            auditAccess = ((string)(results[16]));
            auditAccessFree = ((string)(results[17]));
            debtCollectionAccess = ((string)(results[18]));
            debtCollectionAccessFree = ((string)(results[19]));
            zeusAccess = ((string)(results[20]));
            zeusAccessFree = ((string)(results[21]));
            scansAccess = ((string)(results[22]));
            scansAccessFree = ((string)(results[23]));
            customersAccess = ((string)(results[24]));
            cmsAccess = ((string)(results[25]));
            accountingAccess = ((string)(results[26]));
            toolsAccess = ((string)(results[27]));
            paymentPlanAccess = ((string)(results[28]));
            scanPages = ((string)(results[29]));
            time = ((string)(results[30]));
            return ((string)(results[0]));
        }
        
        public void getMeltalixSubscriptionInfoAsync(string sessionkey, string apikey) {
            this.getMeltalixSubscriptionInfoAsync(sessionkey, apikey, null);
        }
        
        public void getMeltalixSubscriptionInfoAsync(string sessionkey, string apikey, object userState) {
            if ((this.getMeltalixSubscriptionInfoOperationCompleted == null)) {
                this.getMeltalixSubscriptionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeltalixSubscriptionInfoOperationCompleted);
            }
            this.InvokeAsync("getMeltalixSubscriptionInfo", new object[] {
                        sessionkey,
                        apikey}, this.getMeltalixSubscriptionInfoOperationCompleted, userState);
        }
        
        private void OngetMeltalixSubscriptionInfoOperationCompleted(object arg) {
            if ((this.getMeltalixSubscriptionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeltalixSubscriptionInfoCompleted(this, new getMeltalixSubscriptionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicesInfo", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("infoList")]
        public InvoiceInfoItem[] getInvoicesInfo(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicesInfo", new object[] {
                        sessionkey,
                        apikey,
                        company_nip});
            time = ((string)(results[1]));
            return ((InvoiceInfoItem[])(results[0]));
        }
        
        public void getInvoicesInfoAsync(string sessionkey, string apikey, string company_nip) {
            this.getInvoicesInfoAsync(sessionkey, apikey, company_nip, null);
        }
        
        public void getInvoicesInfoAsync(string sessionkey, string apikey, string company_nip, object userState) {
            if ((this.getInvoicesInfoOperationCompleted == null)) {
                this.getInvoicesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesInfoOperationCompleted);
            }
            this.InvokeAsync("getInvoicesInfo", new object[] {
                        sessionkey,
                        apikey,
                        company_nip}, this.getInvoicesInfoOperationCompleted, userState);
        }
        
        private void OngetInvoicesInfoOperationCompleted(object arg) {
            if ((this.getInvoicesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesInfoCompleted(this, new getInvoicesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getScansInfo", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("infoList")]
        public ScanInfoItem[] getScansInfo(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getScansInfo", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip});
            time = ((string)(results[1]));
            return ((ScanInfoItem[])(results[0]));
        }
        
        public void getScansInfoAsync(string sessionkey, string apikey, string month, string year, string company_nip) {
            this.getScansInfoAsync(sessionkey, apikey, month, year, company_nip, null);
        }
        
        public void getScansInfoAsync(string sessionkey, string apikey, string month, string year, string company_nip, object userState) {
            if ((this.getScansInfoOperationCompleted == null)) {
                this.getScansInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScansInfoOperationCompleted);
            }
            this.InvokeAsync("getScansInfo", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip}, this.getScansInfoOperationCompleted, userState);
        }
        
        private void OngetScansInfoOperationCompleted(object arg) {
            if ((this.getScansInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScansInfoCompleted(this, new getScansInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/importOfficeCustomers", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("userList")]
        public string[] importOfficeCustomers(string sessionkey, string apikey, string document, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("importOfficeCustomers", new object[] {
                        sessionkey,
                        apikey,
                        document});
            time = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public void importOfficeCustomersAsync(string sessionkey, string apikey, string document) {
            this.importOfficeCustomersAsync(sessionkey, apikey, document, null);
        }
        
        public void importOfficeCustomersAsync(string sessionkey, string apikey, string document, object userState) {
            if ((this.importOfficeCustomersOperationCompleted == null)) {
                this.importOfficeCustomersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnimportOfficeCustomersOperationCompleted);
            }
            this.InvokeAsync("importOfficeCustomers", new object[] {
                        sessionkey,
                        apikey,
                        document}, this.importOfficeCustomersOperationCompleted, userState);
        }
        
        private void OnimportOfficeCustomersOperationCompleted(object arg) {
            if ((this.importOfficeCustomersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.importOfficeCustomersCompleted(this, new importOfficeCustomersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/importOrUpdateOfficeCustomers", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("userList")]
        public string[] importOrUpdateOfficeCustomers(string sessionkey, string apikey, string document, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("importOrUpdateOfficeCustomers", new object[] {
                        sessionkey,
                        apikey,
                        document});
            time = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public void importOrUpdateOfficeCustomersAsync(string sessionkey, string apikey, string document) {
            this.importOrUpdateOfficeCustomersAsync(sessionkey, apikey, document, null);
        }
        
        public void importOrUpdateOfficeCustomersAsync(string sessionkey, string apikey, string document, object userState) {
            if ((this.importOrUpdateOfficeCustomersOperationCompleted == null)) {
                this.importOrUpdateOfficeCustomersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnimportOrUpdateOfficeCustomersOperationCompleted);
            }
            this.InvokeAsync("importOrUpdateOfficeCustomers", new object[] {
                        sessionkey,
                        apikey,
                        document}, this.importOrUpdateOfficeCustomersOperationCompleted, userState);
        }
        
        private void OnimportOrUpdateOfficeCustomersOperationCompleted(object arg) {
            if ((this.importOrUpdateOfficeCustomersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.importOrUpdateOfficeCustomersCompleted(this, new importOrUpdateOfficeCustomersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerZUS", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerZUS(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string declaration_no, string declaration, string decision_no, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerZUS", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        spoleczne,
                        zdrowotne,
                        fundusz,
                        suma_skladek,
                        pay_date,
                        pay_type,
                        declaration_no,
                        declaration,
                        decision_no,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerZUSAsync(string sessionkey, string apikey, string company_nip, string year, string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, string declaration_no, string declaration, string decision_no, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerZUSAsync(sessionkey, apikey, company_nip, year, period, spoleczne, zdrowotne, fundusz, suma_skladek, pay_date, pay_type, declaration_no, declaration, decision_no, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerZUSAsync(string sessionkey, string apikey, string company_nip, string year, string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, string declaration_no, string declaration, string decision_no, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerZUSOperationCompleted == null)) {
                this.updateCustomerZUSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerZUSOperationCompleted);
            }
            this.InvokeAsync("updateCustomerZUS", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        spoleczne,
                        zdrowotne,
                        fundusz,
                        suma_skladek,
                        pay_date,
                        pay_type,
                        declaration_no,
                        declaration,
                        decision_no,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerZUSOperationCompleted, userState);
        }
        
        private void OnupdateCustomerZUSOperationCompleted(object arg) {
            if ((this.updateCustomerZUSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerZUSCompleted(this, new updateCustomerZUSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerPersonZUS", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerPersonZUS(string sessionkey, string apikey, string company_nip, string person_nip_pesel, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string declaration_no, string declaration, string decision_no, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerPersonZUS", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        period,
                        spoleczne,
                        zdrowotne,
                        fundusz,
                        suma_skladek,
                        pay_date,
                        pay_type,
                        declaration_no,
                        declaration,
                        decision_no,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerPersonZUSAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, string declaration_no, string declaration, string decision_no, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerPersonZUSAsync(sessionkey, apikey, company_nip, person_nip_pesel, year, period, spoleczne, zdrowotne, fundusz, suma_skladek, pay_date, pay_type, declaration_no, declaration, decision_no, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerPersonZUSAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string period, string spoleczne, string zdrowotne, string fundusz, string suma_skladek, string pay_date, string pay_type, string declaration_no, string declaration, string decision_no, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerPersonZUSOperationCompleted == null)) {
                this.updateCustomerPersonZUSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerPersonZUSOperationCompleted);
            }
            this.InvokeAsync("updateCustomerPersonZUS", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        period,
                        spoleczne,
                        zdrowotne,
                        fundusz,
                        suma_skladek,
                        pay_date,
                        pay_type,
                        declaration_no,
                        declaration,
                        decision_no,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerPersonZUSOperationCompleted, userState);
        }
        
        private void OnupdateCustomerPersonZUSOperationCompleted(object arg) {
            if ((this.updateCustomerPersonZUSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerPersonZUSCompleted(this, new updateCustomerPersonZUSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerPIT", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerPIT(string sessionkey, string apikey, string company_nip, string person_nip_pesel, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string income, string expense, string profit, string tax, string pay_date, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerPIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        period,
                        income,
                        expense,
                        profit,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerPITAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string period, string income, string expense, string profit, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerPITAsync(sessionkey, apikey, company_nip, person_nip_pesel, year, period, income, expense, profit, tax, pay_date, type, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerPITAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string period, string income, string expense, string profit, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerPITOperationCompleted == null)) {
                this.updateCustomerPITOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerPITOperationCompleted);
            }
            this.InvokeAsync("updateCustomerPIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        period,
                        income,
                        expense,
                        profit,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerPITOperationCompleted, userState);
        }
        
        private void OnupdateCustomerPITOperationCompleted(object arg) {
            if ((this.updateCustomerPITCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerPITCompleted(this, new updateCustomerPITCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerCIT", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerCIT(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string income, string expense, string profit, string tax, string pay_date, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerCIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        income,
                        expense,
                        profit,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerCITAsync(string sessionkey, string apikey, string company_nip, string year, string period, string income, string expense, string profit, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerCITAsync(sessionkey, apikey, company_nip, year, period, income, expense, profit, tax, pay_date, type, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerCITAsync(string sessionkey, string apikey, string company_nip, string year, string period, string income, string expense, string profit, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerCITOperationCompleted == null)) {
                this.updateCustomerCITOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerCITOperationCompleted);
            }
            this.InvokeAsync("updateCustomerCIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        income,
                        expense,
                        profit,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerCITOperationCompleted, userState);
        }
        
        private void OnupdateCustomerCITOperationCompleted(object arg) {
            if ((this.updateCustomerCITCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerCITCompleted(this, new updateCustomerCITCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerEmployeePIT", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerEmployeePIT(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string tax, string pay_date, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerEmployeePIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerEmployeePITAsync(string sessionkey, string apikey, string company_nip, string year, string period, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerEmployeePITAsync(sessionkey, apikey, company_nip, year, period, tax, pay_date, type, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerEmployeePITAsync(string sessionkey, string apikey, string company_nip, string year, string period, string tax, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerEmployeePITOperationCompleted == null)) {
                this.updateCustomerEmployeePITOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerEmployeePITOperationCompleted);
            }
            this.InvokeAsync("updateCustomerEmployeePIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        tax,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerEmployeePITOperationCompleted, userState);
        }
        
        private void OnupdateCustomerEmployeePITOperationCompleted(object arg) {
            if ((this.updateCustomerEmployeePITCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerEmployeePITCompleted(this, new updateCustomerEmployeePITCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerYearlyPIT", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerYearlyPIT(string sessionkey, string apikey, string company_nip, string person_nip_pesel, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, string income, string expense, string profit, string tax, string advances, string @return, string tax_due, string pay_date, string type, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerYearlyPIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        income,
                        expense,
                        profit,
                        tax,
                        advances,
                        @return,
                        tax_due,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerYearlyPITAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string income, string expense, string profit, string tax, string advances, string @return, string tax_due, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerYearlyPITAsync(sessionkey, apikey, company_nip, person_nip_pesel, year, income, expense, profit, tax, advances, @return, tax_due, pay_date, type, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerYearlyPITAsync(string sessionkey, string apikey, string company_nip, string person_nip_pesel, string year, string income, string expense, string profit, string tax, string advances, string @return, string tax_due, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerYearlyPITOperationCompleted == null)) {
                this.updateCustomerYearlyPITOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerYearlyPITOperationCompleted);
            }
            this.InvokeAsync("updateCustomerYearlyPIT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        person_nip_pesel,
                        year,
                        income,
                        expense,
                        profit,
                        tax,
                        advances,
                        @return,
                        tax_due,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerYearlyPITOperationCompleted, userState);
        }
        
        private void OnupdateCustomerYearlyPITOperationCompleted(object arg) {
            if ((this.updateCustomerYearlyPITCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerYearlyPITCompleted(this, new updateCustomerYearlyPITCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerVAT", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerVAT(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string vat_due, string balance_brought, string vat_current, string carry_forward, string @return, string vat, string pay_date, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerVAT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        vat_due,
                        balance_brought,
                        vat_current,
                        carry_forward,
                        @return,
                        vat,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerVATAsync(string sessionkey, string apikey, string company_nip, string year, string period, string vat_due, string balance_brought, string vat_current, string carry_forward, string @return, string vat, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerVATAsync(sessionkey, apikey, company_nip, year, period, vat_due, balance_brought, vat_current, carry_forward, @return, vat, pay_date, type, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerVATAsync(string sessionkey, string apikey, string company_nip, string year, string period, string vat_due, string balance_brought, string vat_current, string carry_forward, string @return, string vat, string pay_date, string type, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerVATOperationCompleted == null)) {
                this.updateCustomerVATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerVATOperationCompleted);
            }
            this.InvokeAsync("updateCustomerVAT", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        vat_due,
                        balance_brought,
                        vat_current,
                        carry_forward,
                        @return,
                        vat,
                        pay_date,
                        type,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerVATOperationCompleted, userState);
        }
        
        private void OnupdateCustomerVATOperationCompleted(object arg) {
            if ((this.updateCustomerVATCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerVATCompleted(this, new updateCustomerVATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateCustomerPPK", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateCustomerPPK(string sessionkey, string apikey, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string period, string amount, string pay_date, string calculation_date, string declaration, string notes, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paid, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateCustomerPPK", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        amount,
                        pay_date,
                        calculation_date,
                        declaration,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateCustomerPPKAsync(string sessionkey, string apikey, string company_nip, string year, string period, string amount, string pay_date, string calculation_date, string declaration, string notes, string paid, string ediXml, string ediXmlSigned) {
            this.updateCustomerPPKAsync(sessionkey, apikey, company_nip, year, period, amount, pay_date, calculation_date, declaration, notes, paid, ediXml, ediXmlSigned, null);
        }
        
        public void updateCustomerPPKAsync(string sessionkey, string apikey, string company_nip, string year, string period, string amount, string pay_date, string calculation_date, string declaration, string notes, string paid, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateCustomerPPKOperationCompleted == null)) {
                this.updateCustomerPPKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCustomerPPKOperationCompleted);
            }
            this.InvokeAsync("updateCustomerPPK", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        year,
                        period,
                        amount,
                        pay_date,
                        calculation_date,
                        declaration,
                        notes,
                        paid,
                        ediXml,
                        ediXmlSigned}, this.updateCustomerPPKOperationCompleted, userState);
        }
        
        private void OnupdateCustomerPPKOperationCompleted(object arg) {
            if ((this.updateCustomerPPKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCustomerPPKCompleted(this, new updateCustomerPPKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendCustomerDocument", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string sendCustomerDocument(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("sendCustomerDocument", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        subject,
                        comment,
                        type});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendCustomerDocumentAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, string type) {
            this.sendCustomerDocumentAsync(sessionkey, apikey, company_nip, document_data, document_name, subject, comment, type, null);
        }
        
        public void sendCustomerDocumentAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, string type, object userState) {
            if ((this.sendCustomerDocumentOperationCompleted == null)) {
                this.sendCustomerDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendCustomerDocumentOperationCompleted);
            }
            this.InvokeAsync("sendCustomerDocument", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        subject,
                        comment,
                        type}, this.sendCustomerDocumentOperationCompleted, userState);
        }
        
        private void OnsendCustomerDocumentOperationCompleted(object arg) {
            if ((this.sendCustomerDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendCustomerDocumentCompleted(this, new sendCustomerDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendCustomerScan", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string sendCustomerScan(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("sendCustomerScan", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        accounting_month});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendCustomerScanAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month) {
            this.sendCustomerScanAsync(sessionkey, apikey, company_nip, document_data, document_name, accounting_month, null);
        }
        
        public void sendCustomerScanAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month, object userState) {
            if ((this.sendCustomerScanOperationCompleted == null)) {
                this.sendCustomerScanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendCustomerScanOperationCompleted);
            }
            this.InvokeAsync("sendCustomerScan", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        accounting_month}, this.sendCustomerScanOperationCompleted, userState);
        }
        
        private void OnsendCustomerScanOperationCompleted(object arg) {
            if ((this.sendCustomerScanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendCustomerScanCompleted(this, new sendCustomerScanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendCustomerScanEx", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string sendCustomerScanEx(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string catalogue, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("sendCustomerScanEx", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        accounting_month,
                        catalogue});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendCustomerScanExAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month, string catalogue) {
            this.sendCustomerScanExAsync(sessionkey, apikey, company_nip, document_data, document_name, accounting_month, catalogue, null);
        }
        
        public void sendCustomerScanExAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string accounting_month, string catalogue, object userState) {
            if ((this.sendCustomerScanExOperationCompleted == null)) {
                this.sendCustomerScanExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendCustomerScanExOperationCompleted);
            }
            this.InvokeAsync("sendCustomerScanEx", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        accounting_month,
                        catalogue}, this.sendCustomerScanExOperationCompleted, userState);
        }
        
        private void OnsendCustomerScanExOperationCompleted(object arg) {
            if ((this.sendCustomerScanExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendCustomerScanExCompleted(this, new sendCustomerScanExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getScansList", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("scansList")]
        public scanItem[] getScansList(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getScansList", new object[] {
                        sessionkey,
                        apikey});
            time = ((string)(results[1]));
            return ((scanItem[])(results[0]));
        }
        
        public void getScansListAsync(string sessionkey, string apikey) {
            this.getScansListAsync(sessionkey, apikey, null);
        }
        
        public void getScansListAsync(string sessionkey, string apikey, object userState) {
            if ((this.getScansListOperationCompleted == null)) {
                this.getScansListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScansListOperationCompleted);
            }
            this.InvokeAsync("getScansList", new object[] {
                        sessionkey,
                        apikey}, this.getScansListOperationCompleted, userState);
        }
        
        private void OngetScansListOperationCompleted(object arg) {
            if ((this.getScansListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScansListCompleted(this, new getScansListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getScansListEx", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("scansList")]
        public scanItemEx[] getScansListEx(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getScansListEx", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip});
            time = ((string)(results[1]));
            return ((scanItemEx[])(results[0]));
        }
        
        public void getScansListExAsync(string sessionkey, string apikey, string month, string year, string company_nip) {
            this.getScansListExAsync(sessionkey, apikey, month, year, company_nip, null);
        }
        
        public void getScansListExAsync(string sessionkey, string apikey, string month, string year, string company_nip, object userState) {
            if ((this.getScansListExOperationCompleted == null)) {
                this.getScansListExOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScansListExOperationCompleted);
            }
            this.InvokeAsync("getScansListEx", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip}, this.getScansListExOperationCompleted, userState);
        }
        
        private void OngetScansListExOperationCompleted(object arg) {
            if ((this.getScansListExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScansListExCompleted(this, new getScansListExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoices", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicesList")]
        public invoice[] getInvoices(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoices", new object[] {
                        sessionkey,
                        apikey});
            time = ((string)(results[1]));
            return ((invoice[])(results[0]));
        }
        
        public void getInvoicesAsync(string sessionkey, string apikey) {
            this.getInvoicesAsync(sessionkey, apikey, null);
        }
        
        public void getInvoicesAsync(string sessionkey, string apikey, object userState) {
            if ((this.getInvoicesOperationCompleted == null)) {
                this.getInvoicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesOperationCompleted);
            }
            this.InvokeAsync("getInvoices", new object[] {
                        sessionkey,
                        apikey}, this.getInvoicesOperationCompleted, userState);
        }
        
        private void OngetInvoicesOperationCompleted(object arg) {
            if ((this.getInvoicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesCompleted(this, new getInvoicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicesNip", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicesList")]
        public invoice[] getInvoicesNip(string sessionkey, string apikey, string nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicesNip", new object[] {
                        sessionkey,
                        apikey,
                        nip});
            time = ((string)(results[1]));
            return ((invoice[])(results[0]));
        }
        
        public void getInvoicesNipAsync(string sessionkey, string apikey, string nip) {
            this.getInvoicesNipAsync(sessionkey, apikey, nip, null);
        }
        
        public void getInvoicesNipAsync(string sessionkey, string apikey, string nip, object userState) {
            if ((this.getInvoicesNipOperationCompleted == null)) {
                this.getInvoicesNipOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesNipOperationCompleted);
            }
            this.InvokeAsync("getInvoicesNip", new object[] {
                        sessionkey,
                        apikey,
                        nip}, this.getInvoicesNipOperationCompleted, userState);
        }
        
        private void OngetInvoicesNipOperationCompleted(object arg) {
            if ((this.getInvoicesNipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesNipCompleted(this, new getInvoicesNipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicesEx", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicesList")]
        public invoiceEx[] getInvoicesEx(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicesEx", new object[] {
                        sessionkey,
                        apikey});
            time = ((string)(results[1]));
            return ((invoiceEx[])(results[0]));
        }
        
        public void getInvoicesExAsync(string sessionkey, string apikey) {
            this.getInvoicesExAsync(sessionkey, apikey, null);
        }
        
        public void getInvoicesExAsync(string sessionkey, string apikey, object userState) {
            if ((this.getInvoicesExOperationCompleted == null)) {
                this.getInvoicesExOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesExOperationCompleted);
            }
            this.InvokeAsync("getInvoicesEx", new object[] {
                        sessionkey,
                        apikey}, this.getInvoicesExOperationCompleted, userState);
        }
        
        private void OngetInvoicesExOperationCompleted(object arg) {
            if ((this.getInvoicesExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesExCompleted(this, new getInvoicesExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicesEx2", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicesList")]
        public invoiceEx[] getInvoicesEx2(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicesEx2", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year});
            time = ((string)(results[1]));
            return ((invoiceEx[])(results[0]));
        }
        
        public void getInvoicesEx2Async(string sessionkey, string apikey, string month, string year) {
            this.getInvoicesEx2Async(sessionkey, apikey, month, year, null);
        }
        
        public void getInvoicesEx2Async(string sessionkey, string apikey, string month, string year, object userState) {
            if ((this.getInvoicesEx2OperationCompleted == null)) {
                this.getInvoicesEx2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesEx2OperationCompleted);
            }
            this.InvokeAsync("getInvoicesEx2", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year}, this.getInvoicesEx2OperationCompleted, userState);
        }
        
        private void OngetInvoicesEx2OperationCompleted(object arg) {
            if ((this.getInvoicesEx2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesEx2Completed(this, new getInvoicesEx2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicesEx3", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoicesList")]
        public invoiceEx3[] getInvoicesEx3(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string month, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicesEx3", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip});
            time = ((string)(results[1]));
            return ((invoiceEx3[])(results[0]));
        }
        
        public void getInvoicesEx3Async(string sessionkey, string apikey, string month, string year, string company_nip) {
            this.getInvoicesEx3Async(sessionkey, apikey, month, year, company_nip, null);
        }
        
        public void getInvoicesEx3Async(string sessionkey, string apikey, string month, string year, string company_nip, object userState) {
            if ((this.getInvoicesEx3OperationCompleted == null)) {
                this.getInvoicesEx3OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicesEx3OperationCompleted);
            }
            this.InvokeAsync("getInvoicesEx3", new object[] {
                        sessionkey,
                        apikey,
                        month,
                        year,
                        company_nip}, this.getInvoicesEx3OperationCompleted, userState);
        }
        
        private void OngetInvoicesEx3OperationCompleted(object arg) {
            if ((this.getInvoicesEx3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicesEx3Completed(this, new getInvoicesEx3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoiceById", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("invoice")]
        public invoiceEx getInvoiceById(string sessionkey, string apikey, string id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoiceById", new object[] {
                        sessionkey,
                        apikey,
                        id});
            time = ((string)(results[1]));
            return ((invoiceEx)(results[0]));
        }
        
        public void getInvoiceByIdAsync(string sessionkey, string apikey, string id) {
            this.getInvoiceByIdAsync(sessionkey, apikey, id, null);
        }
        
        public void getInvoiceByIdAsync(string sessionkey, string apikey, string id, object userState) {
            if ((this.getInvoiceByIdOperationCompleted == null)) {
                this.getInvoiceByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoiceByIdOperationCompleted);
            }
            this.InvokeAsync("getInvoiceById", new object[] {
                        sessionkey,
                        apikey,
                        id}, this.getInvoiceByIdOperationCompleted, userState);
        }
        
        private void OngetInvoiceByIdOperationCompleted(object arg) {
            if ((this.getInvoiceByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoiceByIdCompleted(this, new getInvoiceByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInvoicePdfById", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("pdf")]
        public string getInvoicePdfById(string sessionkey, string apikey, string id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInvoicePdfById", new object[] {
                        sessionkey,
                        apikey,
                        id});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void getInvoicePdfByIdAsync(string sessionkey, string apikey, string id) {
            this.getInvoicePdfByIdAsync(sessionkey, apikey, id, null);
        }
        
        public void getInvoicePdfByIdAsync(string sessionkey, string apikey, string id, object userState) {
            if ((this.getInvoicePdfByIdOperationCompleted == null)) {
                this.getInvoicePdfByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInvoicePdfByIdOperationCompleted);
            }
            this.InvokeAsync("getInvoicePdfById", new object[] {
                        sessionkey,
                        apikey,
                        id}, this.getInvoicePdfByIdOperationCompleted, userState);
        }
        
        private void OngetInvoicePdfByIdOperationCompleted(object arg) {
            if ((this.getInvoicePdfByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInvoicePdfByIdCompleted(this, new getInvoicePdfByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/setInvoiceStatus", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("time", DataType="integer")]
        public string setInvoiceStatus(string sessionkey, string apikey, string id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string status) {
            object[] results = this.Invoke("setInvoiceStatus", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        status});
            status = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void setInvoiceStatusAsync(string sessionkey, string apikey, string id, string status) {
            this.setInvoiceStatusAsync(sessionkey, apikey, id, status, null);
        }
        
        public void setInvoiceStatusAsync(string sessionkey, string apikey, string id, string status, object userState) {
            if ((this.setInvoiceStatusOperationCompleted == null)) {
                this.setInvoiceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetInvoiceStatusOperationCompleted);
            }
            this.InvokeAsync("setInvoiceStatus", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        status}, this.setInvoiceStatusOperationCompleted, userState);
        }
        
        private void OnsetInvoiceStatusOperationCompleted(object arg) {
            if ((this.setInvoiceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setInvoiceStatusCompleted(this, new setInvoiceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/validateCustomerNIP", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("isValidNIP", DataType="integer")]
        public string validateCustomerNIP(string sessionkey, string apikey, string nip, string officeNip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string isValidOfficeNIP, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("validateCustomerNIP", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        officeNip});
            isValidOfficeNIP = ((string)(results[1]));
            time = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        public void validateCustomerNIPAsync(string sessionkey, string apikey, string nip, string officeNip) {
            this.validateCustomerNIPAsync(sessionkey, apikey, nip, officeNip, null);
        }
        
        public void validateCustomerNIPAsync(string sessionkey, string apikey, string nip, string officeNip, object userState) {
            if ((this.validateCustomerNIPOperationCompleted == null)) {
                this.validateCustomerNIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidateCustomerNIPOperationCompleted);
            }
            this.InvokeAsync("validateCustomerNIP", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        officeNip}, this.validateCustomerNIPOperationCompleted, userState);
        }
        
        private void OnvalidateCustomerNIPOperationCompleted(object arg) {
            if ((this.validateCustomerNIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.validateCustomerNIPCompleted(this, new validateCustomerNIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateScanData", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateScanData(string sessionkey, string apikey, string id, string ediXml, string ediXmlSigned, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateScanData", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        ediXml,
                        ediXmlSigned});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateScanDataAsync(string sessionkey, string apikey, string id, string ediXml, string ediXmlSigned) {
            this.updateScanDataAsync(sessionkey, apikey, id, ediXml, ediXmlSigned, null);
        }
        
        public void updateScanDataAsync(string sessionkey, string apikey, string id, string ediXml, string ediXmlSigned, object userState) {
            if ((this.updateScanDataOperationCompleted == null)) {
                this.updateScanDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateScanDataOperationCompleted);
            }
            this.InvokeAsync("updateScanData", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        ediXml,
                        ediXmlSigned}, this.updateScanDataOperationCompleted, userState);
        }
        
        private void OnupdateScanDataOperationCompleted(object arg) {
            if ((this.updateScanDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateScanDataCompleted(this, new updateScanDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInboxList", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("items")]
        public inboxItem[] getInboxList(string sessionkey, string apikey, string nip, string start, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInboxList", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        start});
            time = ((string)(results[1]));
            return ((inboxItem[])(results[0]));
        }
        
        public void getInboxListAsync(string sessionkey, string apikey, string nip, string start) {
            this.getInboxListAsync(sessionkey, apikey, nip, start, null);
        }
        
        public void getInboxListAsync(string sessionkey, string apikey, string nip, string start, object userState) {
            if ((this.getInboxListOperationCompleted == null)) {
                this.getInboxListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInboxListOperationCompleted);
            }
            this.InvokeAsync("getInboxList", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        start}, this.getInboxListOperationCompleted, userState);
        }
        
        private void OngetInboxListOperationCompleted(object arg) {
            if ((this.getInboxListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInboxListCompleted(this, new getInboxListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getInboxListEx", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("items")]
        public inboxItemEx[] getInboxListEx(string sessionkey, string apikey, string nip, string start, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getInboxListEx", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        start});
            time = ((string)(results[1]));
            return ((inboxItemEx[])(results[0]));
        }
        
        public void getInboxListExAsync(string sessionkey, string apikey, string nip, string start) {
            this.getInboxListExAsync(sessionkey, apikey, nip, start, null);
        }
        
        public void getInboxListExAsync(string sessionkey, string apikey, string nip, string start, object userState) {
            if ((this.getInboxListExOperationCompleted == null)) {
                this.getInboxListExOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInboxListExOperationCompleted);
            }
            this.InvokeAsync("getInboxListEx", new object[] {
                        sessionkey,
                        apikey,
                        nip,
                        start}, this.getInboxListExOperationCompleted, userState);
        }
        
        private void OngetInboxListExOperationCompleted(object arg) {
            if ((this.getInboxListExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInboxListExCompleted(this, new getInboxListExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/updateSoftwareVersion", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("status", DataType="integer")]
        public string updateSoftwareVersion(string sessionkey, string apikey, string version, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("updateSoftwareVersion", new object[] {
                        sessionkey,
                        apikey,
                        version});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void updateSoftwareVersionAsync(string sessionkey, string apikey, string version) {
            this.updateSoftwareVersionAsync(sessionkey, apikey, version, null);
        }
        
        public void updateSoftwareVersionAsync(string sessionkey, string apikey, string version, object userState) {
            if ((this.updateSoftwareVersionOperationCompleted == null)) {
                this.updateSoftwareVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateSoftwareVersionOperationCompleted);
            }
            this.InvokeAsync("updateSoftwareVersion", new object[] {
                        sessionkey,
                        apikey,
                        version}, this.updateSoftwareVersionOperationCompleted, userState);
        }
        
        private void OnupdateSoftwareVersionOperationCompleted(object arg) {
            if ((this.updateSoftwareVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateSoftwareVersionCompleted(this, new updateSoftwareVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendDocumentRepository", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("time", DataType="integer")]
        public string sendDocumentRepository(string sessionkey, string apikey, ref string id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string doc_type, string nip, string owner_nip, string name, string province, string city, string street, string number, string room, string zip, string postname, string phone, string email, string doc_number, string category_name, string description, string register_name, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string is_correction, string corr_number, string date_income, string date_issue, string date_sale, string date_payment, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string is_vat, string date_vat, string payment_type, string total_gross, string total_vat, string total_net, vatLine[] vat_lines, string pdf) {
            object[] results = this.Invoke("sendDocumentRepository", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        doc_type,
                        nip,
                        owner_nip,
                        name,
                        province,
                        city,
                        street,
                        number,
                        room,
                        zip,
                        postname,
                        phone,
                        email,
                        doc_number,
                        category_name,
                        description,
                        register_name,
                        is_correction,
                        corr_number,
                        date_income,
                        date_issue,
                        date_sale,
                        date_payment,
                        is_vat,
                        date_vat,
                        payment_type,
                        total_gross,
                        total_vat,
                        total_net,
                        vat_lines,
                        pdf});
            id = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendDocumentRepositoryAsync(string sessionkey, string apikey, string id, string doc_type, string nip, string owner_nip, string name, string province, string city, string street, string number, string room, string zip, string postname, string phone, string email, string doc_number, string category_name, string description, string register_name, string is_correction, string corr_number, string date_income, string date_issue, string date_sale, string date_payment, string is_vat, string date_vat, string payment_type, string total_gross, string total_vat, string total_net, vatLine[] vat_lines, string pdf) {
            this.sendDocumentRepositoryAsync(sessionkey, apikey, id, doc_type, nip, owner_nip, name, province, city, street, number, room, zip, postname, phone, email, doc_number, category_name, description, register_name, is_correction, corr_number, date_income, date_issue, date_sale, date_payment, is_vat, date_vat, payment_type, total_gross, total_vat, total_net, vat_lines, pdf, null);
        }
        
        public void sendDocumentRepositoryAsync(string sessionkey, string apikey, string id, string doc_type, string nip, string owner_nip, string name, string province, string city, string street, string number, string room, string zip, string postname, string phone, string email, string doc_number, string category_name, string description, string register_name, string is_correction, string corr_number, string date_income, string date_issue, string date_sale, string date_payment, string is_vat, string date_vat, string payment_type, string total_gross, string total_vat, string total_net, vatLine[] vat_lines, string pdf, object userState) {
            if ((this.sendDocumentRepositoryOperationCompleted == null)) {
                this.sendDocumentRepositoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDocumentRepositoryOperationCompleted);
            }
            this.InvokeAsync("sendDocumentRepository", new object[] {
                        sessionkey,
                        apikey,
                        id,
                        doc_type,
                        nip,
                        owner_nip,
                        name,
                        province,
                        city,
                        street,
                        number,
                        room,
                        zip,
                        postname,
                        phone,
                        email,
                        doc_number,
                        category_name,
                        description,
                        register_name,
                        is_correction,
                        corr_number,
                        date_income,
                        date_issue,
                        date_sale,
                        date_payment,
                        is_vat,
                        date_vat,
                        payment_type,
                        total_gross,
                        total_vat,
                        total_net,
                        vat_lines,
                        pdf}, this.sendDocumentRepositoryOperationCompleted, userState);
        }
        
        private void OnsendDocumentRepositoryOperationCompleted(object arg) {
            if ((this.sendDocumentRepositoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendDocumentRepositoryCompleted(this, new sendDocumentRepositoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/paymentPlanItemInsertOrUpdate", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string paymentPlanItemInsertOrUpdate(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string gross, string remain, string notes, string pdf, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("paymentPlanItemInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        sign,
                        date_issue,
                        date_payment,
                        gross,
                        remain,
                        notes,
                        pdf});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void paymentPlanItemInsertOrUpdateAsync(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string gross, string remain, string notes, string pdf) {
            this.paymentPlanItemInsertOrUpdateAsync(sessionkey, apikey, company_nip, sign, date_issue, date_payment, gross, remain, notes, pdf, null);
        }
        
        public void paymentPlanItemInsertOrUpdateAsync(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string gross, string remain, string notes, string pdf, object userState) {
            if ((this.paymentPlanItemInsertOrUpdateOperationCompleted == null)) {
                this.paymentPlanItemInsertOrUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpaymentPlanItemInsertOrUpdateOperationCompleted);
            }
            this.InvokeAsync("paymentPlanItemInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        sign,
                        date_issue,
                        date_payment,
                        gross,
                        remain,
                        notes,
                        pdf}, this.paymentPlanItemInsertOrUpdateOperationCompleted, userState);
        }
        
        private void OnpaymentPlanItemInsertOrUpdateOperationCompleted(object arg) {
            if ((this.paymentPlanItemInsertOrUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.paymentPlanItemInsertOrUpdateCompleted(this, new paymentPlanItemInsertOrUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/accountingInvoicesInsertOrUpdate", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string accountingInvoicesInsertOrUpdate(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string net, string vat, string gross, string notes, string pdf, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("accountingInvoicesInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        sign,
                        date_issue,
                        date_payment,
                        net,
                        vat,
                        gross,
                        notes,
                        pdf});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void accountingInvoicesInsertOrUpdateAsync(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string net, string vat, string gross, string notes, string pdf) {
            this.accountingInvoicesInsertOrUpdateAsync(sessionkey, apikey, company_nip, sign, date_issue, date_payment, net, vat, gross, notes, pdf, null);
        }
        
        public void accountingInvoicesInsertOrUpdateAsync(string sessionkey, string apikey, string company_nip, string sign, string date_issue, string date_payment, string net, string vat, string gross, string notes, string pdf, object userState) {
            if ((this.accountingInvoicesInsertOrUpdateOperationCompleted == null)) {
                this.accountingInvoicesInsertOrUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaccountingInvoicesInsertOrUpdateOperationCompleted);
            }
            this.InvokeAsync("accountingInvoicesInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        sign,
                        date_issue,
                        date_payment,
                        net,
                        vat,
                        gross,
                        notes,
                        pdf}, this.accountingInvoicesInsertOrUpdateOperationCompleted, userState);
        }
        
        private void OnaccountingInvoicesInsertOrUpdateOperationCompleted(object arg) {
            if ((this.accountingInvoicesInsertOrUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.accountingInvoicesInsertOrUpdateCompleted(this, new accountingInvoicesInsertOrUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getCorrectedInvoices", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("correctedInvoicesList")]
        public correctedInvoice[] getCorrectedInvoices(string sessionkey, string apikey, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getCorrectedInvoices", new object[] {
                        sessionkey,
                        apikey});
            time = ((string)(results[1]));
            return ((correctedInvoice[])(results[0]));
        }
        
        public void getCorrectedInvoicesAsync(string sessionkey, string apikey) {
            this.getCorrectedInvoicesAsync(sessionkey, apikey, null);
        }
        
        public void getCorrectedInvoicesAsync(string sessionkey, string apikey, object userState) {
            if ((this.getCorrectedInvoicesOperationCompleted == null)) {
                this.getCorrectedInvoicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCorrectedInvoicesOperationCompleted);
            }
            this.InvokeAsync("getCorrectedInvoices", new object[] {
                        sessionkey,
                        apikey}, this.getCorrectedInvoicesOperationCompleted, userState);
        }
        
        private void OngetCorrectedInvoicesOperationCompleted(object arg) {
            if ((this.getCorrectedInvoicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCorrectedInvoicesCompleted(this, new getCorrectedInvoicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getCorrectedInvoicesNip", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("correctedInvoicesList")]
        public correctedInvoice[] getCorrectedInvoicesNip(string sessionkey, string apikey, string nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getCorrectedInvoicesNip", new object[] {
                        sessionkey,
                        apikey,
                        nip});
            time = ((string)(results[1]));
            return ((correctedInvoice[])(results[0]));
        }
        
        public void getCorrectedInvoicesNipAsync(string sessionkey, string apikey, string nip) {
            this.getCorrectedInvoicesNipAsync(sessionkey, apikey, nip, null);
        }
        
        public void getCorrectedInvoicesNipAsync(string sessionkey, string apikey, string nip, object userState) {
            if ((this.getCorrectedInvoicesNipOperationCompleted == null)) {
                this.getCorrectedInvoicesNipOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCorrectedInvoicesNipOperationCompleted);
            }
            this.InvokeAsync("getCorrectedInvoicesNip", new object[] {
                        sessionkey,
                        apikey,
                        nip}, this.getCorrectedInvoicesNipOperationCompleted, userState);
        }
        
        private void OngetCorrectedInvoicesNipOperationCompleted(object arg) {
            if ((this.getCorrectedInvoicesNipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCorrectedInvoicesNipCompleted(this, new getCorrectedInvoicesNipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendNewDocumentInfo", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("count", DataType="integer")]
        public string sendNewDocumentInfo(string sessionkey, string apikey, string nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("sendNewDocumentInfo", new object[] {
                        sessionkey,
                        apikey,
                        nip});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendNewDocumentInfoAsync(string sessionkey, string apikey, string nip) {
            this.sendNewDocumentInfoAsync(sessionkey, apikey, nip, null);
        }
        
        public void sendNewDocumentInfoAsync(string sessionkey, string apikey, string nip, object userState) {
            if ((this.sendNewDocumentInfoOperationCompleted == null)) {
                this.sendNewDocumentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendNewDocumentInfoOperationCompleted);
            }
            this.InvokeAsync("sendNewDocumentInfo", new object[] {
                        sessionkey,
                        apikey,
                        nip}, this.sendNewDocumentInfoOperationCompleted, userState);
        }
        
        private void OnsendNewDocumentInfoOperationCompleted(object arg) {
            if ((this.sendNewDocumentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendNewDocumentInfoCompleted(this, new sendNewDocumentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/hrEmployeeInsertOrUpdate", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string hrEmployeeInsertOrUpdate(string sessionkey, string apikey, string acronym, string firstname, string lastname, string date_employment, string date_termination, string worktime, string employment, string vacation_used, string vacation_left, string position, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("hrEmployeeInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        acronym,
                        firstname,
                        lastname,
                        date_employment,
                        date_termination,
                        worktime,
                        employment,
                        vacation_used,
                        vacation_left,
                        position,
                        company_nip});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void hrEmployeeInsertOrUpdateAsync(string sessionkey, string apikey, string acronym, string firstname, string lastname, string date_employment, string date_termination, string worktime, string employment, string vacation_used, string vacation_left, string position, string company_nip) {
            this.hrEmployeeInsertOrUpdateAsync(sessionkey, apikey, acronym, firstname, lastname, date_employment, date_termination, worktime, employment, vacation_used, vacation_left, position, company_nip, null);
        }
        
        public void hrEmployeeInsertOrUpdateAsync(string sessionkey, string apikey, string acronym, string firstname, string lastname, string date_employment, string date_termination, string worktime, string employment, string vacation_used, string vacation_left, string position, string company_nip, object userState) {
            if ((this.hrEmployeeInsertOrUpdateOperationCompleted == null)) {
                this.hrEmployeeInsertOrUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhrEmployeeInsertOrUpdateOperationCompleted);
            }
            this.InvokeAsync("hrEmployeeInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        acronym,
                        firstname,
                        lastname,
                        date_employment,
                        date_termination,
                        worktime,
                        employment,
                        vacation_used,
                        vacation_left,
                        position,
                        company_nip}, this.hrEmployeeInsertOrUpdateOperationCompleted, userState);
        }
        
        private void OnhrEmployeeInsertOrUpdateOperationCompleted(object arg) {
            if ((this.hrEmployeeInsertOrUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hrEmployeeInsertOrUpdateCompleted(this, new hrEmployeeInsertOrUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/hrParttimerInsertOrUpdate", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string hrParttimerInsertOrUpdate(string sessionkey, string apikey, string sign, string acronym, string name, string title, string date_employment, string date_termination, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("hrParttimerInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        sign,
                        acronym,
                        name,
                        title,
                        date_employment,
                        date_termination,
                        company_nip});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void hrParttimerInsertOrUpdateAsync(string sessionkey, string apikey, string sign, string acronym, string name, string title, string date_employment, string date_termination, string company_nip) {
            this.hrParttimerInsertOrUpdateAsync(sessionkey, apikey, sign, acronym, name, title, date_employment, date_termination, company_nip, null);
        }
        
        public void hrParttimerInsertOrUpdateAsync(string sessionkey, string apikey, string sign, string acronym, string name, string title, string date_employment, string date_termination, string company_nip, object userState) {
            if ((this.hrParttimerInsertOrUpdateOperationCompleted == null)) {
                this.hrParttimerInsertOrUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhrParttimerInsertOrUpdateOperationCompleted);
            }
            this.InvokeAsync("hrParttimerInsertOrUpdate", new object[] {
                        sessionkey,
                        apikey,
                        sign,
                        acronym,
                        name,
                        title,
                        date_employment,
                        date_termination,
                        company_nip}, this.hrParttimerInsertOrUpdateOperationCompleted, userState);
        }
        
        private void OnhrParttimerInsertOrUpdateOperationCompleted(object arg) {
            if ((this.hrParttimerInsertOrUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hrParttimerInsertOrUpdateCompleted(this, new hrParttimerInsertOrUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getParttimeWorkTime", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("parttimeWorkTime")]
        public parttimeTimeItem[] getParttimeWorkTime(string sessionkey, string apikey, string sign, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getParttimeWorkTime", new object[] {
                        sessionkey,
                        apikey,
                        sign,
                        company_nip});
            time = ((string)(results[1]));
            return ((parttimeTimeItem[])(results[0]));
        }
        
        public void getParttimeWorkTimeAsync(string sessionkey, string apikey, string sign, string company_nip) {
            this.getParttimeWorkTimeAsync(sessionkey, apikey, sign, company_nip, null);
        }
        
        public void getParttimeWorkTimeAsync(string sessionkey, string apikey, string sign, string company_nip, object userState) {
            if ((this.getParttimeWorkTimeOperationCompleted == null)) {
                this.getParttimeWorkTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetParttimeWorkTimeOperationCompleted);
            }
            this.InvokeAsync("getParttimeWorkTime", new object[] {
                        sessionkey,
                        apikey,
                        sign,
                        company_nip}, this.getParttimeWorkTimeOperationCompleted, userState);
        }
        
        private void OngetParttimeWorkTimeOperationCompleted(object arg) {
            if ((this.getParttimeWorkTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getParttimeWorkTimeCompleted(this, new getParttimeWorkTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getEmployeeAbsences", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("employeeAbsences")]
        public absenceItem[] getEmployeeAbsences(string sessionkey, string apikey, string acronym, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string year, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string month, string company_nip, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getEmployeeAbsences", new object[] {
                        sessionkey,
                        apikey,
                        acronym,
                        year,
                        month,
                        company_nip});
            time = ((string)(results[1]));
            return ((absenceItem[])(results[0]));
        }
        
        public void getEmployeeAbsencesAsync(string sessionkey, string apikey, string acronym, string year, string month, string company_nip) {
            this.getEmployeeAbsencesAsync(sessionkey, apikey, acronym, year, month, company_nip, null);
        }
        
        public void getEmployeeAbsencesAsync(string sessionkey, string apikey, string acronym, string year, string month, string company_nip, object userState) {
            if ((this.getEmployeeAbsencesOperationCompleted == null)) {
                this.getEmployeeAbsencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeAbsencesOperationCompleted);
            }
            this.InvokeAsync("getEmployeeAbsences", new object[] {
                        sessionkey,
                        apikey,
                        acronym,
                        year,
                        month,
                        company_nip}, this.getEmployeeAbsencesOperationCompleted, userState);
        }
        
        private void OngetEmployeeAbsencesOperationCompleted(object arg) {
            if ((this.getEmployeeAbsencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeAbsencesCompleted(this, new getEmployeeAbsencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/sendHrDocument", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string sendHrDocument(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string type, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("sendHrDocument", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        subject,
                        comment,
                        type});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void sendHrDocumentAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, string type) {
            this.sendHrDocumentAsync(sessionkey, apikey, company_nip, document_data, document_name, subject, comment, type, null);
        }
        
        public void sendHrDocumentAsync(string sessionkey, string apikey, string company_nip, string document_data, string document_name, string subject, string comment, string type, object userState) {
            if ((this.sendHrDocumentOperationCompleted == null)) {
                this.sendHrDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendHrDocumentOperationCompleted);
            }
            this.InvokeAsync("sendHrDocument", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        document_data,
                        document_name,
                        subject,
                        comment,
                        type}, this.sendHrDocumentOperationCompleted, userState);
        }
        
        private void OnsendHrDocumentOperationCompleted(object arg) {
            if ((this.sendHrDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendHrDocumentCompleted(this, new sendHrDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getHrUserDocuments", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("hrUserDocuments")]
        public hrUserDocument[] getHrUserDocuments(string sessionkey, string apikey, string company_nip, string start_date, string end_date, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getHrUserDocuments", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        start_date,
                        end_date});
            time = ((string)(results[1]));
            return ((hrUserDocument[])(results[0]));
        }
        
        public void getHrUserDocumentsAsync(string sessionkey, string apikey, string company_nip, string start_date, string end_date) {
            this.getHrUserDocumentsAsync(sessionkey, apikey, company_nip, start_date, end_date, null);
        }
        
        public void getHrUserDocumentsAsync(string sessionkey, string apikey, string company_nip, string start_date, string end_date, object userState) {
            if ((this.getHrUserDocumentsOperationCompleted == null)) {
                this.getHrUserDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHrUserDocumentsOperationCompleted);
            }
            this.InvokeAsync("getHrUserDocuments", new object[] {
                        sessionkey,
                        apikey,
                        company_nip,
                        start_date,
                        end_date}, this.getHrUserDocumentsOperationCompleted, userState);
        }
        
        private void OngetHrUserDocumentsOperationCompleted(object arg) {
            if ((this.getHrUserDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHrUserDocumentsCompleted(this, new getHrUserDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/getHrUserDocumentById", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("document")]
        public string getHrUserDocumentById(string sessionkey, string apikey, string id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("getHrUserDocumentById", new object[] {
                        sessionkey,
                        apikey,
                        id});
            time = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void getHrUserDocumentByIdAsync(string sessionkey, string apikey, string id) {
            this.getHrUserDocumentByIdAsync(sessionkey, apikey, id, null);
        }
        
        public void getHrUserDocumentByIdAsync(string sessionkey, string apikey, string id, object userState) {
            if ((this.getHrUserDocumentByIdOperationCompleted == null)) {
                this.getHrUserDocumentByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHrUserDocumentByIdOperationCompleted);
            }
            this.InvokeAsync("getHrUserDocumentById", new object[] {
                        sessionkey,
                        apikey,
                        id}, this.getHrUserDocumentByIdOperationCompleted, userState);
        }
        
        private void OngetHrUserDocumentByIdOperationCompleted(object arg) {
            if ((this.getHrUserDocumentByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHrUserDocumentByIdCompleted(this, new getHrUserDocumentByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://api.portal.example/service.soap/registerOcrDocument", RequestNamespace="urn:MeltalixWebApi", ResponseNamespace="urn:MeltalixWebApi")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public string registerOcrDocument(string sessionkey, string apikey, string name, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pages, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string scanPages, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string time) {
            object[] results = this.Invoke("registerOcrDocument", new object[] {
                        sessionkey,
                        apikey,
                        name,
                        pages});
            scanPages = ((string)(results[1]));
            time = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        public void registerOcrDocumentAsync(string sessionkey, string apikey, string name, string pages) {
            this.registerOcrDocumentAsync(sessionkey, apikey, name, pages, null);
        }
        
        public void registerOcrDocumentAsync(string sessionkey, string apikey, string name, string pages, object userState) {
            if ((this.registerOcrDocumentOperationCompleted == null)) {
                this.registerOcrDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterOcrDocumentOperationCompleted);
            }
            this.InvokeAsync("registerOcrDocument", new object[] {
                        sessionkey,
                        apikey,
                        name,
                        pages}, this.registerOcrDocumentOperationCompleted, userState);
        }
        
        private void OnregisterOcrDocumentOperationCompleted(object arg) {
            if ((this.registerOcrDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerOcrDocumentCompleted(this, new registerOcrDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

#pragma warning restore 1591
