/*
 * Holds one client's manual OCR counters and turns each into a Polish display string. The
 * constructor takes the client and builds a ClientMainPathGenerator from it, which ClientPaths
 * then exposes.
 */
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;

namespace Common.CRM.Items
{
    public class ManualOcrClass
    {
        public Kontrahenci Kontrahent { get; set; }
        public int IloscDok { get; set; }
        public int WKolejce { get; set; }
        public int DoWprowadzenia { get; set; }
        public int Errors { get; set; }
        public ClientMainPathGenerator ClientPaths { get; private set; }
        /// <summary>
        /// Kontrahent can be reassigned later, but ClientPaths is set only here, so it keeps the
        /// generator built for the client passed in.
        /// </summary>
        public ManualOcrClass(Kontrahenci kontrahent)
        {
            this.Kontrahent = kontrahent;
            this.ClientPaths = new ClientMainPathGenerator(kontrahent);
        }

        public string IloscDokString { get { return $"Ilośc dokumentów OCR: {IloscDok}" ; } }
        public string DoWprowadzeniaString { get { return $"Do wprowadzenia: { DoWprowadzenia}"; } }
        public string WKolejceString { get { return $"W kolejce: {WKolejce}"; } }
        public string ErrorsString { get { return $"Błędy {Errors}"; } }
        /// <summary>
        /// Returns "OCR" only when the client's Zczytuje flag is true; a null client or any other
        /// flag value gives an empty string.
        /// </summary>
        public string OCRStatus
        {
            get
            {
                if (Kontrahent == null)
                    return string.Empty;

                if (Kontrahent.Zczytuje == true)
                    return "OCR";

                else
                    return string.Empty;
            }
        }
    }
}
