// Klient usługi MF sprawdzającej status podatnika VAT; adres z ustawienia
// Meltalix_Business_StatusVatService_WeryfikacjaVAT. Tylko wywoływane metody i pola.
namespace Meltalix.Business.StatusVatService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// The binding namespace must match the one in the service description, because the request and
    /// response elements are qualified with it.
    /// </summary>
    [WebServiceBinding(Name = "WeryfikacjaVAT", Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
    public class WeryfikacjaVAT : SoapHttpClientProtocol {

        public WeryfikacjaVAT() {
            // The address comes from the application settings and is read each time a client is
            // created.
            this.Url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_StatusVatService_WeryfikacjaVAT;
        }

        /// <summary>
        /// With the bare style, the NIP argument is sent directly as the NIP element of the body
        /// and is not wrapped in an element named after the operation.
        /// </summary>
        [SoapDocumentMethod("http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIP", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SprawdzNIPOdpowiedz", Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
        public TWynikWeryfikacjiVAT SprawdzNIP([XmlElement("NIP", Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")] string NIP) {
            object[] results = this.Invoke("SprawdzNIP", new object[] { NIP });
            // The response has one part, the SprawdzNIPOdpowiedz element, which is deserialized
            // into TWynikWeryfikacjiVAT and is always at index 0.
            return (TWynikWeryfikacjiVAT)results[0];
        }
    }

    [XmlType(Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
    public class TWynikWeryfikacjiVAT {
        /// <summary>
        /// Kod holds the verification code returned by the service, and Komunikat holds the text
        /// that comes with it.
        /// </summary>
        public TKodWeryfikacjiVAT Kod { get; set; }
        public string Komunikat { get; set; }
    }

    [XmlType(Namespace = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01")]
    public enum TKodWeryfikacjiVAT {
        N,
        [XmlEnum("C")]
        Czynny,
        [XmlEnum("Z")]
        CzynnyZWDatąPowstania,
        I,
        D,
        X,
    }
}
