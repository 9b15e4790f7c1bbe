/*
 * XML-serializable record of text fields, each mapped to its own lower-case XML element. Every
 * public property is a plain pass-through to a private backing field, with no validation or
 * conversion in either direction. Because the backing fields are initialised to empty strings, an
 * object built by the serializer from XML that lacks some elements still reports those properties
 * as empty text rather than null. Values are stored exactly as given.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Business.MeltalixLite
{
    public class Kontrahent
    {
        /// <summary>
        /// Several element names differ from their property names, for example NrDomu maps to
        /// nrdomu and KodPocztowy to kodpocztowy. Renaming a property leaves the XML format
        /// unchanged, but editing an XmlElement name changes the format.
        /// </summary>
        [XmlElement("nip")]
        public string NIP
        {
            get => nip;
            set => nip = value;
        }

        [XmlElement("nazwa")]
        public string Nazwa
        {
            get => nazwa;
            set => nazwa = value;
        }

        [XmlElement("ulica")]
        public string Ulica
        {
            get => ulica;
            set => ulica = value;
        }

        [XmlElement("miejscowosc")]
        public string Miejscowosc
        {
            get => miejscowosc;
            set => miejscowosc = value;
        }

        [XmlElement("gmina")]
        public string Gmina
        {
            get => gmina;
            set => gmina = value;
        }

        [XmlElement("powiat")]
        public string Powiat
        {
            get => powiat;
            set => powiat = value;
        }

        [XmlElement("wojewodztwo")]
        public string Wojewodztwo
        {
            get => wojewodztwo;
            set => wojewodztwo = value;
        }

        [XmlElement("regon")]
        public string REGON
        {
            get => regon;
            set => regon = value;
        }

        [XmlElement("nrdomu")]
        public string NrDomu
        {
            get => nr_domu;
            set => nr_domu = value;
        }

        [XmlElement("nrlokalu")]
        public string NrLokalu
        {
            get => nr_lokalu;
            set => nr_lokalu = value;
        }

        [XmlElement("kodpocztowy")]
        public string KodPocztowy
        {
            get => kod_pocztowy;
            set => kod_pocztowy = value;
        }

        [XmlElement("poczta")]
        public string Poczta
        {
            get => poczta;
            set => poczta = value;
        }

        /// <summary>
        /// All twelve fields start as string.Empty, so a property whose element is missing from the
        /// XML reads as empty, not null. No setter checks its input, so assigning null stores null.
        /// </summary>
        private string nip = string.Empty,
                       nazwa = string.Empty,
                       ulica = string.Empty,
                       miejscowosc = string.Empty,
                       gmina = string.Empty,
                       powiat = string.Empty,
                       wojewodztwo = string.Empty,
                       regon = string.Empty,
                       nr_domu = string.Empty,
                       nr_lokalu = string.Empty,
                       kod_pocztowy = string.Empty,
                       poczta = string.Empty;
    }
}
