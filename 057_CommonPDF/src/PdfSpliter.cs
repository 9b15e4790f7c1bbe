/*
 * Splits a PDF into one file per page, or turns a single image into a one-page PDF, writing the
 * results into a given folder. Output paths accumulate in Files and error messages in Errors
 * across calls, and IsOk only ever goes from true to false, so one instance can gather results for
 * several inputs. A failure is recorded rather than thrown. SplitPdf tags each page file with
 * author and language, while SplitPdfExt copies a PDF whole without tagging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.Pdf;

namespace Common.PDF
{
    public class PdfSpliter
    {
        public List<string> Errors { get; private set; }
        public List<string> Files { get; private set; }
        /// <summary>
        /// Never reset to true, so after one failed call it stays false for the rest of the
        /// instance's life.
        /// </summary>
        public bool IsOk { get; private set; } = true;

        public PdfSpliter()
        {
            Errors = new List<string>();
            Files = new List<string>();
        }

        /// <summary>
        /// n is written into every PDF output name ahead of the page index. When author is null,
        /// PDFs get an empty Author and images get -1.
        /// </summary>
        public void SplitPdf(string dir, string pdf_file, string lang, int n, int? author = null, string defaultFileName = "")
        {
            FileInfo fi = new FileInfo(pdf_file);
            if (string.IsNullOrEmpty(defaultFileName))
            {
                defaultFileName = "scan";
            }
            try
            {
                switch (fi.Extension.ToLower())
                {
                    case ".pdf":
                        // Remembers where this call's entries start, so only the files produced
                        // now get tagged below.
                        int first = Files.Count;
                        using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                        {
                            processor.LoadDocument(pdf_file);
                            int n_pages = processor.Document.Pages.Count;
                            if (n_pages == 1)
                            {
                                // A single page is copied as is, and its name ends in n followed
                                // by 1; for example, n 4 gives "..._41.pdf".
                                string dest_file = Path.Combine(dir, string.Format("{0}_{1:ddMMyyyy}_{2:hhmmss}_{3}1.pdf",
                                                                                                        defaultFileName,
                                                                                                        DateTime.Now,
                                                                                                        DateTime.Now,
                                                                                                        n));
                                // File.Copy throws when dest_file already exists, and the message
                                // ends up in Errors.
                                File.Copy(pdf_file, dest_file);
                                Files.Add(dest_file);
                            }
                            else
                            {
                                // Page indexes start at 0 here, so with n 4 a three-page file
                                // gives names ending in 40, 41 and 42.
                                for (int i = 0; i < n_pages; i++)
                                {
                                    string dest_file = Path.Combine(dir, string.Format("{0}_{1:ddMMyyyy}_{2:hhmmss}_{3}{4}.pdf", defaultFileName,
                                                                                                                                       DateTime.Now,
                                                                                                                                       DateTime.Now,
                                                                                                                                       n, i));

                                    using (PdfDocumentProcessor processor2 = new PdfDocumentProcessor())
                                    {
                                        processor2.CreateEmptyDocument(dest_file);
                                        // Each page of the loaded source goes into a fresh
                                        // document that is closed before the next page, so each
                                        // output holds one page.
                                        processor2.Document.Pages.Add(processor.Document.Pages[i]);
                                        processor2.CloseDocument();
                                    }
                                    Files.Add(dest_file);
                                }
                            }
                        }

                        //oznacz plik
                        Files.GetRange(first, Files.Count - first).ForEach(x => { PdfTools.AddPdfInfo(x, lang, author.ToString()); });
                        break;

                    case ".jpg":
                    case ".jpeg":
                    case ".tif":
                    case ".tiff":
                    case ".png":
                        // The bitmap keeps the source file locked until it is disposed after export.
                        using (Bitmap img = new Bitmap(fi.FullName))
                        {
                            // The millisecond value takes the place of n, so image output names do
                            // not carry n.
                            string dest = Path.Combine(dir, string.Format("{0}_{1:ddMMyyyy}_{2:hhmmss}_{3}.pdf", defaultFileName, DateTime.Now, DateTime.Now, DateTime.Now.Millisecond));
                            ExportPdfOnePage saveIMG = new ExportPdfOnePage(dir);
                            int a = author.HasValue ? author.Value : -1;
                            saveIMG.Export(img, lang, a, dest);
                            Files.Add(saveIMG.FileInfo.FullName);
                        }
                        break;



                    default:
                        throw new Exception("Nieobsługiwany format pliku: " + fi.FullName);
                }

            }
            catch (Exception e)
            {
                // Page files written before the failure stay on disk and in Files, untagged,
                // because tagging runs only after the split completes.
                IsOk = false;
                // A password-protected source gets an extra explanatory message ahead of the raw
                // exception text.
                if (e.Message.Contains("PdfReader is not opened with owner password"))
                {
                    Errors.Add("Plik zabezpieczony hasłem.\n" +
                               "Zabezpieczenie ogranicza możliwość pracy z plikiem.\n" +
                               "Proszę usunąć zabezpieczenie z pliku.\n");
                }
                Errors.Add(e.Message);
            }
        }

        /// <summary>
        /// Keeps a PDF whole: the file is copied under the generated name without splitting or
        /// tagging, and password errors get no extra message.
        /// </summary>
        public void SplitPdfExt(string dir, string pdf_file, string lang, int n, int? author = null, string defaultFileName = "")
        {
            FileInfo fi = new FileInfo(pdf_file);
            if (string.IsNullOrEmpty(defaultFileName))
            {
                defaultFileName = "scan";
            }
            try
            {

                switch (fi.Extension.ToLower())
                {
                    case ".pdf":



                        string dest_file = Path.Combine(dir, string.Format(
                            "{0}_{1:ddMMyyyy}_{2:hhmmss}_{3}.pdf", defaultFileName, DateTime.Now, DateTime.Now, n));

                        // CopyTo also throws when the target already exists.
                        fi.CopyTo(dest_file);

                        Files.Add(dest_file);

                        break;

                    case ".jpg":
                    case ".jpeg":
                    case ".tif":
                    case ".tiff":
                    case ".png":
                        string dest = Path.Combine(dir, string.Format(
                            "{0}_{1:ddMMyyyy}_{2:hhmmss}_{3}.pdf", defaultFileName, DateTime.Now, DateTime.Now,
                            DateTime.Now.Millisecond));
                        using (Bitmap img = new Bitmap(fi.FullName))
                        {
                            ExportPdfOnePage saveIMG = new ExportPdfOnePage(dir);
                            int a = author.HasValue ? author.Value : -1;
                            saveIMG.Export(img, lang, a, dest);
                        }
                        // The path is added only after the bitmap is disposed, so the source image
                        // is released by the time callers see the entry.
                        Files.Add(dest);
                        break;



                    default:
                        throw new Exception("Nieobsługiwany format pliku: " + fi.FullName);
                }


            }
            catch (Exception e)
            {
                IsOk = false;
                Errors.Add(e.Message);
            }
        }
    }
}
