/*
 * Holds a thread number and two Base64 strings that start empty.
 */
namespace Telrivan.API.Items
{
    public class OcrResultApiModel
    {
        public int ThreadNr { get; set; }
        public string FileXmlBase64 { get; set; } = string.Empty;
        public string FileTxtBase64 { get; set; } = string.Empty;
    }
}
