namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKDeklaracjaNaglowekKodFormularzaDekl
    {

        private string _kodSystemowy;

        private string _kodPodatku;

        private string _rodzajZobowiazania;

        private string _wersjaSchemy;

        private TKodFormularzaVAT7 _value;

        public JPKDeklaracjaNaglowekKodFormularzaDekl() {
            _kodSystemowy = "VAT-7 (22)";
            _kodPodatku = "VAT";
            _rodzajZobowiazania = "Z";
            _wersjaSchemy = "1-0E";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy {
            get {
                return _kodSystemowy;
            }
            set {
                _kodSystemowy = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodPodatku {
            get {
                return _kodPodatku;
            }
            set {
                _kodPodatku = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string rodzajZobowiazania {
            get {
                return _rodzajZobowiazania;
            }
            set {
                _rodzajZobowiazania = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy {
            get {
                return _wersjaSchemy;
            }
            set {
                _wersjaSchemy = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularzaVAT7 Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }
    }
}
