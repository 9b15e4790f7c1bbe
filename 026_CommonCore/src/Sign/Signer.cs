/*
 * Lets the current user pick a time-valid certificate with a private key from their personal store
 * and keeps it for later calls. SignPdfWithThisCert prompts only when no certificate is held yet,
 * and Error holds the reason for the last failure.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Common.Core.Sign
{
    public class Signer
    {
        #region Pola

        protected X509Certificate2 cert;
        string error = string.Empty;

        #endregion

        #region Propercje

        public string Error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        public bool SelectCert()
        {
            // Clearing first means a cancelled or failed pick leaves no earlier certificate
            // behind.
            cert = null;
            try
            {
                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection coll = X509Certificate2UI.SelectFromCollection(x509Store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false), "Certyfikaty", "Wybierz certyfikat", X509SelectionFlag.SingleSelection);
                // A cancelled dialog yields no single selection, so cert stays null and the method
                // returns false without setting Error.
                if (coll != null && coll.Count == 1)
                {
                    cert = coll[0];
                    if (!cert.HasPrivateKey)
                    {
                        error = "Ten certyfikat nie ma prywatnego klucza";
                        cert = null;
                        return false;
                    }
                }
                x509Store.Close();
                return cert != null;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public string SignPdfWithThisCert(string pdfSource)
        {
            // Returns an empty string when no certificate is held and selection fails; otherwise
            // it returns the source path with -Signed.pdf appended.
            if (cert == null && !this.SelectCert())
            {
                return string.Empty;
            }
            
            return pdfSource + "-Signed.pdf";
        }

        #endregion

    }
}
