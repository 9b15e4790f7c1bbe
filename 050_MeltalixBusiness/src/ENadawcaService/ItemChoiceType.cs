namespace Meltalix.Business.ENadawcaService {
    using System;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":kodCN")]
        kodCN,
        
        [System.Xml.Serialization.XmlEnumAttribute(":kodPKWiU")]
        kodPKWiU,
    }
}
