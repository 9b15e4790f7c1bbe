/*
 * Maps an XML list of companies onto objects with XmlSerializer. A "firmy" root holds repeated
 * "firma" elements, and each has baza, grupa, kod, nazwa and nip children read as text.
 */
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Common.Symfonia.Classes
{
    [XmlRootAttribute("firmy")]
    public class MKP_Firmy
    {
        [XmlElement("firma")]
        public Firma[] Firma { get; set; }

        /// <summary>
        /// Returns null instead of throwing when the text cannot be read into this shape, including
        /// malformed XML and a null string, so callers must check for null.
        /// </summary>
        public static MKP_Firmy DeserializeXml(string xml)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MKP_Firmy));
                XmlReaderSettings settings = new XmlReaderSettings();

                XmlReader reader = XmlReader.Create(new StringReader(xml), settings);
                
                return (MKP_Firmy)serializer.Deserialize(reader);
            }
            catch
            {
                return null;
            }
        }

        public MKP_Firmy()
        {

        }
    }

    public class Firma
    {
        [XmlElement("baza")]
        public string Baza { get; set; }

        [XmlElement("grupa")]
        public string Grupa { get; set; }

        [XmlElement("kod")]
        public string Kod { get; set; }

        [XmlElement("nazwa")]
        public string Nazwa { get; set; }

        [XmlElement("nip")]
        public string NIP { get; set; }

        public Firma()
        {

        }
    }
}
