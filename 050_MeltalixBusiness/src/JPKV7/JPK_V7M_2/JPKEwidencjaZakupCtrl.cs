namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public partial class JPKEwidencjaZakupCtrl
    {

        private string _liczbaWierszyZakupow;

        private decimal _podatekNaliczony;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaWierszyZakupow {
            get {
                return _liczbaWierszyZakupow;
            }
            set {
                _liczbaWierszyZakupow = value;
            }
        }
        
        public decimal PodatekNaliczony {
            get {
                return _podatekNaliczony;
            }
            set {
                _podatekNaliczony = value;
            }
        }
    }
}
