/*
 * Maps a nested XML document onto classes for XmlSerializer: a KONTRAHENCI root holds a WERSJA
 * number and repeated KONTRAHENT elements, each KONTRAHENT carries identifiers, text flags and an
 * ADRESY element, and ADRESY holds repeated ADRES entries. Deserializing Kontrahenci fills the
 * whole tree in one pass. Element names come from the attributes, so a C# property can be renamed
 * without changing the XML it reads.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Migrations.Classes
{
    [XmlRoot(ElementName = "ADRES")]
    public class Adres
    {
        [XmlElement(ElementName = "TYP_POLOZENIA_PUNKTU_SPRZEDAZY")]
        public string TYPPOLOZENIAPUNKTUSPRZEDAZY { get; set; }
        [XmlElement(ElementName = "TYP_DRUKOWANY_NA_FAKTURZE")]
        public string TYPDRUKOWANYNAFAKTURZE { get; set; }
        [XmlElement(ElementName = "KOD_POCZTOWY")]
        public string KodPocztowy { get; set; }
        [XmlElement(ElementName = "MIASTO")]
        public string Miasto { get; set; }
        [XmlElement(ElementName = "PANSTWO")]
        public string Państwo { get; set; }
        [XmlElement(ElementName = "NR_DOMU")]
        public string NrDomu { get; set; }
        [XmlElement(ElementName = "NR_LOKALU")]
        public string NrLokalu { get; set; }
        [XmlElement(ElementName = "ULICA")]
        public string Ulica { get; set; }
        [XmlElement(ElementName = "ADRES_1")]
        public string ADRES1 { get; set; }
        [XmlElement(ElementName = "ADRES_2")]
        public string ADRES2 { get; set; }
    }

    [XmlRoot(ElementName = "ADRESY")]
    public class ListaAdresow
    {
        /// <summary>
        /// XmlElement on a list makes the ADRES elements sit directly inside ADRESY, with no extra
        /// wrapper element per item.
        /// </summary>
        [XmlElement(ElementName = "ADRES")]
        public List<Adres> Adresy { get; set; }
    }

    [XmlRoot(ElementName = "KONTRAHENT")]
    public class Kontrahent
    {
        /// <summary>
        /// CSK and Symbol are ints, so a non-numeric or empty element makes deserialization of the
        /// whole document throw, not just this contractor.
        /// </summary>
        [XmlElement(ElementName = "CSK")]
        public int CSK { get; set; }
        [XmlElement(ElementName = "SYMBOL")]
        public int Symbol { get; set; }
        [XmlElement(ElementName = "NAZWA_PELNA_1")]
        public string NazwaPelna { get; set; }
        /// <summary>
        /// Typed as object rather than string, so the element's content is not handed back as a
        /// plain string like NazwaPelna.
        /// </summary>
        [XmlElement(ElementName = "NAZWA_PELNA_2")]
        public object NazwaPelna2 { get; set; }
        [XmlElement(ElementName = "NAZWA_SKROCONA")]
        public string NazwaSkrocona { get; set; }
        [XmlElement(ElementName = "NIP")]
        public string NIP { get; set; }
        [XmlElement(ElementName = "REGON")]
        public string REGON { get; set; }
        [XmlElement(ElementName = "PESEL")]
        public string PESEL { get; set; }
        [XmlElement(ElementName = "DOSTAWCA")]
        public string DOSTAWCA { get; set; }
        [XmlElement(ElementName = "ODBIORCA")]
        public string ODBIORCA { get; set; }
        [XmlElement(ElementName = "DETALISTA")]
        public string DETALISTA { get; set; }
        [XmlElement(ElementName = "KONTRAHENT_PL")]
        public string KONTRAHENTPL { get; set; }
        [XmlElement(ElementName = "KONTRAHENT_UE")]
        public string KONTRAHENTUE { get; set; }
        [XmlElement(ElementName = "KONTRAHENT_POZA_UE")]
        public string KONTRAHENTPOZAUE { get; set; }
        /// <summary>
        /// ADRESY is a nested element read through ListaAdresow; the XmlRoot on that class only
        /// applies when it is serialized on its own.
        /// </summary>
        [XmlElement(ElementName = "ADRESY")]
        public ListaAdresow ListaAdresow { get; set; }
        [XmlElement(ElementName = "BLAD")]
        public string Error { get; set; }
    }
    [XmlRoot(ElementName = "KONTRAHENCI")]
    public class Kontrahenci
    {
        /// <summary>
        /// WERSJA is read as an XML double, which expects a dot as the decimal separator regardless
        /// of the current culture.
        /// </summary>
        [XmlElement(ElementName = "WERSJA")]
        public double WERSJA { get; set; }
        [XmlElement(ElementName = "KONTRAHENT")]
        public List<Kontrahent> Kontrahent { get; set; }
    }
}
