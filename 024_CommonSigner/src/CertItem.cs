using System.Security.Cryptography.X509Certificates;

namespace Common.Signer
{
    /// <summary>
    /// Pozycja certyfikatu wczytanego z Windows Store
    /// </summary>
    public class CertItem{

        /// <summary>
        /// Wlasc. Prywatna - Certyfikat
        /// </summary>
        private X509Certificate2 certyfikat;

        /// <summary>
        /// Wlasc. Prywatna - Nazwa
        /// </summary>
        private string nazwa = string.Empty;
        /// <summary>
        /// Wlasc. Prywatna - WydanyPrzez
        /// </summary>
        private string wydany_przez = string.Empty;
        /// <summary>
        /// Wlasc. Prywatna - DataWystawienia
        /// </summary>
        private string data_wystawienia = string.Empty;
        /// <summary>
        /// Wlasc. Prywatna - DataWygasniecia
        /// </summary>
        private string data_wygasniecia = string.Empty;
        /// <summary>
        /// Wlasc. Prywatna - SHA1
        /// </summary>
        private string sha1 = string.Empty;

        /// <summary>
        /// Wlasc. Publiczna - Nazwa
        /// </summary>
        public string Nazwa{
            // Every field is plain text ready for the grid, which binds to these properties by
            // name through FieldName, so renaming a property breaks its column.
            set { nazwa = value; }
            get { return nazwa; }
        }
        /// <summary>
        /// Wlasc. Publiczna - WydanyPrzez
        /// </summary>
        public string WydanyPrzez{
            set { wydany_przez = value; }
            get { return wydany_przez; }
        }
        /// <summary>
        /// Wlasc. Publiczna - DataWystawienia
        /// </summary>
        public string DataWystawienia{
            set { data_wystawienia = value; }
            get { return data_wystawienia; }
        }
        /// <summary>
        /// Wlasc. Publiczna - DataWygasniecia
        /// </summary>
        public string DataWygasniecia{
            set { data_wygasniecia = value; }
            get { return data_wygasniecia; }
        }
        /// <summary>
        /// Wlasc. Publiczna - SHA1
        /// </summary>
        public string SHA1{
            // Holds the hex hash computed by the dialog, which is the certificate's thumbprint.
            set { sha1 = value; }
            get { return sha1; }
        }
        /// <summary>
        /// Wlasc. Publiczna - Certyfikat
        /// </summary>
        public X509Certificate2 Certyfikat{
            // Keeps the original certificate object, so the caller can sign with it and not have
            // to look it up again by SHA1.
            set { certyfikat = value; }
            get { return certyfikat; }
        }
    }
}
