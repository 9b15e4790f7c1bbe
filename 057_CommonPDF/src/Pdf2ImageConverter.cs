/*
 * Rasterizes every page of a PDF into a list of System.Drawing images at the given resolution, in
 * page order. Pages are read in monochrome, encoded as JPEG base64 and rebuilt through
 * Tools.Base64ToImage. The ImageMagick collection is disposed before returning, so only the
 * rebuilt images outlive the call.
 */
using Common.Functions;
using ImageMagick;
using System.Collections.Generic;
using System.Drawing;

namespace Common.PDF
{
    public class Pdf2ImageConverter
    {

        public static List<Image> DoConvert(int dpi, string file)
        {
            List<Image> imgs = new List<Image>();
            MagickReadSettings settings = new MagickReadSettings();
            settings.Density = new Density(dpi, dpi);
            settings.UseMonochrome = true;
            settings.Compression = CompressionMethod.JPEG;

            using (MagickImageCollection collection = new MagickImageCollection())
            {
                collection.Read(file, settings);
                foreach (var image in collection)
                {
                    var img = Tools.Base64ToImage(image.ToBase64(MagickFormat.Jpe));
                    imgs.Add(img);
                }
            }

            return imgs;
        }
    }
}
