// Klient usługi słowników (wzorce numerów dokumentów); adres z ustawienia
// Meltalix_Business_SlownikWS_SlownikiWebService. Tylko wywoływane metody.
namespace Meltalix.Business.SlownikWS {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// The binding name and namespace must match the service description, because the SOAP action
    /// and the element namespaces of each request are built from them.
    /// </summary>
    [WebServiceBinding(Name = "SlownikiWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class SlownikiWebService : SoapHttpClientProtocol {

        public SlownikiWebService() {
            // The address is read from the application settings whenever a client is created, so
            // changing the setting redirects later clients.
            this.Url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_SlownikWS_SlownikiWebService;
        }

        [SoapDocumentMethod("http://tempuri.org/AddPatternWithKeyWords2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void AddPatternWithKeyWords2(string nip, string pattern, string user, string length, string keyWord, bool active) {
            // The wrapped document style sends the six arguments, in this order, as children of
            // one AddPatternWithKeyWords2 element. Nothing is returned, so a failure shows only as
            // an exception.
            this.Invoke("AddPatternWithKeyWords2", new object[] { nip, pattern, user, length, keyWord, active });
        }
    }
}
