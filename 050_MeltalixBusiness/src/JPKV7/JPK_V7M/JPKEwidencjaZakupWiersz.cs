namespace Meltalix.Business.JPKV7.JPK_V7M
{
    using Meltalix.Business.JPKV7.JPK_V7K_2;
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
    public class JPKEwidencjaZakupWiersz
    {
        private string _lpZakupu;

        private string _kodKrajuNadaniaTIN;

        private string _nrDostawcy;

        private string _nazwaDostawcy;

        private string _dowodZakupu;

        private System.DateTime _dataZakupu;

        private System.DateTime _dataWplywu;

        private TDowoduZakupu _dokumentZakupu;

        private sbyte _iMP;

        private decimal _k_40;

        private decimal _k_41;

        private decimal _k_42;

        private decimal _k_43;

        private decimal _k_44;

        private decimal _k_45;

        private decimal _k_46;

        private decimal _k_47;

        private decimal _zakupVAT_Marza;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LpZakupu
        {
            get
            {
                return this._lpZakupu;
            }
            set
            {
                this._lpZakupu = value;
            }
        }

        public string KodKrajuNadaniaTIN
        {
            get
            {
                return this._kodKrajuNadaniaTIN;
            }
            set
            {
                this._kodKrajuNadaniaTIN = value;
            }
        }

        public string NrDostawcy
        {
            get
            {
                return this._nrDostawcy;
            }
            set
            {
                this._nrDostawcy = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string NazwaDostawcy
        {
            get
            {
                return this._nazwaDostawcy;
            }
            set
            {
                this._nazwaDostawcy = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string DowodZakupu
        {
            get
            {
                return this._dowodZakupu;
            }
            set
            {
                this._dowodZakupu = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime DataZakupu
        {
            get
            {
                return this._dataZakupu;
            }
            set
            {
                this._dataZakupu = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime DataWplywu
        {
            get
            {
                return this._dataWplywu;
            }
            set
            {
                this._dataWplywu = value;
            }
        }

        public TDowoduZakupu DokumentZakupu
        {
            get
            {
                return this._dokumentZakupu;
            }
            set
            {
                this._dokumentZakupu = value;
            }
        }

        public sbyte IMP
        {
            get
            {
                return this._iMP;
            }
            set
            {
                this._iMP = value;
            }
        }

        public decimal K_40
        {
            get
            {
                return this._k_40;
            }
            set
            {
                this._k_40 = value;
            }
        }

        public decimal K_41
        {
            get
            {
                return this._k_41;
            }
            set
            {
                this._k_41 = value;
            }
        }

        public decimal K_42
        {
            get
            {
                return this._k_42;
            }
            set
            {
                this._k_42 = value;
            }
        }

        public decimal K_43
        {
            get
            {
                return this._k_43;
            }
            set
            {
                this._k_43 = value;
            }
        }

        public decimal K_44
        {
            get
            {
                return this._k_44;
            }
            set
            {
                this._k_44 = value;
            }
        }

        public decimal K_45
        {
            get
            {
                return this._k_45;
            }
            set
            {
                this._k_45 = value;
            }
        }

        public decimal K_46
        {
            get
            {
                return this._k_46;
            }
            set
            {
                this._k_46 = value;
            }
        }

        public decimal K_47
        {
            get
            {
                return this._k_47;
            }
            set
            {
                this._k_47 = value;
            }
        }

        public decimal ZakupVAT_Marza
        {
            get
            {
                return this._zakupVAT_Marza;
            }
            set
            {
                this._zakupVAT_Marza = value;
            }
        }
    }
}
