/*
 * Converts between images and PDF files with ImageMagick and Ghostscript.NET, reporting failure
 * through a false return and an error message instead of throwing. One overload writes a single
 * image to a file. Another rasterizes an existing PDF at 500 dpi into bitmaps and hands them to
 * the third, which assembles them into a new multi-page PDF named after the current time in
 * dest_dir.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

namespace Common.PDF
{
    public class PdfConverter
    {
        /// <summary>
        /// The output format follows the extension of file, since ImageMagick chooses the writer
        /// from it; err is cleared only on success.
        /// </summary>
        public static bool DoConvert(Image image, string file, ref string err)
        {
            try
            {
                MagickReadSettings settings = new MagickReadSettings(new ImageMagick.Formats.JpegReadDefines());
                using (var ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Jpeg);
                    using (MagickImage img = new MagickImage(ms.ToArray(), settings))
                    {
                        img.Write(file);
                    }
                }
                err = string.Empty;
                return true;
            }
            catch (FileLoadException e1)
            {
                err = e1.Message;
                return false;
            }
            catch (Exception e)
            {
                err = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Rebuilds old_file page by page as images. On success file_name holds the new file's
        /// path; on any failure it is empty and err carries the exception message.
        /// </summary>
        public static bool DoConvert(string old_file, string dest_dir, out string err, out string file_name)
        {
            List<Bitmap> imgs = new List<Bitmap>();
            try
            {
                using (var rasterizer = new Ghostscript.NET.Rasterizer.GhostscriptRasterizer())
                {
                    // Opening with ReadWrite makes a read-only or locked source fail here, which
                    // ends in the catch below.
                    using (var fileStreamln = new FileStream(old_file, FileMode.Open, FileAccess.ReadWrite))
                    {
                        rasterizer.Open(fileStreamln);
                        // Ghostscript pages are numbered from 1, so the loop runs up to and
                        // including PageCount.
                        for (int pageNumber = 1; pageNumber <= rasterizer.PageCount; pageNumber++)
                        {
                            // 500 is the rendering resolution in dots per inch, so pixel count and
                            // memory use grow with its square.
                            var img = rasterizer.GetPage(500, pageNumber);
                            imgs.Add((Bitmap)img);
                            img = null;
                        }
                        fileStreamln.Close();
                    }
                    rasterizer.Close();
                }
                err = string.Empty;
                // The bitmaps are disposed after the rebuild.
                return DoConvert(imgs, dest_dir, out err, out file_name);
            }
            catch (FileLoadException e1)
            {
                err = e1.Message;
                file_name = string.Empty;
                return false;
            }
            catch (Exception e)
            {
                err = e.Message;
                file_name = string.Empty;
                return false;
            }
            finally
            {
                // Also runs when rasterizing fails partway, releasing the pages already collected.
                foreach (var bmp in imgs)
                {
                    bmp?.Dispose();
                }
            }

        }

        /// <summary>
        /// Each bitmap is re-encoded as JPEG and added as one page in list order. A null entry
        /// aborts before anything is written and is reported through err.
        /// </summary>
        public static bool DoConvert(List<Bitmap> imgs, string dest_dir, out string err, out string file_name)
        {
            DateTime dt = DateTime.Now;
            // The name is "scan_" followed by day, month and year, an underscore, then hours,
            // minutes and seconds.
            string file_path = string.Format("scan_{0}.pdf", dt.ToString("ddMMyyyy_HHmmss"));
            try
            {
                file_path = Path.Combine(dest_dir, file_path);
                using (MagickImageCollection imgColl = new MagickImageCollection())
                {
                    foreach (var img2 in imgs)
                    {
                        if (img2 == null)
                        {
                            throw new Exception("Export - img ma wartość null");
                        }

                        using (var ms = new MemoryStream())
                        {
                            img2.Save(ms, ImageFormat.Jpeg);
                            imgColl.Add(new MagickImage(ms.ToArray()));
                        }
                    }
                    imgColl.Write(file_path);
                }
                err = string.Empty;
                file_name = file_path;
                return true;
            }
            catch (FileLoadException e1)
            {
                err = e1.Message;
                file_name = string.Empty;
                return false;
            }
            catch (Exception e)
            {
                err = e.Message;
                file_name = string.Empty;
                return false;
            }
        }
    }
}
