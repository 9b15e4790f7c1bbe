// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Pdf: load, build, merge, split, stamp and encrypt PDF files. The work is handed to
// PDFsharp; text is drawn with System.Drawing fonts and brushes as the callers give them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf.IO;
using Sharp = PdfSharp.Pdf;

namespace DevExpress.Pdf
{
    /// <summary>Opens or creates one document, changes it and writes it out.</summary>
    public partial class PdfDocumentProcessor : IDisposable
    {
        /// <summary>Bytes of the loaded file: pages are copied out of a second, import-mode copy.</summary>
        private byte[] source;
        private Sharp.PdfDocument importCopy;
        /// <summary>Where CloseDocument writes a document made with CreateEmptyDocument(path).</summary>
        private string closePath;

        internal Sharp.PdfDocument Inner { get; private set; }
        public PdfDocument Document { get; private set; }

        public void CreateEmptyDocument()
        {
            Open(new Sharp.PdfDocument(), null);
        }

        /// <summary>New document that CloseDocument writes to path.</summary>
        public void CreateEmptyDocument(string path)
        {
            CreateEmptyDocument();
            closePath = path;
        }

        public void LoadDocument(string path)
        {
            var bytes = File.ReadAllBytes(path);
            Open(PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify), bytes);
        }

        /// <summary>Adds every page of the file at path after the pages held.</summary>
        public void AppendDocument(string path)
        {
            using (var other = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                foreach (var page in other.Pages)
                {
                    Inner.AddPage(page);
                }
            }
        }

        public PdfPage AddNewPage(PdfRectangle size)
        {
            var page = Inner.AddPage();
            page.Width = XUnit.FromPoint(size.Width);
            page.Height = XUnit.FromPoint(size.Height);
            return new PdfPage(this, page, Inner.PageCount - 1);
        }

        public PdfGraphics CreateGraphics()
        {
            return new PdfGraphics();
        }

        public void SaveDocument(string path)
        {
            SaveDocument(path, null);
        }

        public void SaveDocument(string path, PdfSaveOptions options)
        {
            // Written in memory first, so a failure leaves the file as it was (it may be the loaded one).
            var ms = new MemoryStream();
            Save(ms, options);
            File.WriteAllBytes(path, ms.ToArray());
        }

        public void SaveDocument(Stream stream)
        {
            Save(stream, null);
        }

        /// <summary>Writes a document made with CreateEmptyDocument(path) there, then lets it go.</summary>
        public void CloseDocument()
        {
            if (closePath != null && Inner != null)
            {
                SaveDocument(closePath);
            }
            Release();
        }

        public void Dispose()
        {
            Release();
        }

        /// <summary>The page as a page of a document opened for copying pages out.</summary>
        internal Sharp.PdfPage PageToCopy(int index)
        {
            if (source == null)
            {
                throw new InvalidOperationException("Pages can be copied only out of a loaded document.");
            }
            if (importCopy == null)
            {
                importCopy = PdfReader.Open(new MemoryStream(source), PdfDocumentOpenMode.Import);
            }
            return importCopy.Pages[index];
        }

        private void Open(Sharp.PdfDocument doc, byte[] bytes)
        {
            Release();
            Inner = doc;
            source = bytes;
            Document = new PdfDocument(this);
        }

        private void Save(Stream stream, PdfSaveOptions options)
        {
            Document.WriteInfo();
            if (Inner.PageCount == 0)
            {
                WriteEmpty(stream);
                return;
            }
            if (options?.EncryptionOptions != null)
            {
                options.EncryptionOptions.ApplyTo(Inner);
            }
            Inner.Save(stream);
        }

