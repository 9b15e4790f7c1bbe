using Common.PdfManager.Items;
using DevExpress.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.PdfManager
{
    /// <summary>
    /// Merges the pages of each group of the PDF manager into one file in the destination folder.
    /// </summary>
    public class PdfManagerWrapper
    {
        private readonly string dest_dir;

        /// <summary>
        /// Merged files, in group order
        /// </summary>
        public List<string> ResultFiles { get; } = new List<string>();

        public PdfManagerWrapper(string dest_dir)
        {
            this.dest_dir = dest_dir;
        }

        /// <summary>
        /// One file per group (groups by PdfNumber, pages by TmpPageNr), named after the group's
        /// first page file with its number: "faktura_1.pdf", "faktura_2.pdf", … With
        /// delete_source the page files are deleted after all groups are written.
        /// </summary>
        public void DoMerge(List<PdfItem> pdfs, bool delete_source)
        {
            if (!Directory.Exists(dest_dir))
            {
                throw new DirectoryNotFoundException($"Katalog docelowy {dest_dir} nie istnieje");
            }

            foreach (var grupa in pdfs.GroupBy(p => p.PdfGroupGuid).OrderBy(g => g.Min(p => p.PdfNumber)))
            {
                var strony = grupa.OrderBy(p => p.TmpPageNr).ToList();
                var nazwa = Path.GetFileNameWithoutExtension(strony[0].FilePath);
                var plik = Path.Combine(dest_dir, $"{nazwa}_{strony[0].PdfNumber}.pdf");

                using (var processor = new PdfDocumentProcessor())
                {
                    processor.CreateEmptyDocument(plik);
                    foreach (var strona in strony)
                    {
                        processor.AppendDocument(strona.FilePath);
                    }
                    processor.CloseDocument();
                }
                ResultFiles.Add(plik);
            }

            if (delete_source)
            {
                foreach (var p in pdfs.Where(p => !ResultFiles.Contains(p.FilePath)))
                {
                    File.Delete(p.FilePath);
                }
            }
        }
    }
}
