// Klient usługi VIES (sprawdzenie numeru VAT UE); adres z ustawienia
// Meltalix_Business_eu_europa_ec_checkVatService. Tylko wywoływane metody.
namespace Meltalix.Business.eu.europa.ec {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "checkVatBinding", Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat")]
    public class checkVatService : SoapHttpClientProtocol {

        public checkVatService() {
            this.Url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_eu_europa_ec_checkVatService;
        }

        /// <summary>
        /// The SOAP action is empty, and the return element requestDate is read as an XML date, so
        /// the returned DateTime carries no time of day.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types", ResponseNamespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("requestDate", DataType = "date")]
        public System.DateTime checkVat(ref string countryCode, ref string vatNumber, out bool valid, out string name, out string address) {
            // Only countryCode and vatNumber are sent. The ref parameters are then overwritten
            // with the values the service echoes back, which may differ in form from what was
            // passed.
            object[] results = this.Invoke("checkVat", new object[] { countryCode, vatNumber });
            countryCode = (string)results[1];
            vatNumber = (string)results[2];
            // The casts depend on the order of the response parts: requestDate at 0, then
            // countryCode, vatNumber, valid, name and address at 1 to 5.
            valid = (bool)results[3];
            name = (string)results[4];
            address = (string)results[5];
            return (System.DateTime)results[0];
        }
    }
}
