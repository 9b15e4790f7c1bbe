namespace Meltalix.Business.JPKV7.JPK_V7M_2 {
    using Meltalix.Business.JPKV7.JPK_V7K_2;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/")]
    public class JPKDeklaracjaPozycjeSzczegolowe
    {

        private string _p_10;

        private string _p_11;

        private string _p_12;

        private string _p_13;

        private string _p_14;

        private string _p_15;

        private string _p_16;

        private string _p_17;

        private string _p_18;

        private string _p_19;

        private string _p_20;

        private string _p_21;

        private string _p_22;

        private string _p_23;

        private string _p_24;

        private string _p_25;

        private string _p_26;

        private string _p_27;

        private string _p_28;

        private string _p_29;

        private string _p_30;

        private string _p_31;

        private string _p_32;

        private string _p_33;

        private string _p_34;

        private string _p_35;

        private string _p_36;

        private string _p_37;

        private string _p_38;

        private string _p_39;

        private string _p_40;

        private string _p_41;

        private string _p_42;

        private string _p_43;

        private string _p_44;

        private string _p_45;

        private string _p_46;

        private string _p_47;

        private string _p_48;

        private string _p_49;

        private string _p_50;

        private string _p_51;

        private string _p_52;

        private string _p_53;

        private string _p_54;

        private sbyte _item;

        private ItemChoiceType _itemElementName;

        private sbyte _p_59;

        private string _p_60;

        private string _p_61;

        private string _p_62;

        private sbyte _p_63;

        private sbyte _p_64;

        private sbyte _p_65;

        private sbyte _p_66;

        private sbyte _p_660;

        private sbyte _p_67;

        private string _p_68;

        private string _p_69;

        private string _p_ORDZU;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_10 {
            get {
                return _p_10;
            }
            set {
                _p_10 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_11 {
            get {
                return _p_11;
            }
            set {
                _p_11 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_12 {
            get {
                return _p_12;
            }
            set {
                _p_12 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_13 {
            get {
                return _p_13;
            }
            set {
                _p_13 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_14 {
            get {
                return _p_14;
            }
            set {
                _p_14 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_15 {
            get {
                return _p_15;
            }
            set {
                _p_15 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_16 {
            get {
                return _p_16;
            }
            set {
                _p_16 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_17 {
            get {
                return _p_17;
            }
            set {
                _p_17 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_18 {
            get {
                return _p_18;
            }
            set {
                _p_18 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_19 {
            get {
                return _p_19;
            }
            set {
                _p_19 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_20 {
            get {
                return _p_20;
            }
            set {
                _p_20 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_21 {
            get {
                return _p_21;
            }
            set {
                _p_21 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_22 {
            get {
                return _p_22;
            }
            set {
                _p_22 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_23 {
            get {
                return _p_23;
            }
            set {
                _p_23 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_24 {
            get {
                return _p_24;
            }
            set {
                _p_24 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_25 {
            get {
                return _p_25;
            }
            set {
                _p_25 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_26 {
            get {
                return _p_26;
            }
            set {
                _p_26 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_27 {
            get {
                return _p_27;
            }
            set {
                _p_27 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_28 {
            get {
                return _p_28;
            }
            set {
                _p_28 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_29 {
            get {
                return _p_29;
            }
            set {
                _p_29 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_30 {
            get {
                return _p_30;
            }
            set {
                _p_30 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_31 {
            get {
                return _p_31;
            }
            set {
                _p_31 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_32 {
            get {
                return _p_32;
            }
            set {
                _p_32 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_33 {
            get {
                return _p_33;
            }
            set {
                _p_33 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_34 {
            get {
                return _p_34;
            }
            set {
                _p_34 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_35 {
            get {
                return _p_35;
            }
            set {
                _p_35 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_36 {
            get {
                return _p_36;
            }
            set {
                _p_36 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_37 {
            get {
                return _p_37;
            }
            set {
                _p_37 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_38 {
            get {
                return _p_38;
            }
            set {
                _p_38 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_39 {
            get {
                return _p_39;
            }
            set {
                _p_39 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_40 {
            get {
                return _p_40;
            }
            set {
                _p_40 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_41 {
            get {
                return _p_41;
            }
            set {
                _p_41 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_42 {
            get {
                return _p_42;
            }
            set {
                _p_42 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_43 {
            get {
                return _p_43;
            }
            set {
                _p_43 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_44 {
            get {
                return _p_44;
            }
            set {
                _p_44 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_45 {
            get {
                return _p_45;
            }
            set {
                _p_45 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_46 {
            get {
                return _p_46;
            }
            set {
                _p_46 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_47 {
            get {
                return _p_47;
            }
            set {
                _p_47 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_48 {
            get {
                return _p_48;
            }
            set {
                _p_48 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_49 {
            get {
                return _p_49;
            }
            set {
                _p_49 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_50 {
            get {
                return _p_50;
            }
            set {
                _p_50 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_51 {
            get {
                return _p_51;
            }
            set {
                _p_51 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_52 {
            get {
                return _p_52;
            }
            set {
                _p_52 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_53 {
            get {
                return _p_53;
            }
            set {
                _p_53 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_54 {
            get {
                return _p_54;
            }
            set {
                _p_54 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("P_540", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("P_55", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("P_56", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("P_560", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("P_57", typeof(sbyte))]
        [System.Xml.Serialization.XmlElementAttribute("P_58", typeof(sbyte))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public sbyte Item {
            get {
                return _item;
            }
            set {
                _item = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return _itemElementName;
            }
            set {
                _itemElementName = value;
            }
        }
        
        public sbyte P_59 {
            get {
                return _p_59;
            }
            set {
                _p_59 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_60 {
            get {
                return _p_60;
            }
            set {
                _p_60 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string P_61 {
            get {
                return _p_61;
            }
            set {
                _p_61 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_62 {
            get {
                return _p_62;
            }
            set {
                _p_62 = value;
            }
        }
        
        public sbyte P_63 {
            get {
                return _p_63;
            }
            set {
                _p_63 = value;
            }
        }
        
        public sbyte P_64 {
            get {
                return _p_64;
            }
            set {
                _p_64 = value;
            }
        }
        
        public sbyte P_65 {
            get {
                return _p_65;
            }
            set {
                _p_65 = value;
            }
        }
        
        public sbyte P_66 {
            get {
                return _p_66;
            }
            set {
                _p_66 = value;
            }
        }
        
        public sbyte P_660 {
            get {
                return _p_660;
            }
            set {
                _p_660 = value;
            }
        }
        
        public sbyte P_67 {
            get {
                return _p_67;
            }
            set {
                _p_67 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_68 {
            get {
                return _p_68;
            }
            set {
                _p_68 = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_69 {
            get {
                return _p_69;
            }
            set {
                _p_69 = value;
            }
        }
        
        public string P_ORDZU {
            get {
                return _p_ORDZU;
            }
            set {
                _p_ORDZU = value;
            }
        }
    }
}
