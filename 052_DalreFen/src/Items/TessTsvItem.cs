/*
 * Describes one row of Tesseract's TSV output, read with CsvHelper: each property is bound to a
 * column by its header name, and the class map adds a mapping of Level by column position.
 */
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;

namespace DalreFen.Items
{
    public class TessTsvItem
    {
        [Name("level")]
        public int Level { get; set; }
        [Name("page_num")]
        public int PageNum { get; set; }
        [Name("block_num")]
        public int BlockNum { get; set; }
        [Name("par_num")]
        public int ParNum { get; set; }
        [Name("line_num")]
        public int LineNum { get; set; }
        [Name("word_num")]
        public int WordNum { get; set; }
        [Name("left")]
        public int Left { get; set; }
        [Name("top")]
        public int Top { get; set; }
        [Name("width")]
        public int Width { get; set; }
        [Name("height")]
        public int Height { get; set; }
        /// <summary>
        /// Parsed as a double, so fractional values in the conf column are accepted.
        /// </summary>
        [Name("conf")]
        public double Conf { get; set; }
        [Name("text")]
        public string Text { get; set; } = string.Empty;

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    public class TessTsvItemMap : ClassMap<TessTsvItem>
    {
        public TessTsvItemMap()
        {
            // Binds Level to the first column by position instead of by header name.
            Map(x => x.Level).Index(0);
        }
    }
}
