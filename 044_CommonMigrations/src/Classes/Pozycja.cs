/*
 * Maps a POZYCJA XML line item and its POZYCJE container for XmlSerializer: each item has a net
 * part and a VAT part, each with its own MPK code, account, two decimal amounts and comment, plus
 * a string marker, and the list holds repeated POZYCJA elements directly.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Migrations.Classes
{
    [XmlRoot(ElementName = "POZYCJA")]
    public class Pozycja
    {
        [XmlElement(ElementName = "ID_POZYCJI")]
        public string Id { get; set; }
        [XmlElement(ElementName = "SYMBOL_ST_VAT")]
        public string SymbolVat { get; set; }
        [XmlElement(ElementName = "MPK_NETTO")]
        public string MPK_Netto { get; set; }
        [XmlElement(ElementName = "KONTO_NETTO")]
        public string KontoNetto { get; set; }
        /// <summary>
        /// Amounts are decimal, so each element must hold an xs:decimal with a dot separator; empty
        /// or comma-formatted text makes deserialization throw, and a missing element leaves 0.
        /// </summary>
        [XmlElement(ElementName = "KWOTA_NETTO")]
        public decimal KwotaNetto { get; set; }
        [XmlElement(ElementName = "WALUTA_NETTO")]
        public decimal KwotaNettoWaluta { get; set; }
        [XmlElement(ElementName = "KOMENTARZ_NETTO")]
        public string KomentarzNetto { get; set; }
        [XmlElement(ElementName = "MPK_VAT")]
        public string MPK_VAT { get; set; }
        [XmlElement(ElementName = "KONTO_VAT")]
        public string KontoVat { get; set; }
        [XmlElement(ElementName = "KWOTA_VAT")]
        public decimal KwotaVat { get; set; }
        [XmlElement(ElementName = "WALUTA_VAT")]
        public decimal KwotaVatWaluta { get; set; }
        [XmlElement(ElementName = "KOMENTARZ_VAT")]
        public string KomentarzVat { get; set; }
        [XmlElement(ElementName = "CZY_VAT_ODWROCONY")]
        public string CZY_VAT_ODWROCONY { get; set; }
    }
    [XmlRoot(ElementName = "POZYCJE")]
    public class ListaPozycji
    {
        [XmlElement(ElementName = "POZYCJA")]
        public List<Pozycja> Pozycje { get; set; }
    }
}
