/*
 * XML types for one company entry in the register's answer and the people tied to it, mapped by
 * XmlSerializer. All three classes share the namespace in XmlType, so their child elements are
 * read and written in that namespace. The Order values fix the element sequence the serializer
 * expects when reading and follows when writing.
 */
namespace Meltalix.Business.CRBR_v4 {

    /// <summary>
    /// Spółka z jej beneficjentami w odpowiedzi rejestru (element SpolkaIBeneficjenci); pola
    /// dochodzą z wywołującymi, którzy je czytają.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class SpolkaIBeneficjenciApiZapytaniaTyp {

        /// <summary>
        /// Read from a wrapper element whose children are each named BeneficjentRzeczywisty. Order
        /// 0 puts this list before ListaZglaszajacych. IsNullable=false means a null slot in the
        /// array is left out when writing rather than written as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BeneficjentRzeczywisty", IsNullable=false)]
        public BeneficjentRzeczywistyTyp[] ListaBeneficjentowRzeczywistych { get; set; }

        /// <summary>
        /// Order 1, so this wrapper must follow the beneficiary list. Each child element is named
        /// Zglaszajacy.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Zglaszajacy", IsNullable=false)]
        public ZglaszajacyTyp[] ListaZglaszajacych { get; set; }
    }

    /// <summary>
    /// Beneficjent rzeczywisty spółki: dane osoby jako elementy wyboru (ItemsChoiceType1).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class BeneficjentRzeczywistyTyp {

        /// <summary>
        /// Each person field is one slot of Items, and its element name is in ItemsElementName at
        /// the same index. For example, Items[1] is a string and ItemsElementName[1] names
        /// Nazwisko, so it is written as a Nazwisko element. DataUrodzenia maps to DateTime as a
        /// date-only value. Token fields get xsd:token whitespace rules, while PESEL is a plain
        /// string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataUrodzenia", typeof(System.DateTime), DataType="date", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KolejneImiona", typeof(string), DataType="token", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Nazwisko", typeof(string), DataType="token", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PESEL", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PierwszeImie", typeof(string), DataType="token", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array out of the XML. It is filled on read and consulted on write
        /// through XmlChoiceIdentifier, so it must be as long as Items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// Osoba zgłaszająca informacje o spółce.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/schematy/AP/ApiPrzegladoweCRBR/2022/12/01")]
    public partial class ZglaszajacyTyp {

        /// <summary>
        /// Orders 0 to 2 fix the sequence PierwszeImie, Nazwisko, PESEL.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string PierwszeImie { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string Nazwisko { get; set; }

        /// <summary>
        /// Without a DataType the value is an ordinary string and its whitespace is kept as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PESEL { get; set; }
    }
}
