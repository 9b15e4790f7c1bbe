namespace DalreFen.Core
{
    /// <summary>
    /// Settings of one invoice recognition run.
    /// </summary>
    public class OcrParams
    {
        /// <summary>Sale invoice (true) or purchase invoice (false).</summary>
        public bool IsSale { get; set; }
        public Languages Language { get; set; } = Languages.Polish;
        /// <summary>Whether the full conversion pass (DoConvert) runs when the quicker ones fail.</summary>
        public bool SecondThread { get; set; } = true;
        /// <summary>Whether the first page is checked for SKANSTART/SKANSTOP barcodes.</summary>
        public bool CheckSkanStartStop { get; set; } = false;
        public RodzajFiltrowania RodzajFiltrowania { get; set; } = RodzajFiltrowania.Progowanie;

        public OcrParams(bool isSale)
        {
            IsSale = isSale;
        }
    }
}
