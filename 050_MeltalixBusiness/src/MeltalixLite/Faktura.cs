/*
 * XML-serializable record whose id attribute, Kontrahent, date text, number, payment and item list
 * map to elements. RazemBrutto and DataDok are ignored by the serializer. DataDok converts the raw
 * Data text each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Meltalix.Business.MeltalixLite
{
    [Serializable]
    public class Faktura
    {
        [XmlAttribute("id")]
        public int ID { get; set; } = 0;

        [XmlIgnore]
        public decimal RazemBrutto { get; set; } = 0;

        /// <summary>
        /// Kontrahent
        /// </summary>
        [XmlElement("Kontrahent")]
        public Kontrahent Kontrahent { get; set; }

        [XmlElement("data")]
        public string Data { get; set; }

        /// <summary>
        /// Parsed with the en-US culture, whose date separator is "/", so the slash in dd/MM/yyyy
        /// matches a literal slash.
        /// </summary>
        private readonly string[] formats_date = new string[]
        {
            "yyyy-MM-dd",
            "dd/MM/yyyy",
            "dd-MM-yyyy",
            "dd.MM.yyyy"
        };

        /// <summary>
        /// Null or empty Data gives DateTime.MinValue. Otherwise Data must match one of
        /// formats_date exactly, so a value with dots parses with dd.MM.yyyy. Any other shape
        /// throws instead of returning a default.
        /// </summary>
        [XmlIgnore]
        public DateTime DataDok
        {
            get
            {
                if (string.IsNullOrEmpty(Data))
                {
                    return DateTime.MinValue;
                }

                DateTime dataWystawieniaDok = DateTime.MinValue;

                if (DateTime.TryParseExact(Data, formats_date, new CultureInfo("en-US"), DateTimeStyles.None, out dataWystawieniaDok))
                {
                    return dataWystawieniaDok;
                }
                else
                {
                    throw new Exception("Nie można konwertować wartości [" + Data + "] do typu DateTime");
                }
            }
        }

        [XmlElement("nrfaktury")]
        public string NrFaktury { get; set; }

        [XmlElement("platnosc")]
        public string Platnosc { get; set; }

        [XmlElement("Pozycje")]
        public List<Pozycja> PozycjeFvat { get; set; }
    }


}
