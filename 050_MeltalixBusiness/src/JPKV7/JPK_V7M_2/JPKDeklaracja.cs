namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKDeklaracja
    {

        private JPKDeklaracjaNaglowek _naglowek;

        private JPKDeklaracjaPozycjeSzczegolowe _pozycjeSzczegolowe;

        private decimal _pouczenia;

        public JPKDeklaracja() {
            _pozycjeSzczegolowe = new JPKDeklaracjaPozycjeSzczegolowe();
            _naglowek = new JPKDeklaracjaNaglowek();
        }
        
        public JPKDeklaracjaNaglowek Naglowek {
            get {
                return _naglowek;
            }
            set {
                _naglowek = value;
            }
        }
        
        public JPKDeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return _pozycjeSzczegolowe;
            }
            set {
                _pozycjeSzczegolowe = value;
            }
        }
        
        public decimal Pouczenia {
            get {
                return _pouczenia;
            }
            set {
                _pouczenia = value;
            }
        }
    }
}
