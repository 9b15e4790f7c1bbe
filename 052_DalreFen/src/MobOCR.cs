/*
 * FileOcr runs a staged OCR pipeline over one PDF and stops at the first stage after which
 * Faktura.Check() passes. The stages are the PDF text-layer engine, then Tesseract on converted
 * page images, then, if enabled, Tesseract again after full conversion. Each stage adds a
 * ResultsItem to Results, and the analyzer always receives every non-error result gathered so far,
 * not just the newest. OcrMainClass owns the engines, temp directory and lookup lists that FileOcr
 * reads, and re-raises engine messages as its own OcrEvent. Tools reads barcodes on a PDF's first
 * page to tell separator pages from normal ones.
 */
using Common.Functions;
using DalreFen.Analizers;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.Core.Events;
using DalreFen.Core.Interfaces;
using DalreFen.Core.Items;
using DalreFen.Core.OcrEngines;
using DalreFen.DaneFaktury;
using DalreFen.ExtApi;
using DalreFen.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using ZXing;

namespace DalreFen
{
    public class FileOcr
    {
        private readonly Stopwatch timer = new();
        /// <summary>
        /// Holds one entry per engine tried, joined with "&gt;" into the final event, for example
        /// "PdfOcrConvert&gt;Tesseract".
        /// </summary>
        private readonly List<string> infos = new();
        private readonly IOcrMainClass main;

        private readonly string file = string.Empty;
        private readonly string nip = string.Empty;

        /// <summary>
        /// Cleared only when FakturaOCR starts a new invoice. When an existing Faktura is passed
        /// in, earlier results stay, and they count toward PdfQuality and the next analysis.
        /// </summary>
        public List<ResultsItem> Results { get; set; } = new List<ResultsItem>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal bu = 0;

        public decimal PdfQuality { get => bu; set => bu = value; }
        public TimeSpan CzasDzialania { get => timer.Elapsed; }
        public Faktura Faktura { get; private set; } = null;
        public string Error { get; private set; } = string.Empty;
        /// <summary>
        /// Strips CRLF pairs from the formatted XML. Both properties return an empty string while
        /// Faktura is null.
        /// </summary>
        public string FakturaXml { get => FakturaXmlFormatted.Replace("\r\n", ""); }
        public string FakturaXmlFormatted { get => Faktura == null ? string.Empty : Serialization.SerializeToString(Faktura); }
        public string DocIndex { get; set; } = string.Empty;

        public FileOcr(IOcrMainClass main, string file, string nip)
        {
            this.main = main;
            this.file = file;
            this.nip = nip;
        }

