/*
 * Holds a document's two XML strings with a send date and two int codes. SendDate reads as
 * DateTime.MinValue if it is never set.
 */
using System;

namespace Telrivan.API.Items
{
    public class InvoicekModel
    {
        public string Id { get; set; }
        public string XmlOcr { get; set; }
        public string CorrectXml { get; set; }
        public DateTime SendDate { get; set; }
        public int Typ { get; set; }
        public int StatusDoc { get; set; }
    }
}
