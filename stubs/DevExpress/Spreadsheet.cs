// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Spreadsheet: a workbook of cell values saved as an .xlsx file (SpreadsheetML parts
// written into a zip with System.IO.Compression).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Cell values reached through Worksheets, Rows and each row's indexer are kept in sorted
    /// dictionaries and created on first access. SaveDocument writes them as a minimal .xlsx zip:
    /// the content types, the package and workbook relationships, the workbook part and one sheet
    /// part per worksheet, numbered from 1 in collection order.
    /// </summary>
    public enum DocumentFormat
    {
        Undefined,
        Xlsx
    }

    /// <summary>A workbook with one sheet to start with.</summary>
    public class Workbook : IDisposable
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Worksheets.Add("Sheet1");
        }

        public WorksheetCollection Worksheets { get; }

        /// <summary>Cell writes between BeginUpdate and EndUpdate need no extra work here.</summary>
        public void BeginUpdate() { }

        public void EndUpdate() { }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            // This stub saves only Xlsx and throws NotSupportedException for any other format,
            // whereas the DevExpress Workbook can also save formats such as Xls and Csv.
            if (format != DocumentFormat.Xlsx)
            {
                throw new NotSupportedException("Only Xlsx documents can be saved: " + format);
            }
            using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (var zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                var sheets = Worksheets.ToList();
                Part(zip, "[Content_Types].xml",
                    "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    string.Concat(sheets.Select((s, i) => $"<Override PartName=\"/xl/worksheets/sheet{i + 1}.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>")) +
                    "</Types>");
                Part(zip, "_rels/.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>" +
                    "</Relationships>");
                Part(zip, "xl/workbook.xml",
                    "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" +
                    string.Concat(sheets.Select((s, i) => $"<sheet name=\"{SecurityElement.Escape(s.Name)}\" sheetId=\"{i + 1}\" r:id=\"rId{i + 1}\"/>")) +
                    "</sheets></workbook>");
                Part(zip, "xl/_rels/workbook.xml.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    string.Concat(sheets.Select((s, i) => $"<Relationship Id=\"rId{i + 1}\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet{i + 1}.xml\"/>")) +
                    "</Relationships>");
                for (int i = 0; i < sheets.Count; i++)
                {
                    Part(zip, $"xl/worksheets/sheet{i + 1}.xml", sheets[i].ToXml());
                }
            }
        }

        private static void Part(ZipArchive zip, string name, string xml)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                writer.Write(xml);
            }
        }

        public void Dispose()
        {
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public Worksheet this[int index] => sheets[index];

        public int Count => sheets.Count;

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet { Name = name };
            sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One sheet: cells addressed by row and column, from 0.</summary>
    public class Worksheet
    {
        private readonly SortedDictionary<int, Row> rows = new SortedDictionary<int, Row>();

        public Worksheet()
        {
            Rows = new RowCollection(this);
        }

        public string Name { get; set; }
        public RowCollection Rows { get; }

        internal Row GetRow(int index)
        {
            if (!rows.TryGetValue(index, out var row))
            {
                row = new Row(index);
                rows[index] = row;
            }
            return row;
        }

        internal string ToXml()
        {
            var sb = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            foreach (var row in rows.Values.Where(r => r.Cells.Values.Any(c => c.Value != null)))
            {
                sb.Append($"<row r=\"{row.Index + 1}\">");
                foreach (var cell in row.Cells.Values.Where(c => c.Value != null))
                {
                    string reference = Cell.ColumnName(cell.ColumnIndex) + (row.Index + 1);
                    switch (cell.Value)
                    {
                        case bool b:
                            sb.Append($"<c r=\"{reference}\" t=\"b\"><v>{(b ? 1 : 0)}</v></c>");
                            break;
                        case DateTime d:
                            // This stub writes a DateTime as inline text, so spreadsheet programs
                            // read it as a string; DevExpress stores it as a date value.
                            sb.Append($"<c r=\"{reference}\" t=\"inlineStr\"><is><t>{SecurityElement.Escape(d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture))}</t></is></c>");
                            break;
                        case IConvertible n when n is byte || n is short || n is int || n is long || n is float || n is double || n is decimal:
                            sb.Append($"<c r=\"{reference}\"><v>{Convert.ToString(n, CultureInfo.InvariantCulture)}</v></c>");
                            break;
                        default:
                            sb.Append($"<c r=\"{reference}\" t=\"inlineStr\"><is><t xml:space=\"preserve\">{SecurityElement.Escape(Convert.ToString(cell.Value, CultureInfo.CurrentCulture))}</t></is></c>");
                            break;
                    }
                }
                sb.Append("</row>");
            }
            sb.Append("</sheetData></worksheet>");
            return sb.ToString();
        }
    }

    public class RowCollection
    {
        private readonly Worksheet sheet;

        internal RowCollection(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Row this[int index] => sheet.GetRow(index);
    }

    /// <summary>One row of a sheet; its cells by column index.</summary>
    public class Row
    {
        internal Row(int index)
        {
            Index = index;
        }

        internal SortedDictionary<int, Cell> Cells { get; } = new SortedDictionary<int, Cell>();

        public int Index { get; }

        public Cell this[int column]
        {
            get
            {
                if (!Cells.TryGetValue(column, out var cell))
                {
                    cell = new Cell(column);
                    Cells[column] = cell;
                }
                return cell;
            }
        }
    }

    public class Cell
    {
        internal Cell(int columnIndex)
        {
            ColumnIndex = columnIndex;
        }

        public int ColumnIndex { get; }

        /// <summary>Text, number, date or true/false.</summary>
        public object Value { get; set; }

        internal static string ColumnName(int index)
        {
            var name = string.Empty;
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
            {
                name = (char)('A' + (n - 1) % 26) + name;
            }
            return name;
        }
    }
}
