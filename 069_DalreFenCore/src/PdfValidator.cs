using System.IO;

namespace DalreFen.Core
{
    public static class PdfValidator
    {
        /// <summary>
        /// True when the file exists and starts, after any white space, with the %PDF- signature.
        /// </summary>
        public static bool IsPdf(this string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return false;
            byte[] head = new byte[1024];
            int n;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                n = fs.Read(head, 0, head.Length);
            }
            int i = 0;
            while (i < n && (head[i] == ' ' || head[i] == '\t' || head[i] == '\r' || head[i] == '\n' || head[i] == '\f' || head[i] == 0)) i++;
            return n - i >= 5 && head[i] == '%' && head[i + 1] == 'P' && head[i + 2] == 'D' && head[i + 3] == 'F' && head[i + 4] == '-';
        }
    }
}
