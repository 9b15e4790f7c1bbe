using DalreFen.Core.Interfaces;
using DalreFen.Core.Items;
using Ghostscript.NET.Processor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace DalreFen.Core
{
    /// <summary>
    /// Pages rendered for Tesseract: InvoiceItems, one a page, and whether the rendering worked.
    /// </summary>
    public class PdfConvertResult
    {
        public bool Ok { get; internal set; }
        public List<InvoiceItem> InvoiceItems { get; internal set; } = new List<InvoiceItem>();

        /// <summary>
        /// Which images the items hand to the engine: the pages as rendered (true) or the
        /// filtered copies written by DoConvert (false, where there are any).
        /// </summary>
        public void SetOctSource(bool rendered)
        {
            foreach (InvoiceItem item in InvoiceItems)
                item.ImgFile = rendered || item.FilteredImgFile == null ? item.OrgImgFile : item.FilteredImgFile;
        }
    }

    /// <summary>
    /// Renders PDF pages to PNG files with Ghostscript (Debian's `gs`) at the given resolution.
    /// Init renders the pages; DoConvert writes filtered copies (RodzajFiltrowania) for the full
    /// pass. Errors are kept in Error and PdfConvertResult.Ok, not thrown.
    /// </summary>
    public class PdfConverter : IDisposable
    {
        private readonly string file;
        private readonly int dpi;
        private readonly IOcr ocr;
        private readonly List<string> created = new List<string>();
        private readonly List<string> createdDirs = new List<string>();

        public RodzajFiltrowania RodzajFiltrowania { get; set; } = RodzajFiltrowania.Progowanie;
        public PdfConvertResult PdfConvertResult { get; private set; } = new PdfConvertResult();
        public Exception Error { get; private set; }

        /// <summary>ocr, when given, sets how many pages DoConvert filters side by side.</summary>
        public PdfConverter(string file, int dpi, IOcr ocr = null)
        {
            this.file = file;
            this.dpi = dpi;
            this.ocr = ocr;
        }

        public void Init(string tmpDir, params Languages[] langs)
        {
            try
            {
                string dir = Path.Combine(tmpDir, Path.GetFileNameWithoutExtension(file) + "_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                createdDirs.Add(dir);
                Render(Path.Combine(dir, "page_%03d.png"), 0);
                List<string> pages = Directory.GetFiles(dir, "page_*.png").OrderBy(f => f, StringComparer.Ordinal).ToList();
                created.AddRange(pages);
                PdfConvertResult.InvoiceItems = pages.Select((p, i) => new InvoiceItem(p, file, langs) { PageNumber = i + 1 }).ToList();
                PdfConvertResult.Ok = pages.Count > 0;
                if (!PdfConvertResult.Ok) Error = new Exception("Ghostscript nie utworzył stron z pliku " + file);
            }
            catch (Exception ex)
            {
                Error = ex;
                PdfConvertResult.Ok = false;
            }
        }

        /// <summary>
        /// Writes the filtered copy of every page rendered by Init and points the items at it.
        /// </summary>
        public void DoConvert()
        {
            try
            {
                if (PdfConvertResult.InvoiceItems.Count == 0)
                    throw new InvalidOperationException("Brak stron do konwersji: Init nie utworzył stron z pliku " + file);
                ParallelOptions po = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, ocr?.ThreadCount ?? 1) };
                Parallel.ForEach(PdfConvertResult.InvoiceItems, po, item =>
                {
                    if (RodzajFiltrowania == RodzajFiltrowania.Brak) return;
                    string dest = Path.Combine(Path.GetDirectoryName(item.OrgImgFile), Path.GetFileNameWithoutExtension(item.OrgImgFile) + "_f.png");
                    Filter(item.OrgImgFile, dest, RodzajFiltrowania);
                    item.FilteredImgFile = dest;
                    lock (created) created.Add(dest);
                });
                PdfConvertResult.SetOctSource(false);
                PdfConvertResult.Ok = true;
            }
            catch (Exception ex)
            {
                Error = ex is AggregateException ae ? ae.InnerException : ex;
                PdfConvertResult.Ok = false;
            }
        }

        /// <summary>Renders only the first page into tmpDir and returns the PNG file.</summary>
        public string GetFirstPage(string tmpDir)
        {
            Directory.CreateDirectory(tmpDir);
            string png = Path.Combine(tmpDir, Path.GetFileNameWithoutExtension(file) + "_" + Guid.NewGuid().ToString("N") + "_1.png");
            created.Add(png);
            Render(png, 1);
            return png;
        }

        /// <summary>Deletes every image this converter wrote, with its folders.</summary>
        public void DeleteImages()
        {
            foreach (string f in created)
            {
                try { File.Delete(f); } catch { }
            }
            created.Clear();
            foreach (string d in createdDirs)
            {
                try { Directory.Delete(d, true); } catch { }
            }
            createdDirs.Clear();
        }

        public void Dispose()
        {
            DeleteImages();
        }

        /// <summary>Renders all pages (lastPage 0) or pages up to lastPage to outputFile.</summary>
        private void Render(string outputFile, int lastPage)
        {
            List<string> args = new List<string> { "-q", "-dSAFER", "-dBATCH", "-dNOPAUSE", "-sDEVICE=png16m",
                "-r" + dpi, "-dTextAlphaBits=4", "-dGraphicsAlphaBits=4" };
            if (lastPage > 0) args.Add("-dLastPage=" + lastPage);
            args.Add("-sOutputFile=" + outputFile);
            args.Add(file);
            using (GhostscriptProcessor processor = new GhostscriptProcessor())
            {
                processor.Process(args.ToArray());
            }
        }

        /// <summary>
        /// Grey scale (luma) or, for Progowanie, black and white at a fixed threshold, which also
        /// drops light coloured backgrounds and stamps.
        /// </summary>
        private static void Filter(string source, string dest, RodzajFiltrowania rodzaj)
        {
            using (Bitmap src = new Bitmap(source))
            using (Bitmap bmp = src.Clone(new Rectangle(0, 0, src.Width, src.Height), PixelFormat.Format24bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                byte[] px = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, px, 0, px.Length);
                for (int y = 0; y < data.Height; y++)
                {
                    int row = y * data.Stride;
                    for (int x = 0; x < data.Width; x++)
                    {
                        int i = row + x * 3;
                        int gray = (px[i] * 114 + px[i + 1] * 587 + px[i + 2] * 299) / 1000;
                        if (rodzaj == RodzajFiltrowania.Progowanie) gray = gray > 160 ? 255 : 0;
                        px[i] = px[i + 1] = px[i + 2] = (byte)gray;
                    }
                }
                Marshal.Copy(px, 0, data.Scan0, px.Length);
                bmp.UnlockBits(data);
                bmp.Save(dest, ImageFormat.Png);
            }
        }
    }
}
