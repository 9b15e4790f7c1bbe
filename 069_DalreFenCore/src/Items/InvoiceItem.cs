namespace DalreFen.Core.Items
{
    /// <summary>
    /// One input of a recognition pass: ImgFile is the page image for Tesseract (empty when the
    /// PDF itself is read), PdfFile the source PDF, PageNumber its page counted from 1 (0: all
    /// pages).
    /// </summary>
    public class InvoiceItem
    {
        public string ImgFile { get; set; }
        public string PdfFile { get; set; }
        public Languages[] Languages { get; set; }
        public int PageNumber { get; set; }

        /// <summary>Page image as rendered (DoConvert keeps it here when it writes a filtered copy).</summary>
        internal string OrgImgFile { get; set; }
        /// <summary>Filtered page image written by PdfConverter.DoConvert.</summary>
        internal string FilteredImgFile { get; set; }

        public InvoiceItem(string imgFile, string pdfFile, params Languages[] langs)
        {
            ImgFile = imgFile;
            PdfFile = pdfFile;
            Languages = langs == null || langs.Length == 0 ? new[] { Core.Languages.Polish } : langs;
            OrgImgFile = imgFile;
        }
    }
}
