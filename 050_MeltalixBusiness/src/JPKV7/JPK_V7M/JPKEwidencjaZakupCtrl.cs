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
    public class JPKEwidencjaZakupCtrl
    {
        private string _liczbaWierszyZakupow;

        private decimal _podatekNaliczony;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaWierszyZakupow
        {
            get
            {
                return this._liczbaWierszyZakupow;
            }
            set
            {
                this._liczbaWierszyZakupow = value;
            }
        }

        public decimal PodatekNaliczony
        {
            get
            {
                return this._podatekNaliczony;
            }
            set
            {
                this._podatekNaliczony = value;
            }
        }
    }
}
