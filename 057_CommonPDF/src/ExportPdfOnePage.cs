/*
 * Writes a single System.Drawing image as a one-page PDF, with the author stored both in an EXIF
 * OwnerName profile and, through PdfTools.AddPdfInfo, in the PDF metadata. The image is re-encoded
 * to JPEG in memory and read back by ImageMagick, which picks the output writer from the .pdf
 * extension.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

namespace Common.PDF
{
    public class ExportPdfOnePage
    {
        public FileInfo FileInfo { get; private set; }
        private readonly string dest_dir = string.Empty;

        public ExportPdfOnePage(string dest_dir)
        {
            this.dest_dir = dest_dir;
            ResourceLimits.LimitMemory(new ImageMagick.Percentage(80));
        }

        public void Export(Image image, string lang, int author, string file = "", string surfix = "")
        {

            if (string.IsNullOrEmpty(file))
            {
                // A caller-given name skips this default, so surfix is used only when file is
                // empty.
                file = string.Format("scan_{0:ddMMyyyy_HHmmssffff}{1}.pdf", DateTime.Now, surfix);
            }
            if (!Directory.Exists(dest_dir))
            {
                throw new Exception("Brak katalogu " + dest_dir + ". Skanowanie jest nie możliwe");
            }

            // When file is already a rooted path, Path.Combine returns it unchanged, and dest_dir
            // then only serves the existence check above.
            file = Path.Combine(dest_dir, file);

            MagickReadSettings settings = new MagickReadSettings(new ImageMagick.Formats.JpegReadDefines());
            using (var ms = new MemoryStream())
            {
                ExifProfile profile = new ExifProfile();
                profile.SetValue(ExifTag.OwnerName, author.ToString());

                image.Save(ms, ImageFormat.Jpeg);


                using (MagickImage img = new MagickImage(ms.ToArray(), settings))
                {
                    img.SetProfile(profile);
                    img.Write(file);
                }
            }
            PdfTools.AddPdfInfo(file, lang, author.ToString());

            FileInfo = new FileInfo(file);
        }
    }
}
