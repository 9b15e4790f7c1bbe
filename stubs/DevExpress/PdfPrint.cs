// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Pdf printing: the open document's pages are drawn by poppler's pdftoppm (Debian's
// poppler-utils) into pictures, which System.Drawing.Printing prints with the settings given.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace DevExpress.Pdf
{
    /// <summary>Printer settings for printing a PDF document.</summary>
    public class PdfPrinterSettings
    {
        public PdfPrinterSettings()
            : this(new PrinterSettings())
        {
        }

        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings;
        }

        public PrinterSettings Settings { get; }
    }

    public partial class PdfDocumentProcessor
    {
        /// <summary>Prints every page of the open document, each fitted to the printable area.</summary>
        public void Print(PdfPrinterSettings printerSettings)
        {
            var pdf = Path.Combine(Path.GetTempPath(), "pdfprint-" + Guid.NewGuid().ToString("N") + ".pdf");
            SaveDocument(pdf);
            List<Image> pages;
            try
            {
                pages = PdfPages.Draw(pdf, 150, "The PDF document could not be drawn for printing.");
            }
            finally
            {
                File.Delete(pdf);
            }
            try
            {
                int next = 0;
                using (var document = new PrintDocument())
                {
                    document.PrinterSettings = printerSettings.Settings;
                    document.DocumentName = "PDF";
                    document.PrintPage += (s, e) =>
                    {
                        var page = pages[next++];
                        var room = e.MarginBounds;
                        float scale = Math.Min((float)room.Width / page.Width, (float)room.Height / page.Height);
                        e.Graphics.DrawImage(page, room.X, room.Y, page.Width * scale, page.Height * scale);
                        e.HasMorePages = next < pages.Count;
                    };
                    if (pages.Count > 0)
                    {
                        document.Print();
                    }
                }
            }
            finally
            {
                pages.ForEach(p => p.Dispose());
            }
        }
    }

    /// <summary>Draws the pages of a PDF file into pictures with pdftoppm.</summary>
    internal static class PdfPages
    {
        public static List<Image> Draw(string path, int dpi, string message)
        {
            var dir = Path.Combine(Path.GetTempPath(), "pdfpages-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var start = new ProcessStartInfo("pdftoppm", "-png -r " + dpi + " \"" + path + "\" \"" + Path.Combine(dir, "page") + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (var process = Process.Start(start))
                {
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new IOException(message + Environment.NewLine + error);
                    }
                }
                // pdftoppm numbers the pages with as many digits as the last one has.
                var pages = new List<Image>();
                foreach (var file in Directory.GetFiles(dir, "page-*.png").OrderBy(f => f.Length).ThenBy(f => f, StringComparer.Ordinal))
                {
                    using (var loaded = Image.FromFile(file))
                    {
                        pages.Add(new Bitmap(loaded));
                    }
                }
                return pages;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
