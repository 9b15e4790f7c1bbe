/*
 * End-to-end checks of invoice recognition. Each test builds a PDF with Pliki, runs it through
 * FileOcr, a single engine or ItemAnalizer, and asserts the fields read into Faktura. The tests
 * share the UslugiLokalne fixture through the "Uslugi" collection, so VAT-status and dictionary
 * calls reach the local listener. Some tests seed its CzynniVat or WzorceJson and later read its
 * Zapytania log. Czytaj is the common path: a fresh OcrMainClass with a temp folder under
 * Pliki.Dir, then FileOcr with the NIP the generated invoices give for the buyer, then an
 * assertion that FakturaOCR succeeded, with its Error as the message.
 */
using DalreFen.Analizers;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.Core.Items;
using DalreFen.Core.OcrEngines;
using DalreFen.DaneFaktury;
using DalreFen.ExtApi;
using DalreFen.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace DalreFen.Tests
{
    [Collection("Uslugi")]
    public class FakturaOcrTests
    {
        /// <summary>
        /// The issue date is fixed once per run at 20 days before today; DateTime.Today keeps it at
        /// midnight, which lets it compare equal to the parsed DataVal.
        /// </summary>
        static readonly DateTime Wyst = DateTime.Today.AddDays(-20);
        readonly UslugiLokalne uslugi;

        public FakturaOcrTests(UslugiLokalne uslugi)
        {
            this.uslugi = uslugi;
        }

        static FileOcr Czytaj(string pdf)
        {
            // The returned FileOcr outlives the disposed OcrMainClass; callers only read its
            // Faktura and Results afterwards.
            using (var main = new OcrMainClass())
            {
                main.SetTmpPath(Path.Combine(Pliki.Dir, "tmp"));
                var ocr = new FileOcr(main, pdf, "6770317026");
                Assert.True(ocr.FakturaOCR(new OcrParams(false)), ocr.Error);
                return ocr;
            }
        }

        static string[] Pozycje(Faktura f)
        {
            // Each position becomes "rate:net:vat" in invariant culture, e.g. "23:1000.00:230.00".
            // Decimals keep the scale the reader gave them, so 0 and 0.00 are different strings.
            return f.PozycjeFvat.PozycjaNr.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}", p.StawkaVat, p.KwotaNetto, p.KwotaVat)).ToArray();
        }

        [Fact]
        public void FakturaZWarstwaTekstowa()
        {
            // With a text-layer PDF the fields come from the PDF's own text; NumerKonta is
            // expected as the printed account number with its spaces removed.
            Faktura f = Czytaj(Pliki.Pdf("fv.pdf", Pliki.Faktura(Wyst, Wyst.AddDays(14)))).Faktura;

            Assert.Equal("5254061516", f.Kontrahent.NIP);
            Assert.Equal("FV/123/2026", f.NrFaktury.NrFaktury);
            Assert.Equal(Wyst, f.Data.DataVal);
            Assert.Equal(Wyst, f.DataDostawy.DataVal);
            Assert.Equal(Wyst.AddDays(14), f.Termin.DataVal);
            Assert.Equal("przelew", f.Platnosc.Platnosc);
            Assert.Equal("PLN", f.Currency);
            Assert.Equal(new[] { "23:1000.00:230.00", "5:200.00:10.00" }, Pozycje(f));
            Assert.Equal("61109010140000071219812874", f.NumerKonta.Text);
        }

        [Fact]
        public void FakturaZeSkanuPrzezTesseract()
        {
            // The text PDF is rendered to a 300 dpi PNG by Ghostscript and wrapped back into an
            // image-only PDF, so the text can only come from OCR of the picture.
            string skan = Pliki.PdfZObrazu("skan.pdf", Pliki.Png(Pliki.Pdf("fv-do-skanu.pdf", Pliki.Faktura(Wyst, Wyst.AddDays(14)))));

            FileOcr ocr = Czytaj(skan);

            // At least one Tesseract result without error must be present, showing the picture
            // itself was recognised.
            Assert.Contains(ocr.Results, r => r.Engine == OcrEngine.Tesseract && !r.IsError);
            Assert.Equal("5254061516", ocr.Faktura.Kontrahent.NIP);
            Assert.Equal("FV/123/2026", ocr.Faktura.NrFaktury.NrFaktury);
            Assert.Equal(Wyst, ocr.Faktura.Data.DataVal);
            Assert.Equal(new[] { "23:1000.00:230.00", "5:200.00:10.00" }, Pozycje(ocr.Faktura));
        }

        /// <summary>
        /// Tesseract's TSV lies in the page's own folder, not at the top of the OCR temp folder,
        /// which CleadTmpDir and "OCR na żądanie" empty while other readers work.
        /// </summary>
        [Fact]
        public void TsvTesseractaWKataloguStrony()
        {
            // A folder of its own, so the file checks below see only this test's output.
            string tmp = Path.Combine(Pliki.Dir, "tmp-tsv");
            string skan = Pliki.PdfZObrazu("skan-tsv.pdf", Pliki.Png(Pliki.Pdf("fv-tsv.pdf", Pliki.Faktura(Wyst, Wyst))));
            using (var strony = new PdfConverter(skan, 150))
            {
                strony.Init(tmp, Languages.Polish);
                // Pages are rendered at 150 dpi into tmp, and the engine is given the same folder
                // as TmpDir.
                ResultsItem wynik = new TesseractEngine { TmpDir = tmp }.RecognizeImage(strony.PdfConvertResult.InvoiceItems, OcrParamFlag.NONE);

                Assert.False(wynik.IsError, wynik.Error);
                Assert.Empty(Directory.GetFiles(tmp));
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(strony.PdfConvertResult.InvoiceItems[0].ImgFile), "*.tsv"));
            }
        }

        [Fact]
        public void KartySkanStartIZwyklaStrona()
        {
            // A 600×600 QR code holding SKANSTART is saved as PNG and wrapped in an image PDF. It
            // must be taken as a scan-start card, while an ordinary text invoice page must come
            // out Normalna.
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = 600, Height = 600 } };
            string png = Path.Combine(Pliki.Dir, "skanstart.png");
            using (var bmp = writer.Write("SKANSTART"))
                bmp.Save(png, ImageFormat.Png);

            Assert.Equal(TypStrony.SkanStart, DalreFen.Tools.IsSkanStartStop(Pliki.PdfZObrazu("skanstart.pdf", png), Pliki.Dir));
            Assert.Equal(TypStrony.Normalna, DalreFen.Tools.IsSkanStartStop(Pliki.Pdf("strona.pdf", Pliki.Faktura(Wyst, Wyst)), Pliki.Dir));
        }

        /// <summary>
        /// The analysers stand in DalreFen, whichever assembly drives ItemAnalizer.
        /// </summary>
        [Fact]
        public void AnalizatoryZnalezioneGdyWolaInnyModul()
        {
            string pdf = Pliki.Pdf("fv-analiza.pdf", Pliki.Faktura(Wyst, Wyst.AddDays(14)));
            // Only the text-layer engine runs here, and ItemAnalizer is driven directly rather
            // than through FileOcr.
            ResultsItem wynik = new PdfLayerTextEngine().RecognizeImage(new List<InvoiceItem> { new InvoiceItem(string.Empty, pdf) }, OcrParamFlag.NONE);
            var f = new Faktura();

            new ItemAnalizer(f, Loaders.LoadNipsPrefix(), new SlownikApi(), Loaders.GetPowiatyList()).StartAnalize(new List<ResultsItem> { wynik }, "6770317026", false);

            Assert.Equal("5254061516", f.Kontrahent.NIP);
        }

        /// <summary>
        /// An English invoice: the seller's tax number after "TIN" in groups of digits is read
        /// whole, not cut after nine digits.
        /// </summary>
        [Fact]
        public void AngielskaFakturaNumerPodatkowyPoTin()
        {
            // The seller's TIN is printed in groups 525 406 15 16 and must come out as the ten
            // joined digits. The buyer's TIN on the same line is a different number.
            string pdf = Pliki.Pdf("fv-en.pdf", new List<(double, double, string)>
            {
                (40, 60, "INVOICE No FV/7/2026"),
                (40, 90, $"Invoice date: {Pliki.D(Wyst)}"),
                (40, 140, "Seller: ABC Services Ltd"), (320, 140, "Buyer: Biuro Rachunkowe Lux"),
                (40, 155, "TIN: 525 406 15 16"), (320, 155, "TIN: 677 031 70 26"),
                (40, 200, "1"), (60, 200, "Accounting services"), (460, 200, "1 000,00"),
                (40, 230, "Total amount: 1 000,00 PLN"),
            });
            ResultsItem wynik = new PdfLayerTextEngine().RecognizeImage(new List<InvoiceItem> { new InvoiceItem(string.Empty, pdf) }, OcrParamFlag.NONE);
            // Tags the result as English before analysis, overwriting whatever languages the
            // engine set.
            wynik.Lang = new[] { Languages.En };
            var f = new Faktura();

            new ItemAnalizer(f, Loaders.LoadNipsPrefix(), new SlownikApi(), Loaders.GetPowiatyList()).StartAnalize(new List<ResultsItem> { wynik }, "6770317026", false);

            Assert.Equal("5254061516", f.Kontrahent.NIP);
        }

        /// <summary>
        /// A seller outside VAT (MF answers N) with no VAT rows: the invoice total becomes one
        /// non-taxable position; a registered seller is told apart.
        /// </summary>
        [Fact]
        public void StatusVatSprzedawcyBezVat()
        {
            // Marks 5254061516 as an active VAT payer in the fixture. The invoice's seller,
            // 9511827113, is absent, so the listener answers N for it. The set is never cleared,
            // so later tests in the collection see this entry too.
            uslugi.CzynniVat.Add("5254061516");
            string pdf = Pliki.Pdf("np.pdf", new List<(double, double, string)>
            {
                (40, 60, "Faktura nr FA/5/2026"),
                (40, 90, $"Data wystawienia: {Pliki.D(Wyst)}   Termin płatności: {Pliki.D(Wyst.AddDays(7))}"),
                (40, 140, "Sprzedawca: Jan Nowak Szkolenia"), (320, 140, "Nabywca: Biuro Rachunkowe Lux"),
                (40, 155, "NIP: 951-182-71-13"), (320, 155, "NIP: 677-031-70-26"),
                (40, 200, "1"), (60, 200, "Szkolenie BHP"), (460, 200, "500,00"),
                (40, 230, "Razem do zapłaty: 500,00 zł"),
            });

            Faktura f = Czytaj(pdf).Faktura;

            Assert.Equal(new[] { "NP:500.00:0" }, Pozycje(f));
            // The log shows the VAT status was actually asked for the seller's digits, with the
            // dashes gone.
            Assert.Contains(uslugi.Zapytania, z => z.StartsWith("POST /vat") && z.Contains("9511827113"));
            // The NIP added above is answered C, so CheckStatusVat returns true.
            Assert.True(new StatusVatChecker().CheckStatusVat("5254061516"));
        }

        /// <summary>
        /// The number is found only by the pattern the dictionary service keeps for the seller's NIP;
        /// the office's statistics reach the service.
        /// </summary>
        [Fact]
        public void SlownikWzorcowIStatystyki()
        {
            // Seeds one pattern for the seller NIP. After JSON unescaping the regex is
            // ZX-\d{4}-\d{6}, which matches ZX-2026-000123, whose 2+1+4+1+6 = 14 characters agree
            // with Dlugosci.
            uslugi.WzorceJson["5254061516"] = "[{\"Wzorzec\":\"ZX-\\\\d{4}-\\\\d{6}\",\"Dlugosci\":[14],\"Czestotliwosc\":5,\"SlowaKluczowe\":[\"Dokument\"]}]";
            // This header replaces the usual FV/123/2026 line, so the number appears only after
            // the keyword Dokument.
            string pdf = Pliki.Pdf("wzorzec.pdf", Pliki.Faktura(Wyst, Wyst.AddDays(14), "Dokument ZX-2026-000123"));

            using (var main = new OcrMainClass())
            {
                var ocr = new FileOcr(main, pdf, "6770317026");
                Assert.True(ocr.FakturaOCR(new OcrParams(false)), ocr.Error);
                // The statistic is sent while OcrMainClass is still alive inside the using block.
                main.AddStatistic(1, "BIURO-7", "6770317026");

                Assert.Equal("ZX-2026-000123", ocr.Faktura.NrFaktury.NrFaktury);
            }
            Assert.Contains(uslugi.Zapytania, z => z.StartsWith("GET /api/PatternsByNIP?nip=5254061516"));
            Assert.Contains(uslugi.Zapytania, z => z.StartsWith("POST /api/AddStatistic") && z.Contains("BIURO-7") && z.Contains("6770317026"));
            // Removing the pattern makes the shared fixture answer 404 for this NIP again in later
            // tests.
            uslugi.WzorceJson.Remove("5254061516");
        }
    }
}
