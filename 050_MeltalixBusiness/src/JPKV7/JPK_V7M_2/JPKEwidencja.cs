namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKEwidencja
    {

        private System.Collections.Generic.List<JPKEwidencjaSprzedazWiersz> _sprzedazWiersz;

        private JPKEwidencjaSprzedazCtrl _sprzedazCtrl;

        private System.Collections.Generic.List<JPKEwidencjaZakupWiersz> _zakupWiersz;

        private JPKEwidencjaZakupCtrl _zakupCtrl;
        
        public JPKEwidencja() {
            _zakupCtrl = new JPKEwidencjaZakupCtrl();
            _zakupWiersz = new System.Collections.Generic.List<JPKEwidencjaZakupWiersz>();
            _sprzedazCtrl = new JPKEwidencjaSprzedazCtrl();
            _sprzedazWiersz = new System.Collections.Generic.List<JPKEwidencjaSprzedazWiersz>();
        }

        [System.Xml.Serialization.XmlElementAttribute("SprzedazWiersz")]
        public System.Collections.Generic.List<JPKEwidencjaSprzedazWiersz> SprzedazWiersz {
            get {
                return _sprzedazWiersz;
            }
            set {
                _sprzedazWiersz = value;
            }
        }
        
        public JPKEwidencjaSprzedazCtrl SprzedazCtrl {
            get {
                return _sprzedazCtrl;
            }
            set {
                _sprzedazCtrl = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZakupWiersz")]
        public System.Collections.Generic.List<JPKEwidencjaZakupWiersz> ZakupWiersz {
            get {
                return _zakupWiersz;
            }
            set {
                _zakupWiersz = value;
            }
        }
        
        public JPKEwidencjaZakupCtrl ZakupCtrl {
            get {
                return _zakupCtrl;
            }
            set {
                _zakupCtrl = value;
            }
        }
    }
}
