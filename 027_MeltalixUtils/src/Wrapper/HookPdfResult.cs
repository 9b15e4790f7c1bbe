namespace Meltalix.Utils.Wrapper
{
    /// <summary>
    /// What the hot-key read from the bookkeeping program: its window caption, the document number
    /// found in it and the scanned PDF posted as that document (empty when none).
    /// </summary>
    public class HookPdfResult
    {
        public string Tytul { get; set; } = string.Empty;
        public string NrDok { get; set; } = string.Empty;
        public string PdfPath { get; set; } = string.Empty;
    }
}
