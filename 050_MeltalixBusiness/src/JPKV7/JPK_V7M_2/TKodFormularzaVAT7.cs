/*
 * Single-value enum for the form code of the monthly declaration.
 */
namespace Meltalix.Business.JPKV7.JPK_V7M_2 {

    /// <summary>
    /// Kod formularza deklaracji miesięcznej.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public enum TKodFormularzaVAT7 {
        /// <summary>
        /// The serializer writes and reads the text VAT-7 for this member.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("VAT-7")]
        VAT7,
    }
}
