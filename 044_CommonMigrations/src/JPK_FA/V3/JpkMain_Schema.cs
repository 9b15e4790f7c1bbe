using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Migrations.JPK_FA.V3
{
    /// <summary>
    /// Plik JPK_FA(3) według opublikowanego schematu: faktury i ich wiersze z polami, które czyta
    /// konwerter; pozostałe elementy pliku są przy wczytywaniu pomijane.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
    [XmlRoot(Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/", IsNullable = false)]
    public class JPK
    {
        public JPK()
        {
            Faktura = new List<JPKFaktura>();
            FakturaWiersz = new List<JPKFakturaWiersz>();
        }

        [XmlElement("Faktura")]
        public List<JPKFaktura> Faktura { get; set; }

        [XmlElement("FakturaWiersz")]
        public List<JPKFakturaWiersz> FakturaWiersz { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
    public class JPKFaktura
    {
        /// <summary>
        /// Data wystawienia
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime P_1 { get; set; }

        /// <summary>
        /// Numer faktury
        /// </summary>
        [XmlElement(DataType = "token")]
        public string P_2A { get; set; }

        /// <summary>
        /// Nazwa nabywcy
        /// </summary>
        [XmlElement(DataType = "token")]
        public string P_3A { get; set; }

        /// <summary>
        /// Adres nabywcy
        /// </summary>
        [XmlElement(DataType = "token")]
        public string P_3B { get; set; }

        /// <summary>
        /// NIP nabywcy
        /// </summary>
        [XmlElement(DataType = "token")]
        public string P_5B { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
    public class JPKFakturaWiersz
    {
        /// <summary>
        /// Numer faktury, do której należy wiersz
        /// </summary>
        [XmlElement(DataType = "token")]
        public string P_2B { get; set; }

        /// <summary>
        /// Wartość sprzedaży netto wiersza
        /// </summary>
        public decimal P_11 { get; set; }

        /// <summary>
        /// Stawka podatku
        /// </summary>
        public JPKFakturaWierszP_12 P_12 { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
    public enum JPKFakturaWierszP_12
    {
        [XmlEnum("23")]
        Item23,
        [XmlEnum("22")]
        Item22,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("0")]
        Item0,
        zw,
        oo,
        np,
    }
}
