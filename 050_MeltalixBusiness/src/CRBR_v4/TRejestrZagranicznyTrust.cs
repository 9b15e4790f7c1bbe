namespace Meltalix.Business.CRBR_v4
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class TRejestrZagranicznyTrust : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TKraj krajProwadzacyRejestrField;
        
        private string nazwaRejestruField;
        
        private string numerWRejestrzeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TKraj KrajProwadzacyRejestr {
            get {
                return this.krajProwadzacyRejestrField;
            }
            set {
                this.krajProwadzacyRejestrField = value;
                this.RaisePropertyChanged("KrajProwadzacyRejestr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NazwaRejestru {
            get {
                return this.nazwaRejestruField;
            }
            set {
                this.nazwaRejestruField = value;
                this.RaisePropertyChanged("NazwaRejestru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NumerWRejestrze {
            get {
                return this.numerWRejestrzeField;
            }
            set {
                this.numerWRejestrzeField = value;
                this.RaisePropertyChanged("NumerWRejestrze");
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