        /// <summary>A document of no pages (PDFsharp writes none such).</summary>
        private static void WriteEmpty(Stream stream)
        {
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (var obj in new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [] /Count 0 >>" })
            {
                offsets.Add(sb.Length);
                sb.Append(offsets.Count).Append(" 0 obj\n").Append(obj).Append("\nendobj\n");
            }
            var xref = sb.Length;
            sb.Append("xref\n0 3\n0000000000 65535 f \n");
            offsets.ForEach(o => sb.Append(o.ToString("D10")).Append(" 00000 n \n"));
            sb.Append("trailer\n<< /Size 3 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private void Release()
        {
            importCopy?.Dispose();
            Inner?.Dispose();
            importCopy = null;
            Inner = null;
            Document = null;
            source = null;
            closePath = null;
        }
    }

    /// <summary>The open document: its pages and its information entries.</summary>
    public class PdfDocument
    {
        private static readonly string[] StandardKeys = { "/Title", "/Author", "/Subject", "/Keywords", "/Creator", "/Producer", "/CreationDate", "/ModDate", "/Trapped" };
        private readonly PdfDocumentProcessor owner;

        internal PdfDocument(PdfDocumentProcessor owner)
        {
            this.owner = owner;
            Pages = new PdfPageList(owner);
            var info = owner.Inner.Info.Elements;
            foreach (var key in info.Keys.Where(k => !StandardKeys.Contains(k)))
            {
                CustomProperties[key.TrimStart('/')] = info.GetString(key);
            }
        }

        public PdfPageList Pages { get; }

        public string Author
        {
            get { return owner.Inner.Info.Author; }
            set { owner.Inner.Info.Author = value; }
        }

        /// <summary>Own information entries (beside author, title, ...), written on save.</summary>
        public IDictionary<string, string> CustomProperties { get; } = new Dictionary<string, string>();

        internal void WriteInfo()
        {
            foreach (var pair in CustomProperties)
            {
                owner.Inner.Info.Elements.SetString("/" + pair.Key, pair.Value ?? "");
            }
        }
    }

    public class PdfPageList
    {
        private readonly PdfDocumentProcessor owner;

        internal PdfPageList(PdfDocumentProcessor owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.Inner.PageCount; }
        }

        public PdfPage this[int index]
        {
            get { return new PdfPage(owner, owner.Inner.Pages[index], index); }
        }

        /// <summary>Adds a copy of a page of another document (or the page itself once more).</summary>
        public void Add(PdfPage page)
        {
            owner.Inner.AddPage(page.Owner == owner ? page.Inner : page.Owner.PageToCopy(page.Index));
        }
    }

    public class PdfPage
    {
        internal PdfPage(PdfDocumentProcessor owner, Sharp.PdfPage inner, int index)
        {
            Owner = owner;
            Inner = inner;
            Index = index;
        }

        internal PdfDocumentProcessor Owner { get; }
        internal Sharp.PdfPage Inner { get; }
        internal int Index { get; }

        /// <summary>The visible part of the page, in points.</summary>
        public PdfRectangle CropBox
        {
            get
            {
                var r = Inner.Elements.ContainsKey("/CropBox") ? Inner.CropBox : Inner.MediaBox;
                return new PdfRectangle(r.X1, r.Y1, r.X2, r.Y2);
            }
        }
    }

    /// <summary>A rectangle in points, from its lower left to its upper right corner.</summary>
    public class PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
        public double Top { get; }
        public double Width => Right - Left;
        public double Height => Top - Bottom;
    }

    /// <summary>Page sizes in points (ISO 269 envelopes: C4 229x324, C5 162x229, C6 114x162, DL 110x220 mm).</summary>
    public static class PdfPaperSize
    {
        public static PdfRectangle C4Envelope => Millimetres(229, 324);
        public static PdfRectangle C5Envelope => Millimetres(162, 229);
        public static PdfRectangle C6Envelope => Millimetres(114, 162);
        public static PdfRectangle DLEnvelope => Millimetres(110, 220);

        private static PdfRectangle Millimetres(double width, double height)
        {
            return new PdfRectangle(0, 0, width * 72 / 25.4, height * 72 / 25.4);
        }
    }

    /// <summary>How text is laid out: lines break at '\n' and, where the box has a width, between words.</summary>
    public class PdfStringFormat
    {
        public static PdfStringFormat GenericTypographic => new PdfStringFormat();
    }

    /// <summary>
    /// Collects drawing in world units (one unit is 1/dpi inch, as AddToPageForeground is told) and
    /// puts it on a page. Text is measured in points.
    /// </summary>
    public class PdfGraphics : IDisposable
    {
        private static readonly object FontLock = new object();
        private readonly List<Action<XGraphics, double>> drawing = new List<Action<XGraphics, double>>();

        internal PdfGraphics()
        {
            ResolveFonts();
        }

        /// <summary>Lets PDFsharp find font files where it finds none (outside Windows).</summary>
        internal static void ResolveFonts()
        {
            lock (FontLock)
            {
                if (GlobalFontSettings.FallbackFontResolver == null)
                {
                    GlobalFontSettings.FallbackFontResolver = new FontFileResolver();
                }
            }
        }

        public void RotateTransform(float degrees)
        {
            drawing.Add((g, k) => g.RotateTransform(degrees));
        }

        public SizeF MeasureString(string text, Font font, PdfStringFormat format)
        {
            using (var g = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                var xfont = ToXFont(font, 1);
                var lines = Lines(g, text, xfont, 0);
                return new SizeF((float)lines.Max(l => g.MeasureString(l, xfont).Width), (float)(lines.Count * xfont.GetHeight()));
            }
        }

        /// <summary>Text from the top left corner of layout; the height of layout is not a limit.</summary>
        public void DrawString(string text, Font font, Brush brush, RectangleF layout, PdfStringFormat format)
        {
            var color = (brush as SolidBrush)?.Color ?? Color.Black;
            drawing.Add((g, k) =>
            {
                var xfont = ToXFont(font, k);
                var xbrush = new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
                var y = (double)layout.Y;
                foreach (var line in Lines(g, text, xfont, layout.Width))
                {
                    g.DrawString(line, xfont, xbrush, layout.X, y, XStringFormats.TopLeft);
                    y += xfont.GetHeight();
                }
            });
        }

