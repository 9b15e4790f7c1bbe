namespace DalreFen.Core.DocItems
{
    /// <summary>
    /// One recognised word. X, Y (top left corner, Y growing down the page), Width and Height are
    /// in the units of its page: pixels of the rendered image for Tesseract, PDF points for the
    /// text layer. PageRotate is the page rotation in degrees.
    /// </summary>
    public class WordItem
    {
        public string Text { get; set; } = string.Empty;
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public double PageWidth { get; set; }
        public double PageHeight { get; set; }
        public int PageNumber { get; set; }
        public int PageRotate { get; set; }
        /// <summary>Engine confidence, 0 to 100.</summary>
        public double Confidence { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
