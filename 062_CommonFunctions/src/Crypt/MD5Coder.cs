using System.Security.Cryptography;
using System.Text;

namespace Common.Functions.Crypt
{
    public static class MD5Coder
    {
        /// <summary>
        /// MD5 of the text's UTF-8 bytes as 32 lower-case hex digits.
        /// </summary>
        public static string EncodePassword(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
