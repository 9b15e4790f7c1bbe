/*
 * Concatenates PDF files into output_file in list order using PdfDocumentProcessor: the target is
 * created empty first, each source is appended, and CloseDocument finishes the output.
 */
using System.Collections.Generic;
using DevExpress.Pdf;

namespace Common.PDF
{
    public class PdfMerger
    {
        public static void Merge(List<string> files, string output_file)
        {
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.CreateEmptyDocument(output_file);
                foreach (var item in files)
                {
                    processor.AppendDocument(item);
                }
                processor.CloseDocument();
            }
        }
    }
}
