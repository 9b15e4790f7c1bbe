// Stand-in for InsERT GT's COM object "Dodatki" (the helpers GT's own programs use to encrypt a
// user's password and compare two encrypted passwords), written from its callers. GT's own cipher
// is not known here: this one stores a salted SHA-256 of the password as hex text.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace InsERT
{
    [ComVisible(true)]
    [Guid("E75FAF1E-827E-4971-A436-7921540C40DE")]
    public class Dodatki
    {
        private const string Salt = "InsERT GT";

        public string Szyfruj(string tekst)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Salt + (tekst ?? string.Empty)));
                var sb = new StringBuilder();
                foreach (var b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        public bool SzyfrySaRowne(string szyfr1, string szyfr2)
        {
            return string.Equals(szyfr1 ?? string.Empty, szyfr2 ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
