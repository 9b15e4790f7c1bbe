namespace Meltalix.Business.ENadawcaService {
    using System;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum DeklaracaCelnaRodzajEnum {
        
        CN22,
        
        CN23,
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum DokumentTowarzyszacyRodzajEnum {
        
        LICENCJA,
        
        CERTYFIKAT,
        
        FAKTURA,
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum EMSTypOpakowaniaType {
        
        ZWYKLY,
        
        DOKUMENT_PACK,
        
        KILO_PACK,
    }
}
