using System.ComponentModel;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Stawka VAT pozycji faktury. Części programu nazywają stawki różnie (Item23, St23, V23,
    /// VAT23, vat23, ...): pozostałe nazwy są aliasami tych samych liczb, mają ten sam opis i nie
    /// trafiają do XML (XmlIgnore), więc zapis zawsze używa pierwszej nazwy.
    /// </summary>
    public enum StawkaVatMob
    {
        [Description("0%")]
        Item0 = 0,
        [Description("5%")]
        Item5 = 1,
        [Description("7%")]
        Item7 = 2,
        [Description("8%")]
        Item8 = 3,
        [Description("23%")]
        Item23 = 4,
        [Description("ZW")]
        zw = 5,
        /// <summary>
        /// Nie podlega opodatkowaniu.
        /// </summary>
        [Description("NP")]
        np = 6,
        /// <summary>
        /// Odwrotne obciążenie.
        /// </summary>
        [Description("OO")]
        oo = 7,
        [Description("VATR")]
        VATR = 8,

        [XmlIgnore, Description("0%")] V0 = Item0,

        [XmlIgnore, Description("5%")] St5 = Item5,
        [XmlIgnore, Description("5%")] V5 = Item5,
        [XmlIgnore, Description("5%")] VAT5 = Item5,
        [XmlIgnore, Description("5%")] vat5 = Item5,

        [XmlIgnore, Description("7%")] St7 = Item7,

        [XmlIgnore, Description("8%")] St8 = Item8,
        [XmlIgnore, Description("8%")] V8 = Item8,
        [XmlIgnore, Description("8%")] VAT8 = Item8,
        [XmlIgnore, Description("8%")] vat8 = Item8,

        [XmlIgnore, Description("23%")] St23 = Item23,
        [XmlIgnore, Description("23%")] V23 = Item23,
        [XmlIgnore, Description("23%")] VAT23 = Item23,
        [XmlIgnore, Description("23%")] vat23 = Item23,

        [XmlIgnore, Description("ZW")] Zw = zw,
        [XmlIgnore, Description("ZW")] ZW = zw,
        [XmlIgnore, Description("ZW")] Zwolnione = zw,

        [XmlIgnore, Description("NP")] NP = np,
        [XmlIgnore, Description("NP")] NB = np,
        [XmlIgnore, Description("NP")] NieOpodatkowane = np,

        [XmlIgnore, Description("OO")] ODW = oo
    }
}
