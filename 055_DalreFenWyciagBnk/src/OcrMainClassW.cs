/*
 * Extracts text from a PDF bank statement and passes it to WyciagAnalizer, which fills a
 * WyciagBankowy. WyciagOCR resets the per-file state, rejects non-PDF input and calls
 * AnalizePages. AnalizePages runs StartOcrEnignes and then the analyzer. StartOcrEnignes first
 * reads the PDF text layer; if that gives no result or an error, it converts the pages to images
 * in TmpDir and runs Tesseract instead. Messages from the engines and from this class go out
 * through OcrEvent, tagged with DocIndex. Any exception is caught in WyciagOCR, stored in Error
 * and Exception, and reported as a false return.
 */
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.Core.OcrEngines;
using DalreFen.WyciagBnk.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using DalreFen.Core.Items;

namespace DalreFen.WyciagBnk
{
    public class OcrMainClassW : IDisposable
    {
        /// <summary>
        /// Keyed by file path; each tuple pairs a result's Quality with its TxtRazem. It is
        /// recreated on every WyciagOCR call.
        /// </summary>
        public Dictionary<string, List<Tuple<decimal, string>>> ResultTxt { get; set; }

        public string VersionDll { get => Assembly.GetExecutingAssembly().GetName().Version.ToString(); }

        /// <summary>
        /// Holds the recognition results of the current file. It is cleared per call, and
        /// WyciagAnalizer reads its first entry for the document language.
        /// </summary>
        protected List<ResultsItem> results = new List<ResultsItem>();
        public WyciagBankowy Wyciag { get; private set; } = null;
        public string Error { get; protected set; } = string.Empty;

        /// <summary>
        /// Set to true only when the input is rejected as not being a PDF.
        /// </summary>
        public bool MoveToErrorDir { get; set; } = false;

        public string DocIndex { get; set; } = string.Empty;

        private string currentFile = string.Empty;

        public string TmpDir { get; private set; } = string.Empty;
        public Exception Exception { get; private set; } = null;

        public OcrMainClassW()
        {
            TmpDir = Path.Combine(Path.GetTempPath(), "MobOcrWyciag");
            // Creating a directory that already exists does nothing, so repeated construction is
            // harmless.
            Directory.CreateDirectory(TmpDir);
        }

        public bool WyciagOCR(string file)
        {
            try
            {
                // Reset first so the flag from a previous file does not carry over to this one.
                MoveToErrorDir = false;
                if(!file.IsPdf())
                {
                    MoveToErrorDir = true;
                    throw new Exception("Plik nie jest PDF");
                }

                // Fresh statement and result containers for each file, so no data from an earlier
                // file is mixed in.
                Wyciag = new WyciagBankowy();
                results.Clear();
                ResultTxt = new Dictionary<string, List<Tuple<decimal, string>>>();
                PdfConverter converter = new PdfConverter(file, 300);
                // Must be set before AnalizePages, because StartOcrEnignes uses it as the item
                // path and as the ResultTxt key.
                currentFile = file;

                AnalizePages(converter);

                AddEvent("Przetworzono plik: " + file, false);
                return true;
            }
            catch (Exception ex)
            {
                // Failures from conversion, recognition and analysis all end up here, with file
                // path, message, source and stack trace joined by newlines.
                Error = "Plik: " + file + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace;
                Exception = ex;
                AddEvent("Błąd: " + ex.Message, false);
                return false;
            }

        }

        private void AnalizePages(PdfConverter converter)
        {
            // The analyzer writes directly into the shared Wyciag instance and is disposed once
            // analysis ends.
            using (WyciagAnalizer analizer = new WyciagAnalizer(Wyciag))
            {
                // Recognition must finish first, because StartAnalize reads the results list it
                // fills.
                StartOcrEnignes(converter);
                analizer.StartAnalize( results);
            }
        }

        private void StartOcrEnignes(PdfConverter pdfConverter)
        {
            List<InvoiceItem> invoiceItems = new List<InvoiceItem>();
            // The whole file is submitted as a single item to the text-layer engine.
            invoiceItems.Add(new InvoiceItem(currentFile, currentFile, new Languages[1]));
            PdfLayerTextEngine ocr = new PdfLayerTextEngine();
            ocr.OcrEvent += Ocr_OcrEvent;
            var _result = ocr.RecognizeImage(invoiceItems, OcrParamFlag.NONE);
            // Falls back to image OCR when the text layer yields nothing usable.
            if (_result == null || _result.IsError)
            {
                AddEvent(_result?.Error ?? string.Empty, true);
                AddEvent("Plik zostanie przetworzony przez OCR - proces potrwa dłuzej.", false);
                TesseractEngine ocrTess = new TesseractEngine();
                ocrTess.OcrEvent += Ocr_OcrEvent;

                List<InvoiceItem> invoiceItemsTess = new List<InvoiceItem>();
                // The converter is initialized and run only on this fallback path, so the image
                // conversion cost is paid only when the text layer fails.
                pdfConverter.Init(TmpDir, new Languages[1]);
                pdfConverter.DoConvert();
                // A failed conversion throws, which aborts the file through the catch in
                // WyciagOCR.
                if (!pdfConverter.PdfConvertResult.Ok) throw new Exception("Błąd konwersji pdf do image \n" + Common.Functions.Tools.ToErrorMsg(pdfConverter.Error));

                invoiceItemsTess.AddRange(pdfConverter.PdfConvertResult.InvoiceItems);
                _result = ocrTess.RecognizeImage(invoiceItemsTess, OcrParamFlag.NoSave);
                invoiceItemsTess = null;
            }

            results.Add(_result);
            if (_result !=null) AddResultToDictionary(_result);
            // Any result carrying an error aborts processing with that error's message.
            if (results.Count == 0) throw new Exception("Brak rezulatatów OCR'a");
            foreach (var result in results)
            {
                if (result.IsError) throw new Exception(result.Error);
            }
        }

        /// <summary>
        /// If the path already has an entry, the new tuple is appended instead of replacing the
        /// existing list.
        /// </summary>
        private void AddResultToDictionary(ResultsItem results)
        {
            if (ResultTxt == null) ResultTxt = new Dictionary<string, List<Tuple<decimal, string>>>();
            if(ResultTxt.TryGetValue(currentFile,out List<Tuple<decimal, string>> list))
            {
                list.Add(new Tuple<decimal, string>(results.Quality, results.TxtRazem));

            }
            else
            {
                list = new List<Tuple<decimal, string>>() { new Tuple<decimal, string>(results.Quality, results.TxtRazem) };
                ResultTxt.Add(currentFile, list);
            }

        }

        public void Dispose()
        {
            this.Wyciag = null;
        }

        public delegate void OcrEventHandler(object sender, Core.Events.OcrEvent e);

        public event OcrEventHandler OcrEvent;

        protected void OnOcrEvent(Core.Events.OcrEvent e)
        {
            OcrEvent?.Invoke(this, e);
        }

        protected void AddEvent(string msg, bool is_error)
        {
            // Every outgoing message carries the current DocIndex so subscribers can tell
            // documents apart.
            Core.Events.OcrEvent evt = new Core.Events.OcrEvent(msg, is_error, this.DocIndex);
            OnOcrEvent(evt);
        }

        /// <summary>
        /// Relays engine messages so subscribers to this class also receive them.
        /// </summary>
        protected void Ocr_OcrEvent(object sender, Core.Events.OcrEvent e)
        {
            AddEvent(e.Msg, e.IsError);
        }
    }
}
