/*
 * Wraps a list of Faktura invoices as an XML-serializable root.
 */
using DalreFen.DaneFaktury;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Common.Scan.Classes
{
    [System.Serializable]
    public class ExportScanDataItem
    {
        public ExportScanDataItem()
        {
            // The list exists as soon as the object is constructed.
            Faktury = new List<Faktura>();
        }

        /// <summary>
        /// Serialized as a Faktury element with one Faktura child per list item.
        /// </summary>
        [XmlArray("Faktury"), XmlArrayItem("Faktura")]
        public List<Faktura> Faktury { get; set; }
    }
}
