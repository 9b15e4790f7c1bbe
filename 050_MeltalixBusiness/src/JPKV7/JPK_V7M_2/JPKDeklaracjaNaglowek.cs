namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKDeklaracjaNaglowek
    {

        private JPKDeklaracjaNaglowekKodFormularzaDekl _kodFormularzaDekl;

        private sbyte _wariantFormularzaDekl;

        public JPKDeklaracjaNaglowek() {
            _kodFormularzaDekl = new JPKDeklaracjaNaglowekKodFormularzaDekl();
        }
        
        public JPKDeklaracjaNaglowekKodFormularzaDekl KodFormularzaDekl {
            get {
                return _kodFormularzaDekl;
            }
            set {
                _kodFormularzaDekl = value;
            }
        }
        
        public sbyte WariantFormularzaDekl {
            get {
                return _wariantFormularzaDekl;
            }
            set {
                _wariantFormularzaDekl = value;
            }
        }
    }
}
