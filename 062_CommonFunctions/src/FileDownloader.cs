using System.IO;
using System.Linq;
using System.Net;

namespace Common.Functions
{
    public static class FileDownloader
    {
        public static MemoryStream DownloadFile(string url)
        {
            using (var client = new WebClient())
            {
                return new MemoryStream(client.DownloadData(url));
            }
        }

        /// <summary>
        /// Whether the data starts like a JPEG, PNG, GIF, BMP or TIFF image. The stream is left at
        /// its start.
        /// </summary>
        public static bool IsImage(MemoryStream ms)
        {
            byte[] head = new byte[4];
            ms.Position = 0;
            int n = ms.Read(head, 0, head.Length);
            ms.Position = 0;
            if (n < 2)
                return false;
            byte[][] signatures =
            {
                new byte[] { 0xFF, 0xD8 },
                new byte[] { 0x89, 0x50, 0x4E, 0x47 },
                new byte[] { 0x47, 0x49, 0x46, 0x38 },
                new byte[] { 0x42, 0x4D },
                new byte[] { 0x49, 0x49, 0x2A, 0x00 },
                new byte[] { 0x4D, 0x4D, 0x00, 0x2A }
            };
            return signatures.Any(s => s.Length <= n && s.SequenceEqual(head.Take(s.Length)));
        }
    }
}
