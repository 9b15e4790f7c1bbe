namespace Meltalix.Business.CRBR_v4 {

    /// <summary>
    /// Spółka z jej beneficjentami w odpowiedzi rejestru (element SpolkaIBeneficjenci); pola
    /// dochodzą z wywołującymi, którzy je czytają.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class SpolkaIBeneficjenciApiZapytaniaTyp {
    }
}