        /// <summary>
        /// Any exception, including a non-PDF file, is caught; it sets Error to the file name,
        /// message, source and stack trace, and the method returns false. Passing f continues an
        /// existing invoice: the timer is not restarted and Results is not cleared.
        /// </summary>
        public bool FakturaOCR(OcrParams settings, Faktura f = null)
        {
            try
            {
                infos.Clear();

                if (!PdfValidator.IsPdf(file)) throw new Exception("Plik " + file + " nie jest PDF");
                if (f == null)
                {
                    Faktura = new Faktura();
                    timer.Reset();
                    timer.Start();

                    Results.Clear();
                }
                else
                {
                    Faktura = f;
                    Faktura.MultiPage = 1;
                }

                // Built before the text-layer pass, but Init only runs if that pass fails, so a
                // PDF with a usable text layer never gets page images.
                PdfConverter pdfConverter = new(file, 300, main.OcrEngines[OcrEngine.Tesseract])
                {
                    RodzajFiltrowania = settings.RodzajFiltrowania
                };

                using (ItemAnalizer a = new(Faktura, main.NipPrefix, main.SlownikService, main.PowiatyNrRej))
                {
                    // #####################################
                    // #       Konwersja PDFO
                    // #####################################
                    List<InvoiceItem> img = new() { new InvoiceItem("", file, settings.Language) };

                    bool pdfOk = DoAnalize(a, img, settings.IsSale, nip, OcrEngine.PdfOcrConvert, OcrParamFlag.Default);

                    // #####################################
                    // #       Konwersja PDF > PNG includelayer
                    // #####################################
                    if (!pdfOk)
                    {
                        // Renders the PDF into TmpDir. A failed conversion throws with the
                        // converter's error details, which the outer catch turns into Error.
                        pdfConverter.Init(main.TmpDir, settings.Language);
                        if (!pdfConverter.PdfConvertResult.Ok)
                        {
                            throw new Exception($"Błąd konwersji pdf do image [1]\n{pdfConverter.Error.Message}\n{pdfConverter.Error.StackTrace}\n{pdfConverter.Error.Source}");
                        }

                        if (!pdfOk)
                        {
                            pdfConverter.PdfConvertResult.SetOctSource(true);
                            pdfOk = DoAnalize(a, pdfConverter.PdfConvertResult.InvoiceItems, settings.IsSale, nip, OcrEngine.Tesseract, OcrParamFlag.InverseQuality);
                        }

                        if (!pdfOk)
                        {
                            if (settings.SecondThread)
                            {
                                pdfConverter.DoConvert(); // do pelnego oprzetwarzania
                                if (!pdfConverter.PdfConvertResult.Ok)
                                    throw new Exception(Common.Functions.Tools.ToErrorMsg(pdfConverter.Error));

                                pdfConverter.PdfConvertResult.SetOctSource(false);
                                // throwError is true only here, so an error result from this last
                                // stage becomes an exception and FakturaOCR returns false. This
                                // call's Check result is ignored, so FakturaOCR can return true
                                // with a Faktura that did not pass Check.
                                DoAnalize(a, pdfConverter.PdfConvertResult.InvoiceItems, settings.IsSale, nip, OcrEngine.Tesseract, OcrParamFlag.MedQuality, true);
                            }
                        }
                    }
                }

                timer.Stop();
                // If no stage produced a non-null result, Results is empty and Max throws
                // InvalidOperationException, which the catch turns into a false return. Example:
                // qualities 0.8734 and 0.91 give PdfQuality 0.91.
                PdfQuality = (decimal)Math.Round(Results.Max(q => q.Quality), 2);

                // usuwanie wszystkich plikow
                pdfConverter.DeleteImages();
                pdfConverter.Dispose();
                main.AddEvent(string.Format("Przetworzono plik: {0}, Info: {1}, Filtr: {2}, Czas rozpoznania: {3} ###> OK", file, string.Join(">", this.infos), settings.RodzajFiltrowania, CzasDzialania), false);

                return true;
            }
            catch (Exception ex)
            {
                Error = "Plik: " + this.file + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Only the PdfOcrConvert and Tesseract engines are handled. Any other ocrType leaves
        /// result null and returns false without adding to Results.
        /// </summary>
        private bool DoAnalize(ItemAnalizer a, List<InvoiceItem> pages, bool sale, string nip, OcrEngine ocrType, OcrParamFlag p, bool throwError = false)
        {
            ResultsItem result = null;
            infos.Add(string.Format("{0}", ocrType));

            switch (ocrType)
            {
                case OcrEngine.PdfOcrConvert:
                    result = main.OcrEngines[OcrEngine.PdfOcrConvert].RecognizeImage(pages, p);
                    break;
                case OcrEngine.Tesseract:
                    result = main.OcrEngines[OcrEngine.Tesseract].RecognizeImage(pages, p);
                    break;
            }

            if (result == null) return false;
            // The result is added before its error check, so error results still count in Results
            // and PdfQuality, but the filter below keeps them out of analysis.
            Results.Add(result);

            if (Results.Count == 0) throw new Exception("Brak rezulatatów OCR " + ocrType.DescriptionAttr());
            if (result.IsError)
            {
                if (throwError) throw new Exception("Błąd wyników [" + ocrType.DescriptionAttr() + "]\n" + result.Error);
                return false;
            }
            // The analyzer fills the shared Faktura, and Check on that object decides whether the
            // pipeline stops.
            a.StartAnalize(Results.Where(x => !x.IsError).ToList(), nip, sale);
            return Faktura.Check();
        }
    }

    public class OcrMainClass : IOcrMainClass, IDisposable
    {
        public Dictionary<OcrEngine, IOcr> OcrEngines { get; private set; }
        public string VersionDll { get => Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        public string Error { get; private set; } = string.Empty;
        public bool MoveToErrorDir { get; set; } = false;
        public List<string> NipPrefix { get; private set; }
        /// <summary>
        /// Copied into each engine only in the constructor. A value set later does not reach the
        /// engines.
        /// </summary>
        public int ThreadCounts { get; set; } = Environment.ProcessorCount;
        public SlownikApi SlownikService { get; private set; }
        public string TmpDir { get; set; } = string.Empty;
        public List<string> PowiatyNrRej { get; private set; }

        public OcrMainClass()
        {
            SlownikService = new SlownikApi();

            NipPrefix = Loaders.LoadNipsPrefix();     // lista prefixow NIP-ow
            PowiatyNrRej = Loaders.GetPowiatyList();        // nr. rejestracyjne

            // SetTmpPath creates the directory; this default path is only stored, and the engines
            // keep this string even if SetTmpPath is called later.
            TmpDir = Path.Combine(Path.GetTempPath(), "MobOcr");
            OcrEngines = new Dictionary<OcrEngine, IOcr>
            {
                { OcrEngine.Tesseract, new TesseractEngine() },
                { OcrEngine.PdfOcrConvert, new PdfLayerTextEngine() }
            };

            // Every engine's OcrEvent is routed through AddEvent, so subscribers see engine
            // messages as coming from this class, with an empty docIndex.
            foreach (KeyValuePair<OcrEngine, IOcr> keyValue in OcrEngines)
            {
                // ReSharper disable once PossibleNullReferenceException
                keyValue.Value.OcrEvent += this.Ocr_OcrEvent;
                keyValue.Value.ThreadCount = ThreadCounts;
                keyValue.Value.TmpDir = TmpDir;
            }
        }

        public event OcrEventHandler OcrEvent;

        private void Ocr_OcrEvent(object sender, OcrEvent e)
        {
            this.AddEvent(e.Msg, e.IsError);
        }

        /// <summary>
        /// The null-conditional call skips raising when nobody has subscribed.
        /// </summary>
        protected virtual void OnOcrEvent(OcrEvent e) => OcrEvent?.Invoke(this, e);

        public void SetTmpPath(string tmpPth)
        {
            TmpDir = tmpPth;
            Directory.CreateDirectory(TmpDir);
        }
        public void AddEvent(string msg, bool isError, string docIndex = "")
        {
            OcrEvent ev = new(msg, isError, docIndex);
            this.OnOcrEvent(ev);
        }
        public void AddStatistic(int ilosc, string klucz_biura, string nip)
        {
            SlownikService.AddStats(ilosc, klucz_biura, nip);
        }
        public string LoadImg(System.Drawing.Image img)
        {
            return OcrEngines[OcrEngine.Tesseract].GetTextResult(img);
        }
        public string LoadImg(string imgFile)
        {
            return OcrEngines[OcrEngine.Tesseract].GetTextResult(imgFile);
        }

        /// <summary>
        /// Deletes only top-level files and ignores files that cannot be deleted.
        /// Directory.GetFiles throws if TmpDir does not exist.
        /// </summary>
        public void CleadTmpDir()
        {
            string[] files = Directory.GetFiles(TmpDir);
            foreach (string file in files)
            {
                try { File.Delete(file); } catch { }
            }
        }
        /// <summary>
        /// Drops every reference and empties the engine dictionary. Later use of OcrEngines on this
        /// instance throws NullReferenceException, including from a FileOcr built with it.
        /// </summary>
        public void Dispose()
        {
            this.SlownikService = null;
            this.NipPrefix = null;
            this.PowiatyNrRej = null;
            this.OcrEngines.Clear();
            this.OcrEngines = null;
        }
    }

    public static class Tools
    {
        /// <summary>
        /// Any decode failure is swallowed and reported as TypStrony.Normalna.
        /// </summary>
        public static TypStrony IsSkanStartStop(string pdfFile, string tmpDir)
        {
            PdfConverter pdfConverter = new(pdfFile, 300);
            string firstPage = pdfConverter.GetFirstPage(tmpDir);
            // Image.FromFile keeps the file locked until the bitmap is disposed, which is why
            // disposal comes before DeleteImages.
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(firstPage);

            BarcodeReader reader = new();
            reader.Options.PossibleFormats = new List<ZXing.BarcodeFormat>
            {
                ZXing.BarcodeFormat.QR_CODE,
                ZXing.BarcodeFormat.CODE_39,
                ZXing.BarcodeFormat.CODE_128
            };
            reader.Options.UseCode39ExtendedMode = true;
            reader.Options.AssumeGS1 = true;

            TypStrony typStrony = TypStrony.Normalna;
            try
            {
                ZXing.Result[] results = reader.DecodeMultiple(bitmap);
                typStrony = FindTypStrony(results);
            }
            catch { }

            bitmap.Dispose();
            pdfConverter.DeleteImages();
            return typStrony;
        }

        /// <summary>
        /// Barcodes are checked in decode order, case-insensitively, and the first recognized text
        /// wins. Unknown texts are skipped. Example: texts "ABC" then "skanstop" give SkanStop. A
        /// null array or no match gives Normalna.
        /// </summary>
        private static TypStrony FindTypStrony(ZXing.Result[] result)
        {
            if (result == null) return TypStrony.Normalna;

            foreach (ZXing.Result item in result)
            {
                switch (item.Text.ToUpper())
                {
                    case "SKANSTART":
                        return TypStrony.SkanStart;
                    case "SKANSTOP":
                        return TypStrony.SkanStop;
                    case "SKANSTART-2":
                        return TypStrony.SkanStart2;
                }
            }
            return TypStrony.Normalna;
        }
    }
}
