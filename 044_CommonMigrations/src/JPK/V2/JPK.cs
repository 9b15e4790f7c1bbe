using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Common.Migrations.JPK.V2
{
    /// <summary>
    /// Plik JPK_VAT(2): the sales rows (SprzedazWiersz) of the published schema, with the fields the
    /// converters read; other elements of the file are skipped when it is read.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
    [XmlRoot(Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/", IsNullable = false)]
    public class JPK
    {
        private static XmlSerializer serializer;

        public JPK()
        {
            SprzedazWiersz = new List<JPKSprzedazWiersz>();
        }

        [XmlElement("SprzedazWiersz")]
        public List<JPKSprzedazWiersz> SprzedazWiersz { get; set; }

        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                    serializer = new XmlSerializer(typeof(JPK));
                return serializer;
            }
        }

        public static JPK Deserialize(string xml)
        {
            using (var stringReader = new StringReader(xml))
            {
                return (JPK)Serializer.Deserialize(stringReader);
            }
        }

        public static JPK LoadFromFile(string fileName)
        {
            using (var sr = new StreamReader(fileName))
            {
                return Deserialize(sr.ReadToEnd());
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
    public class JPKSprzedazWiersz
    {
        [XmlElement(DataType = "token")]
        public string NrKontrahenta { get; set; }

        [XmlElement(DataType = "token")]
        public string NazwaKontrahenta { get; set; }

        [XmlElement(DataType = "token")]
        public string DowodSprzedazy { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime DataWystawienia { get; set; }

        public decimal K_13 { get; set; }
        public decimal K_15 { get; set; }
        public decimal K_16 { get; set; }
        public decimal K_17 { get; set; }
        public decimal K_18 { get; set; }
        public decimal K_19 { get; set; }
        public decimal K_20 { get; set; }
    }
}
