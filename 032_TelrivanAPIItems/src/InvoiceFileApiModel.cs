/*
 * Carries one file as a Base64 string, together with its name, extension, client keys and send
 * flags.
 */
namespace Telrivan.API.Items
{
    public class InvoiceFileApiModel
    {
        public string Id { get; set; }
        public string FileBase64 { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }
        public int DocType { get; set; }
        public string ClientNip { get; set; }
        public string ClientId { get; set; }
        /// <summary>
        /// OnlyOcr is an int rather than a bool. ScaningDate is the only field that starts as an
        /// empty string.
        /// </summary>
        public int OnlyOcr { get; set; }
        public int LocalIndex { get; set; }
        public string WebId { get; set; }
        public bool WyslijPonownie { get; set; }
        public string ScaningDate { get; set; } = string.Empty;
    }
}
