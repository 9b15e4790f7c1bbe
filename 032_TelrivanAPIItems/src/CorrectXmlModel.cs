/*
 * Holds one invoice's CorrectXml text with two int status fields and two long timing fields.
 */
namespace Telrivan.API.Items
{
    public class CorrectXmlModel
    {
        public int Status { get; set; }
        public string InvoiceId { get; set; }
        public string CorrectXml { get; set; }
        public long OcrTime { get; set; }
        public long WorkingTime { get; set; }
        public int StatusEva { get; set; }
    }
}
