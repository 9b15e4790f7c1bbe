namespace Meltalix.Business.JPKV7.JPK_V7K_2 {

    /// <summary>
    /// Kod urzędu skarbowego w nagłówku; kody dochodzą z wywołującymi, którzy je ustawiają.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/KodyUrzedowSkarbowych/")]
    public enum TKodUS {
    }
}
