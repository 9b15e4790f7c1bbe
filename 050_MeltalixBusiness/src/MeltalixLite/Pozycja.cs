using System;
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Business.MeltalixLite
{
    /// <summary>
    /// One VAT line of an imported invoice.
    /// </summary>
    public class Pozycja
    {
        /// <summary>
        /// Numer porządkowy
        /// </summary>
        [XmlAttribute("pozycjanr")]
        public int LpPozycji { get; set; }

        /// <summary>
        /// Kwota wartości netto
        /// </summary>
        [XmlElement("kwotanetto")]
        public decimal KwotaNetto { get; set; }

        /// <summary>
        /// Stawka VAT
        /// </summary>
        [XmlElement("stawkavat")]
        public string StawkaVat { get; set; }

        /// <summary>
        /// Kwota wartości VAT
        /// </summary>
        [XmlElement("kwotavat")]
        public decimal KwotaVat { get; set; }

        /// <summary>
        /// Kwota wartości brutto
        /// </summary>
        [XmlElement("kwotabrutto")]
        public decimal KwotaBrutto
        {
            // Computed from net and VAT and rounded to 2 places, e.g. 100.004 + 23.001 gives
            // 123.01.
            get => Math.Round(KwotaNetto + KwotaVat, 2);
        }

        /// <summary>
        /// Kategoria
        /// </summary>
        [XmlElement("kategoria")]
        public string Kategoria { get; set; } = string.Empty;
    }
}
