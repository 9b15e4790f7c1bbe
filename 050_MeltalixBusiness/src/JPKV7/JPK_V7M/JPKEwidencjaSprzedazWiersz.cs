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
    public class JPKEwidencjaSprzedazWiersz
    {
        private string _lpSprzedazy;

        private string _kodKrajuNadaniaTIN;

        private string _nrKontrahenta;

        private string _nazwaKontrahenta;

        private string _dowodSprzedazy;

        private System.DateTime _dataWystawienia;

        private System.DateTime _dataSprzedazy;

        private TDowoduSprzedazy _typDokumentu;

        private sbyte _gTU_01;

        private sbyte _gTU_02;

        private sbyte _gTU_03;

        private sbyte _gTU_04;

        private sbyte _gTU_05;

        private sbyte _gTU_06;

        private sbyte _gTU_07;

        private sbyte _gTU_08;

        private sbyte _gTU_09;

        private sbyte _gTU_10;

        private sbyte _gTU_11;

        private sbyte _gTU_12;

        private sbyte _gTU_13;

        private sbyte _wSTO_EE;

        private sbyte _iED;

        private sbyte _tp;

        private bool tpFieldSpecified;

        private sbyte _tT_WNT;

        private sbyte _tT_D;

        private sbyte _mR_T;

        private sbyte _mR_UZ;

        private sbyte _i_42;

        private sbyte _i_63;

        private sbyte _b_SPV;

        private sbyte _b_SPV_DOSTAWA;

        private sbyte _b_MPV_PROWIZJA;

        private sbyte _korektaPodstawyOpodt;

        private System.DateTime _item;

        private ItemChoiceType1 _itemElementName;

        private decimal _k_10;

        private decimal _k_11;

        private decimal _k_12;

        private decimal _k_13;

        private decimal _k_14;

        private decimal _k_15;

        private decimal _k_16;

        private decimal _k_17;

        private decimal _k_18;

        private decimal _k_19;

        private decimal _k_20;

        private decimal _k_21;

        private decimal _k_22;

        private decimal _k_23;

        private decimal _k_24;

        private decimal _k_25;

        private decimal _k_26;

        private decimal _k_27;

        private decimal _k_28;

        private decimal _k_29;

        private decimal _k_30;

        private decimal _k_31;

        private decimal _k_32;

        private decimal _k_33;

        private decimal _k_34;

        private decimal _k_35;

        private decimal _k_36;

        private decimal _sprzedazVAT_Marza;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LpSprzedazy
        {
            get
            {
                return this._lpSprzedazy;
            }
            set
            {
                this._lpSprzedazy = value;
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

        public string NrKontrahenta
        {
            get
            {
                return this._nrKontrahenta;
            }
            set
            {
                this._nrKontrahenta = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string NazwaKontrahenta
        {
            get
            {
                return this._nazwaKontrahenta;
            }
            set
            {
                this._nazwaKontrahenta = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string DowodSprzedazy
        {
            get
            {
                return this._dowodSprzedazy;
            }
            set
            {
                this._dowodSprzedazy = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime DataWystawienia
        {
            get
            {
                return this._dataWystawienia;
            }
            set
            {
                this._dataWystawienia = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime DataSprzedazy
        {
            get
            {
                return this._dataSprzedazy;
            }
            set
            {
                this._dataSprzedazy = value;
            }
        }

        public TDowoduSprzedazy TypDokumentu
        {
            get
            {
                return this._typDokumentu;
            }
            set
            {
                this._typDokumentu = value;
            }
        }

        public sbyte GTU_01
        {
            get
            {
                return this._gTU_01;
            }
            set
            {
                this._gTU_01 = value;
            }
        }

        public sbyte GTU_02
        {
            get
            {
                return this._gTU_02;
            }
            set
            {
                this._gTU_02 = value;
            }
        }

        public sbyte GTU_03
        {
            get
            {
                return this._gTU_03;
            }
            set
            {
                this._gTU_03 = value;
            }
        }

        public sbyte GTU_04
        {
            get
            {
                return this._gTU_04;
            }
            set
            {
                this._gTU_04 = value;
            }
        }

        public sbyte GTU_05
        {
            get
            {
                return this._gTU_05;
            }
            set
            {
                this._gTU_05 = value;
            }
        }

        public sbyte GTU_06
        {
            get
            {
                return this._gTU_06;
            }
            set
            {
                this._gTU_06 = value;
            }
        }

        public sbyte GTU_07
        {
            get
            {
                return this._gTU_07;
            }
            set
            {
                this._gTU_07 = value;
            }
        }

        public sbyte GTU_08
        {
            get
            {
                return this._gTU_08;
            }
            set
            {
                this._gTU_08 = value;
            }
        }

        public sbyte GTU_09
        {
            get
            {
                return this._gTU_09;
            }
            set
            {
                this._gTU_09 = value;
            }
        }

        public sbyte GTU_10
        {
            get
            {
                return this._gTU_10;
            }
            set
            {
                this._gTU_10 = value;
            }
        }

        public sbyte GTU_11
        {
            get
            {
                return this._gTU_11;
            }
            set
            {
                this._gTU_11 = value;
            }
        }

        public sbyte GTU_12
        {
            get
            {
                return this._gTU_12;
            }
            set
            {
                this._gTU_12 = value;
            }
        }

        public sbyte GTU_13
        {
            get
            {
                return this._gTU_13;
            }
            set
            {
                this._gTU_13 = value;
            }
        }

        public sbyte WSTO_EE
        {
            get
            {
                return this._wSTO_EE;
            }
            set
            {
                this._wSTO_EE = value;
            }
        }

        public sbyte IED
        {
            get
            {
                return this._iED;
            }
            set
            {
                this._iED = value;
            }
        }

        public sbyte TP
        {
            get
            {
                return this._tp;
            }
            set
            {
                this._tp = value;
                this.tpFieldSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool TPSpecified
        {
            get
            {
                return this.tpFieldSpecified;
            }
            set
            {
                this.tpFieldSpecified = value;
            }
        }

        public sbyte TT_WNT
        {
            get
            {
                return this._tT_WNT;
            }
            set
            {
                this._tT_WNT = value;
            }
        }

        public sbyte TT_D
        {
            get
            {
                return this._tT_D;
            }
            set
            {
                this._tT_D = value;
            }
        }

        public sbyte MR_T
        {
            get
            {
                return this._mR_T;
            }
            set
            {
                this._mR_T = value;
            }
        }

        public sbyte MR_UZ
        {
            get
            {
                return this._mR_UZ;
            }
            set
            {
                this._mR_UZ = value;
            }
        }

        public sbyte I_42
        {
            get
            {
                return this._i_42;
            }
            set
            {
                this._i_42 = value;
            }
        }

        public sbyte I_63
        {
            get
            {
                return this._i_63;
            }
            set
            {
                this._i_63 = value;
            }
        }

        public sbyte B_SPV
        {
            get
            {
                return this._b_SPV;
            }
            set
            {
                this._b_SPV = value;
            }
        }

        public sbyte B_SPV_DOSTAWA
        {
            get
            {
                return this._b_SPV_DOSTAWA;
            }
            set
            {
                this._b_SPV_DOSTAWA = value;
            }
        }

        public sbyte B_MPV_PROWIZJA
        {
            get
            {
                return this._b_MPV_PROWIZJA;
            }
            set
            {
                this._b_MPV_PROWIZJA = value;
            }
        }

        public sbyte KorektaPodstawyOpodt
        {
            get
            {
                return this._korektaPodstawyOpodt;
            }
            set
            {
                this._korektaPodstawyOpodt = value;
            }
        }

        [XmlElement("DataZaplaty", DataType = "date")]
        [XmlElement("TerminPlatnosci", DataType = "date")]
        [XmlChoiceIdentifier("ItemElementName")]
        public System.DateTime Item
        {
            get
            {
                return this._item;
            }
            set
            {
                this._item = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType1 ItemElementName
        {
            get
            {
                return this._itemElementName;
            }
            set
            {
                this._itemElementName = value;
            }
        }

        public decimal K_10
        {
            get
            {
                return this._k_10;
            }
            set
            {
                this._k_10 = value;
            }
        }

        public decimal K_11
        {
            get
            {
                return this._k_11;
            }
            set
            {
                this._k_11 = value;
            }
        }

        public decimal K_12
        {
            get
            {
                return this._k_12;
            }
            set
            {
                this._k_12 = value;
            }
        }

        public decimal K_13
        {
            get
            {
                return this._k_13;
            }
            set
            {
                this._k_13 = value;
            }
        }

        public decimal K_14
        {
            get
            {
                return this._k_14;
            }
            set
            {
                this._k_14 = value;
            }
        }

        public decimal K_15
        {
            get
            {
                return this._k_15;
            }
            set
            {
                this._k_15 = value;
            }
        }

        public decimal K_16
        {
            get
            {
                return this._k_16;
            }
            set
            {
                this._k_16 = value;
            }
        }

        public decimal K_17
        {
            get
            {
                return this._k_17;
            }
            set
            {
                this._k_17 = value;
            }
        }

        public decimal K_18
        {
            get
            {
                return this._k_18;
            }
            set
            {
                this._k_18 = value;
            }
        }

        public decimal K_19
        {
            get
            {
                return this._k_19;
            }
            set
            {
                this._k_19 = value;
            }
        }

        public decimal K_20
        {
            get
            {
                return this._k_20;
            }
            set
            {
                this._k_20 = value;
            }
        }

        public decimal K_21
        {
            get
            {
                return this._k_21;
            }
            set
            {
                this._k_21 = value;
            }
        }

        public decimal K_22
        {
            get
            {
                return this._k_22;
            }
            set
            {
                this._k_22 = value;
            }
        }

        public decimal K_23
        {
            get
            {
                return this._k_23;
            }
            set
            {
                this._k_23 = value;
            }
        }

        public decimal K_24
        {
            get
            {
                return this._k_24;
            }
            set
            {
                this._k_24 = value;
            }
        }

        public decimal K_25
        {
            get
            {
                return this._k_25;
            }
            set
            {
                this._k_25 = value;
            }
        }

        public decimal K_26
        {
            get
            {
                return this._k_26;
            }
            set
            {
                this._k_26 = value;
            }
        }

        public decimal K_27
        {
            get
            {
                return this._k_27;
            }
            set
            {
                this._k_27 = value;
            }
        }

        public decimal K_28
        {
            get
            {
                return this._k_28;
            }
            set
            {
                this._k_28 = value;
            }
        }

        public decimal K_29
        {
            get
            {
                return this._k_29;
            }
            set
            {
                this._k_29 = value;
            }
        }

        public decimal K_30
        {
            get
            {
                return this._k_30;
            }
            set
            {
                this._k_30 = value;
            }
        }

        public decimal K_31
        {
            get
            {
                return this._k_31;
            }
            set
            {
                this._k_31 = value;
            }
        }

        public decimal K_32
        {
            get
            {
                return this._k_32;
            }
            set
            {
                this._k_32 = value;
            }
        }

        public decimal K_33
        {
            get
            {
                return this._k_33;
            }
            set
            {
                this._k_33 = value;
            }
        }

        public decimal K_34
        {
            get
            {
                return this._k_34;
            }
            set
            {
                this._k_34 = value;
            }
        }

        public decimal K_35
        {
            get
            {
                return this._k_35;
            }
            set
            {
                this._k_35 = value;
            }
        }

        public decimal K_36
        {
            get
            {
                return this._k_36;
            }
            set
            {
                this._k_36 = value;
            }
        }

        public decimal SprzedazVAT_Marza
        {
            get
            {
                return this._sprzedazVAT_Marza;
            }
            set
            {
                this._sprzedazVAT_Marza = value;
            }
        }
    }
}
