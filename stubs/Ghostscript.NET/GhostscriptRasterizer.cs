// Stand-in for Ghostscript.NET.Rasterizer: pages are rendered by Debian's `gs` into PNG files
// and loaded as bitmaps.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Ghostscript.NET.Rasterizer
{
    public class GhostscriptRasterizer : IDisposable
    {
        private string workDir;
        private string pdfFile;

        public int PageCount { get; private set; }

        /// <summary>
        /// Copies the stream to a work file (gs reads files only) and counts its pages.
        /// </summary>
        public void Open(Stream stream)
        {
            Close();
            workDir = Path.Combine(Path.GetTempPath(), "gsnet_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(workDir);
            pdfFile = Path.Combine(workDir, "input.pdf");
            using (var fs = File.Create(pdfFile))
            {
                stream.CopyTo(fs);
            }
            string ps = "(" + pdfFile.Replace("\\", "/") + ") (r) file runpdfbegin pdfpagecount = quit";
            string output = GsRunner.Run(new[] { "-q", "-dNODISPLAY", "-dNOSAFER", "-dBATCH", "-dNOPAUSE", "-c", ps });
            PageCount = int.Parse(output.Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Renders page pageNumber (from 1) at dpi in both axes as a 24-bit colour bitmap.
        /// </summary>
        public Image GetPage(int dpi, int pageNumber)
        {
            if (pdfFile == null) throw new InvalidOperationException("Rasterizer is not opened");
            if (pageNumber < 1 || pageNumber > PageCount) throw new ArgumentOutOfRangeException(nameof(pageNumber));
            string png = Path.Combine(workDir, "page" + pageNumber + ".png");
            GsRunner.Run(new[] { "-q", "-dSAFER", "-dBATCH", "-dNOPAUSE", "-sDEVICE=png16m",
                "-r" + dpi, "-dFirstPage=" + pageNumber, "-dLastPage=" + pageNumber,
                "-dTextAlphaBits=4", "-dGraphicsAlphaBits=4", "-sOutputFile=" + png, pdfFile });
            // The bitmap is copied so the PNG file is not held open.
            using (var img = Image.FromFile(png))
            {
                var bmp = new Bitmap(img);
                bmp.SetResolution(dpi, dpi);
                return bmp;
            }
        }

        public void Close()
        {
            if (workDir != null && Directory.Exists(workDir))
            {
                try { Directory.Delete(workDir, true); } catch { }
            }
            workDir = null;
            pdfFile = null;
            PageCount = 0;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
