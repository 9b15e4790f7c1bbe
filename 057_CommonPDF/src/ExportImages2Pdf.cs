/*
 * Turns a list of System.Drawing images into one multi-page PDF in a fixed folder, then tags it
 * with author and language. Each image is re-encoded to JPEG in memory and loaded into an
 * ImageMagick collection, which is written in one go and only then passed to PdfTools.AddPdfInfo.
 * FileInfo is set last, so it points at the new file only after a call returns without throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

namespace Common.PDF
{
    public class ExportImages2Pdf
    {
        public FileInfo FileInfo { get; private set; }
        private readonly string dest_dir = string.Empty;

        public ExportImages2Pdf(string dest_dir)
        {
            this.dest_dir = dest_dir;
            // ResourceLimits is static, so this cap applies to every ImageMagick call in the
            // process, not just this instance.
            ResourceLimits.LimitMemory(new ImageMagick.Percentage(80));
        }

        public void Export(List<Image> images, string lang, int author, string surfix = "")
        {
            // The timestamp goes down to ten-thousandths of a second, and surfix is placed right
            // before the extension.
            string dest_file = string.Format("scan_{0}{1}.pdf", DateTime.Now.ToString("ddMMyyyy_HHmmssffff"), surfix);
            if (!Directory.Exists(dest_dir))
            {
                throw new Exception("Brak katalogu " + dest_dir + ". Skanowanie nie możliwe");
            }
            dest_file = Path.Combine(dest_dir, dest_file);
            using (MagickImageCollection imgColl = new MagickImageCollection())
            {
                foreach (var img in images)
                {
                    // A null entry aborts before the collection is written, so no partial file is
                    // produced.
                    if (img == null)
                    {
                        throw new Exception("Export - img ma wartość null");
                    }

                    using (var ms = new MemoryStream())
                    {
                        img.Save(ms, ImageFormat.Jpeg);
                        imgColl.Add(new MagickImage(ms.ToArray()));
                    }
                }
                imgColl.Write(dest_file);
            }
            PdfTools.AddPdfInfo(dest_file, lang, author.ToString());

            FileInfo = new FileInfo(dest_file);
        }
    }
}
