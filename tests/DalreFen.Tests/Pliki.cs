/*
 * Builds the input files for the OCR tests under one fresh temp folder per run. Pdf draws text
 * lines at given points on an A4 page, Png rasterizes a PDF's first page with Ghostscript, and
 * PdfZObrazu places such a picture on a new page, so Pdf, then Png, then PdfZObrazu yields a
 * scan-like image-only PDF. Faktura and D supply the invoice layout and the dd.MM.yyyy dates that
 * the tests also use in their expectations. The static constructor installs the DejaVu resolver
 * before any drawing, so the XFont calls in Pdf have a source of font bytes.
 */
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DalreFen.Tests
{
    /// <summary>
    /// Pliki dla testów: PDF z warstwą tekstową (tekst w podanych punktach strony A4), PDF ze
    /// zdjęciami stron (jak ze skanera) i strona wyrenderowana Ghostscriptem.
    /// </summary>
    static class Pliki
    {
        /// <summary>
        /// Resolves every family and style to the first DejaVuSans.ttf found under
        /// /usr/share/fonts. The file path serves as the face name, which GetFont reads back as a
        /// file. First throws when no such file is installed.
        /// </summary>
        class DejaVu : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
                => new FontResolverInfo(Directory.GetFiles("/usr/share/fonts", "DejaVuSans.ttf", SearchOption.AllDirectories).First());
            public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
        }

        static Pliki()
        {
            // A resolver that is already installed is left in place.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVu();
        }

        /// <summary>
        /// A GUID folder per process keeps runs apart. It is created on first use and shared by all
        /// tests, which give their files different names.
        /// </summary>
        public static string Dir { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DalreFen.Tests", Guid.NewGuid().ToString("N"))).FullName;

        public static string D(DateTime d) => d.ToString("dd.MM.yyyy");

        public static string Pdf(string name, List<(double x, double y, string t)> teksty)
        {
            string path = Path.Combine(Dir, name);
            var doc = new PdfDocument();
            var page = doc.AddPage();
            // 595 × 842 points is A4. XGraphics measures y downward from the top edge, so larger y
            // values sit lower on the page.
            page.Width = XUnit.FromPoint(595);
            page.Height = XUnit.FromPoint(842);
            using (var g = XGraphics.FromPdfPage(page))
                foreach (var (x, y, t) in teksty)
                    g.DrawString(t, new XFont("DejaVu Sans", 9), XBrushes.Black, x, y);
            doc.Save(path);
            return path;
        }

        /// <summary>Obraz w lewym górnym rogu strony A4, w skali mieszczącej go na stronie.</summary>
        public static string PdfZObrazu(string name, string png)
        {
            string path = Path.Combine(Dir, name);
            var doc = new PdfDocument();
            var page = doc.AddPage();
            page.Width = XUnit.FromPoint(595);
            page.Height = XUnit.FromPoint(842);
            using (var g = XGraphics.FromPdfPage(page))
            using (var img = XImage.FromFile(png))
            {
                // Scales by the tighter of the two ratios: a 300 dpi A4 PNG of about 2480 × 3508
                // pixels gives k ≈ 0.24, filling the page.
                double k = Math.Min(595.0 / img.PixelWidth, 842.0 / img.PixelHeight);
                g.DrawImage(img, 0, 0, img.PixelWidth * k, img.PixelHeight * k);
            }
            doc.Save(path);
            return path;
        }

        /// <summary>Pierwsza strona PDF jako PNG (Ghostscript, 300 dpi).</summary>
        public static string Png(string pdf)
        {
            string png = Path.ChangeExtension(pdf, ".png");
            // Renders only page 1 as 300 dpi grayscale, and WaitForExit blocks until Ghostscript
            // has finished writing the file.
            using (var p = Process.Start(new ProcessStartInfo("gs", $"-q -dNOPAUSE -dBATCH -sDEVICE=pnggray -r300 -dFirstPage=1 -dLastPage=1 -sOutputFile=\"{png}\" \"{pdf}\"") { UseShellExecute = false }))
                p.WaitForExit();
            return png;
        }

        /// <summary>
        /// Faktura zakupu od "ABC Usługi" (NIP 525-406-15-16) dla biura (NIP 677-031-70-26): dwie
        /// stawki VAT, termin 14 dni, przelew na rachunek 61 1090 1014 0000 0712 1981 2874.
        /// </summary>
        public static List<(double, double, string)> Faktura(DateTime wyst, DateTime termin, string naglowek = "FAKTURA VAT nr FV/123/2026")
        {
            // Coordinates follow Pdf, with x from the left and y from the top. Each table row
            // shares one y so its columns line up, and the totals 1 200,00 + 240,00 = 1 440,00
            // agree with the rows.
            return new List<(double, double, string)>
            {
                (40, 60, naglowek),
                (40, 90, $"Data wystawienia: {D(wyst)}   Termin płatności: {D(termin)}"),
                (40, 105, $"Data sprzedaży: {D(wyst)}"),
                (40, 140, "Sprzedawca:"), (320, 140, "Nabywca:"),
                (40, 155, "ABC Usługi Sp. z o.o."), (320, 155, "Biuro Rachunkowe Lux"),
                (40, 170, "ul. Polna 1, 00-950 Warszawa"), (320, 170, "ul. Leśna 2, 30-001 Kraków"),
                (40, 185, "NIP: 525-406-15-16"), (320, 185, "NIP: 677-031-70-26"),
                (40, 230, "Lp"), (60, 230, "Nazwa"), (250, 230, "Netto"), (320, 230, "VAT %"), (380, 230, "Kwota VAT"), (460, 230, "Brutto"),
                (40, 250, "1"), (60, 250, "Usługa księgowa"), (250, 250, "1 000,00"), (320, 250, "23%"), (380, 250, "230,00"), (460, 250, "1 230,00"),
                (40, 265, "2"), (60, 265, "Książka"), (250, 265, "200,00"), (320, 265, "5%"), (380, 265, "10,00"), (460, 265, "210,00"),
                (40, 290, "Razem:"), (250, 290, "1 200,00"), (380, 290, "240,00"), (460, 290, "1 440,00"),
                (40, 320, "Forma płatności: przelew"),
                (40, 335, "Nr konta: 61 1090 1014 0000 0712 1981 2874"),
                (40, 350, "Do zapłaty: 1 440,00 PLN"),
            };
        }
    }
}