        /// <summary>Draws what was collected over the page's content.</summary>
        public void AddToPageForeground(PdfPage page, float dpiX, float dpiY)
        {
            using (var g = XGraphics.FromPdfPage(page.Inner, XGraphicsPdfPageOptions.Append))
            {
                g.ScaleTransform(72.0 / dpiX, 72.0 / dpiY);
                drawing.ForEach(d => d(g, dpiY / 72.0));
            }
        }

        public void Dispose()
        {
        }

        /// <summary>A font of the size in world units that the font's points make at k units a point.</summary>
        private static XFont ToXFont(Font font, double k)
        {
            return new XFont(font.OriginalFontName ?? font.Name, font.SizeInPoints * k, (XFontStyleEx)(int)(font.Style & (FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout)));
        }

        private static List<string> Lines(XGraphics g, string text, XFont font, double width)
        {
            var lines = new List<string>();
            foreach (var paragraph in (text ?? "").Replace("\r", "").Split('\n'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var longer = line.Length == 0 ? word : line + " " + word;
                    if (width > 0 && line.Length > 0 && g.MeasureString(longer, font).Width > width)
                    {
                        lines.Add(line);
                        longer = word;
                    }
                    line = longer;
                }
                lines.Add(line);
            }
            return lines;
        }
    }

    /// <summary>
    /// Finds font files where PDFsharp finds none (outside Windows): asks fontconfig, else takes the
    /// first DejaVu Sans file under /usr/share/fonts.
    /// </summary>
    internal class FontFileResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var file = FontConfigMatch(familyName + (bold ? ":bold" : "") + (italic ? ":italic" : "") + ":fontformat=TrueType");
            if (file == null && Directory.Exists("/usr/share/fonts"))
            {
                file = Directory.GetFiles("/usr/share/fonts", "DejaVuSans*.ttf", SearchOption.AllDirectories).OrderBy(f => f.Length).FirstOrDefault();
            }
            return file == null ? null : new FontResolverInfo(file);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private static string FontConfigMatch(string pattern)
        {
            try
            {
                var start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern.Replace("\"", "") + "\"")
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var p = Process.Start(start))
                {
                    var file = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    return File.Exists(file) ? file : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class PdfSaveOptions
    {
        public PdfEncryptionOptions EncryptionOptions { get; set; }
    }

    public enum PdfDocumentPrintingPermissions
    {
        NotAllowed,
        Allowed
    }

    public enum PdfDocumentDataExtractionPermissions
    {
        NotAllowed,
        Allowed
    }

    public enum PdfDocumentModificationPermissions
    {
        NotAllowed,
        DocumentAssembling,
        Allowed
    }

    public enum PdfDocumentInteractivityPermissions
    {
        NotAllowed,
        Allowed
    }

    public enum PdfEncryptionAlgorithm
    {
        AES256
    }

    /// <summary>Passwords and permissions a document is saved with.</summary>
    public class PdfEncryptionOptions
    {
        public PdfDocumentPrintingPermissions PrintingPermissions { get; set; } = PdfDocumentPrintingPermissions.Allowed;
        public PdfDocumentDataExtractionPermissions DataExtractionPermissions { get; set; } = PdfDocumentDataExtractionPermissions.Allowed;
        public PdfDocumentModificationPermissions ModificationPermissions { get; set; } = PdfDocumentModificationPermissions.Allowed;
        public PdfDocumentInteractivityPermissions InteractivityPermissions { get; set; } = PdfDocumentInteractivityPermissions.Allowed;
        public string OwnerPasswordString { get; set; }
        public string UserPasswordString { get; set; }
        public PdfEncryptionAlgorithm Algorithm { get; set; }

        internal void ApplyTo(Sharp.PdfDocument doc)
        {
            var s = doc.SecuritySettings;
            s.OwnerPassword = OwnerPasswordString;
            s.UserPassword = UserPasswordString;
            s.PermitPrint = s.PermitFullQualityPrint = PrintingPermissions == PdfDocumentPrintingPermissions.Allowed;
            s.PermitExtractContent = DataExtractionPermissions == PdfDocumentDataExtractionPermissions.Allowed;
            s.PermitModifyDocument = ModificationPermissions == PdfDocumentModificationPermissions.Allowed;
            s.PermitAssembleDocument = ModificationPermissions != PdfDocumentModificationPermissions.NotAllowed;
            s.PermitAnnotations = s.PermitFormsFill = InteractivityPermissions == PdfDocumentInteractivityPermissions.Allowed;
            if (Algorithm == PdfEncryptionAlgorithm.AES256)
            {
                doc.SecurityHandler.SetEncryptionToV5();
            }
        }
    }
}
