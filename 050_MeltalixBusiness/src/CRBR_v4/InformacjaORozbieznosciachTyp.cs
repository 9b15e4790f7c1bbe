namespace Meltalix.Business.CRBR_v4
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class InformacjaORozbieznosciachTyp : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identyfikatorUwagiField;
        
        private string informacjaDlaZainteresowanegoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdentyfikatorUwagi {
            get {
                return this.identyfikatorUwagiField;
            }
            set {
                this.identyfikatorUwagiField = value;
                this.RaisePropertyChanged("IdentyfikatorUwagi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InformacjaDlaZainteresowanego {
            get {
                return this.informacjaDlaZainteresowanegoField;
            }
            set {
                this.informacjaDlaZainteresowanegoField = value;
                this.RaisePropertyChanged("InformacjaDlaZainteresowanego");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
