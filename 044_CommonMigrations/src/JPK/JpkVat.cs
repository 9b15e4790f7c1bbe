using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Common.Migrations.JPK
{
    /// <summary>
    /// Plik JPK_VAT: the sales rows (SprzedazWiersz) of the published schema, with the fields the
    /// converters read; other elements of the file are skipped when it is read. The schema's
    /// versions differ in the file's namespace only, which the version's class gives when it reads.
    /// </summary>
    [Serializable]
    public class JpkVat<T> where T : JpkVat<T>
    {
        private static XmlSerializer serializer;

        public JpkVat()
        {
            SprzedazWiersz = new List<JPKSprzedazWiersz>();
        }

        [XmlElement("SprzedazWiersz")]
        public List<JPKSprzedazWiersz> SprzedazWiersz { get; set; }

        protected static T LoadFromFile(string fileName, string ns)
        {
            if (serializer == null)
                serializer = new XmlSerializer(typeof(T), ns);

            using (var sr = new StreamReader(fileName))
            {
                return (T)serializer.Deserialize(sr);
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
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
