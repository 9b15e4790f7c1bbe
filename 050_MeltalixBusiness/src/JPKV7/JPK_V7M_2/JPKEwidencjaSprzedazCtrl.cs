namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKEwidencjaSprzedazCtrl
    {
        private string _liczbaWierszySprzedazy;
        
        private decimal _podatekNalezny;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaWierszySprzedazy {
            get {
                return _liczbaWierszySprzedazy;
            }
            set {
                _liczbaWierszySprzedazy = value;
            }
        }
        
        public decimal PodatekNalezny {
            get {
                return _podatekNalezny;
            }
            set {
                _podatekNalezny = value;
            }
        }
    }
}
