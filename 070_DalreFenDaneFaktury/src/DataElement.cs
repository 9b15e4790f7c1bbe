using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Data z faktury (wystawienia, dostawy) jako tekst, z miejscem odczytu.
    /// </summary>
    public class DataElement : ElementFaktury
    {
        public string Data { get; set; } = string.Empty;

        /// <summary>
        /// Data odczytana z tekstu; null, gdy tekst jest pusty lub nie jest datą.
        /// </summary>
        [XmlIgnore]
        public DateTime? DataVal
        {
            get { return DateParser.Parse(Data); }
        }
    }
}
