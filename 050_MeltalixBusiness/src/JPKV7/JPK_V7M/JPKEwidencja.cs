namespace Meltalix.Business.JPKV7.JPK_V7M
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKEwidencja
    {
        private List<JPKEwidencjaSprzedazWiersz> _sprzedazWiersz;

        private JPKEwidencjaSprzedazCtrl _sprzedazCtrl;

        private List<JPKEwidencjaZakupWiersz> _zakupWiersz;

        private JPKEwidencjaZakupCtrl _zakupCtrl;

        public JPKEwidencja()
        {
            this._zakupCtrl = new JPKEwidencjaZakupCtrl();
            this._sprzedazCtrl = new JPKEwidencjaSprzedazCtrl();
        }

        [XmlElement("SprzedazWiersz")]
        public List<JPKEwidencjaSprzedazWiersz> SprzedazWiersz
        {
            get
            {
                return this._sprzedazWiersz;
            }
            set
            {
                this._sprzedazWiersz = value;
            }
        }

        public JPKEwidencjaSprzedazCtrl SprzedazCtrl
        {
            get
            {
                return this._sprzedazCtrl;
            }
            set
            {
                this._sprzedazCtrl = value;
            }
        }

        [XmlElement("ZakupWiersz")]
        public List<JPKEwidencjaZakupWiersz> ZakupWiersz
        {
            get
            {
                return this._zakupWiersz;
            }
            set
            {
                this._zakupWiersz = value;
            }
        }

        public JPKEwidencjaZakupCtrl ZakupCtrl
        {
            get
            {
                return this._zakupCtrl;
            }
            set
            {
                this._zakupCtrl = value;
            }
        }
    }
}
