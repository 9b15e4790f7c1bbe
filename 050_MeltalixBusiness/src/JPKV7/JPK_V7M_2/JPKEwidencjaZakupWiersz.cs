namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public partial class JPKEwidencjaZakupWiersz
    {

        private string _lpZakupu;

        private string _kodKrajuNadaniaTIN;

        private string _nrDostawcy;

        private string _nazwaDostawcy;

        private string _dowodZakupu;

        private System.DateTime _dataZakupu;

        private System.DateTime _dataWplywu;

        private sbyte _dT;

        private sbyte _mR_T;

        private sbyte _mR_UZ;

        private sbyte _i_42;

        private sbyte _i_63;

        private sbyte _b_SPV;

        private sbyte _b_SPV_DOSTAWA;

        private sbyte _b_MPV_PROWIZJA;

        private sbyte _importUslugUE;

        private sbyte _nrDostawcyUE;

        private string _korektaPodstawyOpodt;

        private System.DateTime _item;

        private ItemChoiceType2 _itemElementName;

        private decimal _k_40;

        private decimal _k_41;

        private decimal _k_42;

        private decimal _k_43;

        private decimal _k_44;

        private decimal _k_45;

        private decimal _k_46;

        private decimal _k_47;

        private decimal _z_podatek;

        private decimal _k_48;

        private decimal _k_49;

        private decimal _k_50;

        private decimal _k_51;

        private decimal _podatekNaliczonyOdPodstawOpodt;

        private decimal _korektaPodatkuNaliczonegoOdPodstawOpodt;

        private decimal _zakupVAT_Marza;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpZakupu {
            get {
                return _lpZakupu;
            }
            set {
                _lpZakupu = value;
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
        
        public string NrDostawcy {
            get {
                return _nrDostawcy;
            }
            set {
                _nrDostawcy = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaDostawcy {
            get {
                return _nazwaDostawcy;
            }
            set {
                _nazwaDostawcy = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DowodZakupu {
            get {
                return _dowodZakupu;
            }
            set {
                _dowodZakupu = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataZakupu {
            get {
                return _dataZakupu;
            }
            set {
                _dataZakupu = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWplywu {
            get {
                return _dataWplywu;
            }
            set {
                _dataWplywu = value;
            }
        }
        
        public sbyte DT {
            get {
                return _dT;
            }
            set {
                _dT = value;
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
        
        public sbyte ImportUslugUE {
            get {
                return _importUslugUE;
            }
            set {
                _importUslugUE = value;
            }
        }
        
        public sbyte NrDostawcyUE {
            get {
                return _nrDostawcyUE;
            }
            set {
                _nrDostawcyUE = value;
            }
        }
        
        public string KorektaPodstawyOpodt {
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
        public ItemChoiceType2 ItemElementName {
            get {
                return _itemElementName;
            }
            set {
                _itemElementName = value;
            }
        }
        
        public decimal K_40 {
            get {
                return _k_40;
            }
            set {
                _k_40 = value;
            }
        }
        
        public decimal K_41 {
            get {
                return _k_41;
            }
            set {
                _k_41 = value;
            }
        }
        
        public decimal K_42 {
            get {
                return _k_42;
            }
            set {
                _k_42 = value;
            }
        }
        
        public decimal K_43 {
            get {
                return _k_43;
            }
            set {
                _k_43 = value;
            }
        }
        
        public decimal K_44 {
            get {
                return _k_44;
            }
            set {
                _k_44 = value;
            }
        }
        
        public decimal K_45 {
            get {
                return _k_45;
            }
            set {
                _k_45 = value;
            }
        }
        
        public decimal K_46 {
            get {
                return _k_46;
            }
            set {
                _k_46 = value;
            }
        }
        
        public decimal K_47 {
            get {
                return _k_47;
            }
            set {
                _k_47 = value;
            }
        }
        
        public decimal Z_podatek {
            get {
                return _z_podatek;
            }
            set {
                _z_podatek = value;
            }
        }
        
        public decimal K_48 {
            get {
                return _k_48;
            }
            set {
                _k_48 = value;
            }
        }
        
        public decimal K_49 {
            get {
                return _k_49;
            }
            set {
                _k_49 = value;
            }
        }
        
        public decimal K_50 {
            get {
                return _k_50;
            }
            set {
                _k_50 = value;
            }
        }
        
        public decimal K_51 {
            get {
                return _k_51;
            }
            set {
                _k_51 = value;
            }
        }
        
        public decimal PodatekNaliczonyOdPodstawOpodt {
            get {
                return _podatekNaliczonyOdPodstawOpodt;
            }
            set {
                _podatekNaliczonyOdPodstawOpodt = value;
            }
        }
        
        public decimal KorektaPodatkuNaliczonegoOdPodstawOpodt {
            get {
                return _korektaPodatkuNaliczonegoOdPodstawOpodt;
            }
            set {
                _korektaPodatkuNaliczonegoOdPodstawOpodt = value;
            }
        }
        
        public decimal ZakupVAT_Marza {
            get {
                return _zakupVAT_Marza;
            }
            set {
                _zakupVAT_Marza = value;
            }
        }
    }
}
