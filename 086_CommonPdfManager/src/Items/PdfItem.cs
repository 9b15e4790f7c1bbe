namespace Common.PdfManager.Items
{
    /// <summary>
    /// One page in the PDF manager: the one-page file that holds it, the group (the future PDF)
    /// it belongs to and its place in that group.
    /// </summary>
    public class PdfItem
    {
        /// <summary>
        /// One-page PDF file of this page
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Pages with the same GUID are merged into one file
        /// </summary>
        public string PdfGroupGuid { get; set; }

        /// <summary>
        /// Number of the group (the merged file), 1, 2, 3… in list order
        /// </summary>
        public int PdfNumber { get; set; }

        /// <summary>
        /// Page number in the source file (1 for a one-page source)
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// Place of the page in its group, set again whenever the pages are renumbered
        /// </summary>
        public int TmpPageNr { get; set; }
    }
}
