// Typy danych usługi e-Nadawca używane w podpisach klienta ElektronicznyNadawca; pola tylko te,
// których program używa (reszta typu zostaje pusta).
namespace Meltalix.Business.ENadawcaService {
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class EZDOPakietType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class EZDOPrzesylkaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class PrintResultType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class PrintType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class accountType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class addShipmentResponseItemType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class addressLabelContent {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class adresType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class buforType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class envelopeInfoType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class envelopeStatusType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class errorType {
        /// <summary>
        /// Without XmlElement attributes, each property maps to an element of the same name in the
        /// type's namespace. A missing errorNumber element leaves the default 0.
        /// </summary>
        public int errorNumber { get; set; }
        /// <summary>
        /// Text of the error as sent. A missing element leaves null.
        /// </summary>
        public string errorDesc { get; set; }
        /// <summary>
        /// Identifier the error refers to, kept as plain text with no parsing into System.Guid.
        /// </summary>
        public string guid { get; set; }
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class idWojewodztwoType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class infoPaczkaKorzysciType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class jednostkaOrganizacyjnaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class kartaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class kategoriePowodowReklamacjiType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class kierunekType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class obszarAdresowyResponseType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class obszarAdresowyType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class oczekujeNaZgodeEZwrotType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class pakietType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class placowkaPocztowaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class profilType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaEPOType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaFullType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaShortType {
        /// <summary>
        /// Kept as the text received. Nothing here checks that it is a well-formed GUID.
        /// </summary>
        public string guid { get; set; }
        /// <summary>
        /// Read through the statusType enum below. Element text that matches no member name makes
        /// XmlSerializer throw InvalidOperationException during deserialization.
        /// </summary>
        public statusType status { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a missing dataNadania element leaves DateTime.MinValue
        /// rather than null. Callers cannot tell "absent" from that value.
        /// </summary>
        public System.DateTime dataNadania { get; set; }
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class reklamacjaInfoType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class reklamacjaRozpatrzonaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class reklamowanaPrzesylkaType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class shopEZwrotyType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class statusPaczkaKorzysciType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class statusZgodyEZwrotNameType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class statusZgodyEZwrotType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class trasaRequestType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class trasaResponseType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class ubezpieczeniaInfoType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class urzadNadaniaFullType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class urzadWydaniaEPrzesylkiType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class uslugiType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class wplataCKPType {
    }

    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class zalacznikDoReklamacjiType {
    }

    /// <summary>
    /// XmlSerializer writes and reads enum values by member name, so the names below must match the
    /// service's text exactly, including case.
    /// </summary>
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum statusType {
        /// <summary>
        /// Text "wyslana" in the XML maps to this member. As the first member it is also the
        /// default (0) of a statusType field that was never set.
        /// </summary>
        wyslana,
        /// <summary>
        /// Text "anulowana". Renaming this member would change the XML text it maps to.
        /// </summary>
        anulowana,
    }

    /// <summary>
    /// Serialized by member name as well: A and B are the only two values this type accepts.
    /// </summary>
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum gabarytType {
        /// <summary>
        /// First member, so it is the default value of an unset gabarytType field.
        /// </summary>
        A,
        /// <summary>
        /// Any text other than "A" or "B" fails to deserialize into this enum.
        /// </summary>
        B,
    }
}
