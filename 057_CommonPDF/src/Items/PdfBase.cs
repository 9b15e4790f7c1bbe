namespace Common.PDF.Items
{
    public static class PdfBase
    {
        /// <summary>
        /// PDF white space: NUL, tab, line feed, form feed, carriage return and space.
        /// </summary>
        public static bool IsWhiteSpace(int c)
        {
            return c == ' ' || c == '\n' || c == '\r' || c == '\t' || c == '\f' || c == 0;
        }
    }
}
