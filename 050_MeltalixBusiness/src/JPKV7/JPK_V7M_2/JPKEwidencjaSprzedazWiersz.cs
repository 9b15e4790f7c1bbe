namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using Meltalix.Business.JPKV7.JPK_V7K_2;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpSprzedazy {
            get {
                return _lpSprzedazy;
            }
            set {
                _lpSprzedazy = value;
            }
        }
        
        public string KodKrajuNadaniaTIN {
            get {
                return _kodKrajuNadaniaTIN;
            }
            set {
                _kodKrajuNadaniaTIN = value;
            }
        }
        
        public string NrKontrahenta {
            get {
                return _nrKontrahenta;
            }
            set {
                _nrKontrahenta = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaKontrahenta {
            get {
                return _nazwaKontrahenta;
            }
            set {
                _nazwaKontrahenta = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DowodSprzedazy {
            get {
                return _dowodSprzedazy;
            }
            set {
                _dowodSprzedazy = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWystawienia {
            get {
                return _dataWystawienia;
            }
            set {
                _dataWystawienia = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataSprzedazy {
            get {
                return _dataSprzedazy;
            }
            set {
                _dataSprzedazy = value;
            }
        }
        
        public TDowoduSprzedazy TypDokumentu {
            get {
                return _typDokumentu;
            }
            set {
                _typDokumentu = value;
            }
        }
        
        public sbyte GTU_01 {
            get {
                return _gTU_01;
            }
            set {
                _gTU_01 = value;
            }
        }
        
        public sbyte GTU_02 {
            get {
                return _gTU_02;
            }
            set {
                _gTU_02 = value;
            }
        }
        
        public sbyte GTU_03 {
            get {
                return _gTU_03;
            }
            set {
                _gTU_03 = value;
            }
        }
        
        public sbyte GTU_04 {
            get {
                return _gTU_04;
            }
            set {
                _gTU_04 = value;
            }
        }
        
        public sbyte GTU_05 {
            get {
                return _gTU_05;
            }
            set {
                _gTU_05 = value;
            }
        }
        
        public sbyte GTU_06 {
            get {
                return _gTU_06;
            }
            set {
                _gTU_06 = value;
            }
        }
        
        public sbyte GTU_07 {
            get {
                return _gTU_07;
            }
            set {
                _gTU_07 = value;
            }
        }
        
        public sbyte GTU_08 {
            get {
                return _gTU_08;
            }
            set {
                _gTU_08 = value;
            }
        }
        
        public sbyte GTU_09 {
            get {
                return _gTU_09;
            }
            set {
                _gTU_09 = value;
            }
        }
        
        public sbyte GTU_10 {
            get {
                return _gTU_10;
            }
            set {
                _gTU_10 = value;
            }
        }
        
        public sbyte GTU_11 {
            get {
                return _gTU_11;
            }
            set {
                _gTU_11 = value;
            }
        }
        
        public sbyte GTU_12 {
            get {
                return _gTU_12;
            }
            set {
                _gTU_12 = value;
            }
        }
        
        public sbyte GTU_13 {
            get {
                return _gTU_13;
            }
            set {
                _gTU_13 = value;
            }
        }
        
        public sbyte WSTO_EE {
            get {
                return _wSTO_EE;
            }
            set {
                _wSTO_EE = value;
            }
        }
        
        public sbyte IED {
            get {
                return _iED;
            }
            set {
                _iED = value;
            }
        }
        
        public sbyte TP {
            get {
                return _tp;
            }
            set {
                _tp = value;
                tpFieldSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TPSpecified {
            get {
                return tpFieldSpecified;
            }
            set {
                tpFieldSpecified = value;
            }
        }
        
        public sbyte TT_WNT {
            get {
                return _tT_WNT;
            }
            set {
                _tT_WNT = value;
            }
        }
        
        public sbyte TT_D {
            get {
                return _tT_D;
            }
            set {
                _tT_D = value;
            }
        }
        
        public sbyte MR_T {
            get {
                return _mR_T;
            }
            set {
                _mR_T = value;
            }
        }
        
        public sbyte MR_UZ {
            get {
                return _mR_UZ;
            }
            set {
                _mR_UZ = value;
            }
        }
        
        public sbyte I_42 {
            get {
                return _i_42;
            }
            set {
                _i_42 = value;
            }
        }
        
        public sbyte I_63 {
            get {
                return _i_63;
            }
            set {
                _i_63 = value;
            }
        }
        
        public sbyte B_SPV {
            get {
                return _b_SPV;
            }
            set {
                _b_SPV = value;
            }
        }
        
        public sbyte B_SPV_DOSTAWA {
            get {
                return _b_SPV_DOSTAWA;
            }
            set {
                _b_SPV_DOSTAWA = value;
            }
        }
        
        public sbyte B_MPV_PROWIZJA {
            get {
                return _b_MPV_PROWIZJA;
            }
            set {
                _b_MPV_PROWIZJA = value;
            }
        }
        
        public sbyte KorektaPodstawyOpodt {
            get {
                return _korektaPodstawyOpodt;
            }
            set {
                _korektaPodstawyOpodt = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataZaplaty", DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("TerminPlatnosci", DataType="date")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public System.DateTime Item {
            get {
                return _item;
            }
            set {
                _item = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return _itemElementName;
            }
            set {
                _itemElementName = value;
            }
        }
        
        public decimal K_10 {
            get {
                return _k_10;
            }
            set {
                _k_10 = value;
            }
        }
        
        public decimal K_11 {
            get {
                return _k_11;
            }
            set {
                _k_11 = value;
            }
        }
        
        public decimal K_12 {
            get {
                return _k_12;
            }
            set {
                _k_12 = value;
            }
        }
        
        public decimal K_13 {
            get {
                return _k_13;
            }
            set {
                _k_13 = value;
            }
        }
        
        public decimal K_14 {
            get {
                return _k_14;
            }
            set {
                _k_14 = value;
            }
        }
        
        public decimal K_15 {
            get {
                return _k_15;
            }
            set {
                _k_15 = value;
            }
        }
        
        public decimal K_16 {
            get {
                return _k_16;
            }
            set {
                _k_16 = value;
            }
        }
        
        public decimal K_17 {
            get {
                return _k_17;
            }
            set {
                _k_17 = value;
            }
        }
        
        public decimal K_18 {
            get {
                return _k_18;
            }
            set {
                _k_18 = value;
            }
        }
        
        public decimal K_19 {
            get {
                return _k_19;
            }
            set {
                _k_19 = value;
            }
        }
        
        public decimal K_20 {
            get {
                return _k_20;
            }
            set {
                _k_20 = value;
            }
        }
        
        public decimal K_21 {
            get {
                return _k_21;
            }
            set {
                _k_21 = value;
            }
        }
        
        public decimal K_22 {
            get {
                return _k_22;
            }
            set {
                _k_22 = value;
            }
        }
        
        public decimal K_23 {
            get {
                return _k_23;
            }
            set {
                _k_23 = value;
            }
        }
        
        public decimal K_24 {
            get {
                return _k_24;
            }
            set {
                _k_24 = value;
            }
        }
        
        public decimal K_25 {
            get {
                return _k_25;
            }
            set {
                _k_25 = value;
            }
        }
        
        public decimal K_26 {
            get {
                return _k_26;
            }
            set {
                _k_26 = value;
            }
        }
        
        public decimal K_27 {
            get {
                return _k_27;
            }
            set {
                _k_27 = value;
            }
        }
        
        public decimal K_28 {
            get {
                return _k_28;
            }
            set {
                _k_28 = value;
            }
        }
        
        public decimal K_29 {
            get {
                return _k_29;
            }
            set {
                _k_29 = value;
            }
        }
        
        public decimal K_30 {
            get {
                return _k_30;
            }
            set {
                _k_30 = value;
            }
        }
        
        public decimal K_31 {
            get {
                return _k_31;
            }
            set {
                _k_31 = value;
            }
        }
        
        public decimal K_32 {
            get {
                return _k_32;
            }
            set {
                _k_32 = value;
            }
        }
        
        public decimal K_33 {
            get {
                return _k_33;
            }
            set {
                _k_33 = value;
            }
        }
        
        public decimal K_34 {
            get {
                return _k_34;
            }
            set {
                _k_34 = value;
            }
        }
        
        public decimal K_35 {
            get {
                return _k_35;
            }
            set {
                _k_35 = value;
            }
        }
        
        public decimal K_36 {
            get {
                return _k_36;
            }
            set {
                _k_36 = value;
            }
        }
        
        public decimal SprzedazVAT_Marza {
            get {
                return _sprzedazVAT_Marza;
            }
            set {
                _sprzedazVAT_Marza = value;
            }
        }
    }
}
