using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Termin płatności: data jako tekst w Name oraz liczba dni.
    /// </summary>
    public class TerminClass : ElementFaktury
    {
        public string Name { get; set; } = string.Empty;

        public int Dni { get; set; }

        /// <summary>
        /// Data terminu odczytana z Name; null, gdy Name jest puste lub nie jest datą.
        /// </summary>
        [XmlIgnore]
        public DateTime? DataVal
        {
            get { return DateParser.Parse(Name); }
        }
    }
}
