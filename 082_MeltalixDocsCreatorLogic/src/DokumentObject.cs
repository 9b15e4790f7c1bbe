namespace MeltalixDocsCreator.Logic
{
    /// <summary>
    /// A document made from a template: the client's data filled into it.
    /// </summary>
    public class DokumentObject
    {
        public string KlientNazwa { get; set; } = string.Empty;
        public string KlientNip { get; set; } = string.Empty;
        public string KlientUlica { get; set; } = string.Empty;
        public string KlientNrDomu { get; set; } = string.Empty;
        public string KlientNrLokalu { get; set; } = string.Empty;
        public string KlientKodPocztowy { get; set; } = string.Empty;
        public string KlientMiejscowosc { get; set; } = string.Empty;
    }
}
