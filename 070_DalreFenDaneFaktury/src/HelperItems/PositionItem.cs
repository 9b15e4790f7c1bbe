namespace DalreFen.DaneFaktury.HelperItems
{
    /// <summary>
    /// Miejsce na stronie, w którym OCR znalazł wartość: prostokąt słowa oraz rozmiar, numer i
    /// obrót strony, z której pochodzi.
    /// </summary>
    public class PositionItem
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double PageWidth { get; set; }

        public double PageHeight { get; set; }

        public int PageNr { get; set; }

        public int Rotate { get; set; }

        public void Init(double pageWidth, double pageHeight, double x, double y, double width, double height, int pageNr, int rotate)
        {
            PageWidth = pageWidth;
            PageHeight = pageHeight;
            X = x;
            Y = y;
            Width = width;
            Height = height;
            PageNr = pageNr;
            Rotate = rotate;
        }
    }
}
