/*
 * Serializable exchange record for one declaration; dates, month and year are kept as strings.
 * Podatek.GetEdiXml fills its header fields and serializes it.
 */
using System;

namespace Meltalix.Data.EDI.ExchangeDoc
{
    [Serializable]
    public class ExchangeDocument
    {
        public string Type { get; set; }

        public string DocumentDate { get; set; }


        public decimal TotalSum { get; set; }


        public string NipPayer { get; set; }


        public string MonthDoc { get; set; }


        public string YearDoc { get; set; }


        public string PayDate { get; set; }


        public bool Payed { get; set; }

        public string FormType { get; set; }

        public int FormVersion { get; set; }

        public string Notes { get; set; }


        /// <summary>
        /// XmlElement on the array writes each Item as a repeated "Items" element, with no wrapping
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Items")]
        public Item[] Items { get; set; }
    }
}
