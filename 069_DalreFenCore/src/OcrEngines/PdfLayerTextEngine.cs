using DalreFen.Core.DocItems;
using DalreFen.Core.Items;
using System;
using System.Collections.Generic;
using System.Drawing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace DalreFen.Core.OcrEngines
{
    /// <summary>
    /// Reads the text layer of the PDF (PdfPig) with word positions in PDF points, top-left
    /// origin. A PDF without text (a scan) gives an error result, so the caller can turn to
    /// Tesseract.
    /// </summary>
    public class PdfLayerTextEngine : OcrEngineBase
    {
        public override ResultsItem RecognizeImage(List<InvoiceItem> items, OcrParamFlag flag)
        {
            ResultsItem result = new ResultsItem { Engine = OcrEngine.PdfOcrConvert, Lang = DocLangs(items) };
            try
            {
                foreach (InvoiceItem item in items)
                {
                    using (PdfDocument doc = PdfDocument.Open(item.PdfFile))
                    {
                        foreach (Page page in doc.GetPages())
                        {
                            if (item.PageNumber > 0 && page.Number != item.PageNumber) continue;
                            result.AddPage(ReadWords(page), page.Height);
                        }
                    }
                }
                if (result.Lines.Count == 0)
                {
                    result.Error = "Brak warstwy tekstowej w pliku PDF";
                    return result;
                }
                // Text taken from the layer is exact.
                result.Quality = 1m;
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
                AddEvent("Błąd odczytu warstwy tekstowej: " + ex.Message, true);
            }
            return result;
        }

        private static List<WordItem> ReadWords(Page page)
        {
            List<WordItem> words = new List<WordItem>();
            foreach (Word w in page.GetWords())
            {
                if (string.IsNullOrWhiteSpace(w.Text)) continue;
                var box = w.BoundingBox;
                words.Add(new WordItem
                {
                    Text = w.Text,
                    X = (int)Math.Round(box.Left),
                    Y = (int)Math.Round(page.Height - box.Top),
                    Width = (int)Math.Round(box.Width),
                    Height = (int)Math.Round(box.Height),
                    PageWidth = page.Width,
                    PageHeight = page.Height,
                    PageNumber = page.Number,
                    PageRotate = page.Rotation.Value,
                    Confidence = 100
                });
            }
            return words;
        }

        /// <summary>An image has no text layer.</summary>
        public override string GetTextResult(Image img)
        {
            throw new NotSupportedException("Obraz nie ma warstwy tekstowej");
        }

        /// <summary>Text layer of the PDF file, a line of text a line.</summary>
        public override string GetTextResult(string file)
        {
            ResultsItem r = RecognizeImage(new List<InvoiceItem> { new InvoiceItem(string.Empty, file) }, OcrParamFlag.NONE);
            if (r.IsError) throw new Exception(r.Error);
            return r.TxtRazem;
        }
    }
}
