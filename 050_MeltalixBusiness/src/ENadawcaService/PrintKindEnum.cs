namespace Meltalix.Business.ENadawcaService {
    using System;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum PrintKindEnum {
        
        ADDRESS_LABEL,
        
        CUSTOMS_DECLARATION,
        
        ADDRESS_LABEL_FOR_RETURN_DOCUMENTS,
        
        CHECKLIST,
        
        COLLECT_ON_DELIVERY_FORM,
        
        WAYBILL,
        
        REPORT,
        
        ADDRESS_LABEL_FOR_ERETURN,
    }
}
