namespace Meltalix.Business.ENadawcaService {
    using System;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":numerNadania")]
        numerNadania,
        
        [System.Xml.Serialization.XmlEnumAttribute(":startDate")]
        startDate,
        
        [System.Xml.Serialization.XmlEnumAttribute(":stopDate")]
        stopDate,
    }
}
