using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Common.Signer
{
    /// <summary>
    /// Klasa do podpisywania dokumentu PDF
    /// </summary>
    public class PDFSigner{

        /// <summary>
        /// The class has no members yet, so creating it does nothing and no signing happens through
        /// it.
        /// </summary>
        public PDFSigner() { }
    }

}
