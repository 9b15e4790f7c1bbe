/*
 * Tests the PDF helpers on files made in a temporary folder: images to PDF, PDF to images,
 * rebuilding through Ghostscript, merging, splitting, validation and password protection. MakePdf
 * writes PDFs with PDFsharp whose pages differ only by width. PageWidths reads those widths back
 * rounded to whole points, so page order and count are checked by comparing width arrays. Each
 * test instance gets its own folder, created in the constructor and deleted with all its contents
 * by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Common.PDF.Tests
{
    public class PdfJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CommonPdfTests_" + Guid.NewGuid().ToString("N"));

        public PdfJobsTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A white bitmap of the given size with a black rectangle over its middle half in each
        /// direction.
        /// </summary>
        static Bitmap Picture(int width, int height)
        {
            var b = new Bitmap(width, height);
            using (var g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, width / 4, height / 4, width / 2, height / 2);
            }
            return b;
        }

        /// <summary>A PDF of the given page widths (points), made with PDFsharp.</summary>
        string MakePdf(string name, params double[] widths)
        {
            string file = Path.Combine(dir, name);
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (double w in widths)
                {
                    var page = doc.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(w);
                    page.Height = PdfSharp.Drawing.XUnit.FromPoint(400);
                }
                doc.Save(file);
            }
            return file;
        }

        static double[] PageWidths(string file)
        {
            // Import mode is enough to read the page sizes. Rounding lets the widths compare as
            // whole numbers.
            using (var doc = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                return doc.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => Math.Round(p.Width.Point)).ToArray();
        }

        [Fact]
        public void ObrazyDoPdfZAutoremIJezykiem()
        {
            var export = new ExportImages2Pdf(dir);
            // The last argument becomes the PDF author as text and is read back as '7'.
            export.Export(new List<Image> { Picture(400, 300), Picture(300, 400) }, "de-DE", 7);

            Assert.Equal(2, PageWidths(export.FileInfo.FullName).Length);
            Assert.Equal("7", PdfTools.GetAuthor(export.FileInfo.FullName));
            Assert.Equal("de-DE", PdfTools.GetLang(export.FileInfo.FullName));
        }

        [Fact]
        public void ObrazDoPdfPrzezPdfConverter()
        {
            string file = Path.Combine(dir, "obraz.pdf");
            string err = null;

            Assert.True(PdfConverter.DoConvert(Picture(400, 300), file, ref err), err);
            // On success DoConvert sets the error to an empty string rather than leaving it null.
            Assert.Equal(string.Empty, err);
            Assert.Single(PageWidths(file));
        }

        [Fact]
        public void PdfDoObrazowWRozdzielczosci()
        {
            string pdf = MakePdf("dwie.pdf", 144, 288);

            // At 100 dpi a 144-point page (2 inches) becomes 200 pixels wide, and a 288-point page
            // becomes 400 pixels wide.
            List<Image> images = Pdf2ImageConverter.DoConvert(100, pdf);

            Assert.Equal(new[] { 200, 400 }, images.Select(i => i.Width).ToArray());
        }

        [Fact]
        public void PdfPrzebudowanyZObrazowGhostscript()
        {
            string pdf = MakePdf("zrodlo.pdf", 144, 288);

            // The rebuilt file's name comes back through fileName, and the file keeps both pages.
            Assert.True(PdfConverter.DoConvert(pdf, dir, out string err, out string fileName), err);
            Assert.Equal(2, PageWidths(fileName).Length);
        }

        [Fact]
        public void ScalaPlikiWKolejnosciListy()
        {
            string output = Path.Combine(dir, "scalony.pdf");

            // Pages come out in list order: a.pdf's 100 and 200, then b.pdf's 300.
            PdfMerger.Merge(new List<string> { MakePdf("a.pdf", 100, 200), MakePdf("b.pdf", 300) }, output);

            Assert.Equal(new double[] { 100, 200, 300 }, PageWidths(output));
        }

        [Fact]
        public void DzieliNaStronyIOznaczaPliki()
        {
            string outDir = Path.Combine(dir, "podzial");
            Directory.CreateDirectory(outDir);
            var spliter = new PdfSpliter();

            // Splitting gives one file per page. The last argument is written as each file's
            // author and is read back as '11'.
            spliter.SplitPdf(outDir, MakePdf("trzy.pdf", 100, 200, 300), "en-EN", 5, 11);

            Assert.True(spliter.IsOk, string.Join("\n", spliter.Errors));
            Assert.Equal(new double[] { 100, 200, 300 }, spliter.Files.Select(f => PageWidths(f).Single()).ToArray());
            Assert.All(spliter.Files, f => Assert.Equal("11", PdfTools.GetAuthor(f)));
            Assert.All(spliter.Files, f => Assert.Equal("en-EN", PdfTools.GetLang(f)));
        }

        [Fact]
        public void WalidatorOdrzucaPlikBezEof()
        {
            string good = MakePdf("dobry.pdf", 100);
            string bad = Path.Combine(dir, "zly.pdf");
            // Keeping only the first 200 bytes cuts off the end of the file, including its
            // end-of-file marker.
            File.WriteAllBytes(bad, File.ReadAllBytes(good).Take(200).ToArray());

            var ok = new PdfValidator(good);
            ok.ValidateFile();
            ok.Close();
            var wrong = new PdfValidator(bad);
            Assert.Throws<ApplicationException>(() => wrong.ValidateFile());
            wrong.Close();
            string zlaWersja = Path.Combine(dir, "wersja.pdf");
            byte[] bajty = File.ReadAllBytes(good);
            // The first '-' is in the '%PDF-1.x' header, so the byte three past it is the minor
            // version digit, set here to 9.
            bajty[Array.IndexOf(bajty, (byte)'-') + 3] = (byte)'9';
            File.WriteAllBytes(zlaWersja, bajty);
            var wersja = new PdfValidator(zlaWersja);
            Assert.Throws<ApplicationException>(() => wersja.ValidateFile());
            wersja.Close();
        }

        [Fact]
        public void HasloChroniKopiePliku()
        {
            string pdf = MakePdf("jawny.pdf", 100);

            string secured = PdfTools.SetPassword(pdf, "tajne");

            Assert.NotEqual(pdf, secured);
            // Opening the copy without the password throws. With the password, its single page is
            // readable.
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(secured, PdfDocumentOpenMode.Import).Dispose());
            using (var doc = PdfReader.Open(secured, "tajne", PdfDocumentOpenMode.Import))
                Assert.Equal(1, doc.PageCount);
            // Deletes the whole folder holding the secured copy.
            Directory.Delete(Path.GetDirectoryName(secured), true);
        }
    }
}
