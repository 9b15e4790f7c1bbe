namespace Meltalix.Business.JPKV7.JPK_V7M
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKEwidencjaSprzedazCtrl
    {
        private string _liczbaWierszySprzedazy;

        private decimal _podatekNalezny;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaWierszySprzedazy
        {
            get
            {
                return this._liczbaWierszySprzedazy;
            }
            set
            {
                this._liczbaWierszySprzedazy = value;
            }
        }

        public decimal PodatekNalezny
        {
            get
            {
                return this._podatekNalezny;
            }
            set
            {
                this._podatekNalezny = value;
            }
        }
    }
}
