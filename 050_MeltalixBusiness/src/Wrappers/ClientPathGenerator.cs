using Meltalix.DB.Model;
using System.IO;

namespace Meltalix.Business.Wrappers
{
    /// <summary>
    /// Katalogi jednego rodzaju dokumentów klienta: DocumentPath to katalog, do którego trafiają
    /// skany do odczytu, w nim Tmp (strony pocięte przed OCR), Bledne (pliki, których OCR nie
    /// przyjął) i Przetworzone (pliki po zapisaniu wyniku).
    /// </summary>
    public class ClientPathGenerator
    {
        public const string TmpDir = "Tmp";
        public const string ErrorDir = "Bledne";
        public const string DoneDir = "Przetworzone";

        public Kontrahenci Kontrahent { get; private set; }
        public bool IsSale { get; private set; }
        public string DocumentPath { get; private set; }
        public string TmpDirFull => Path.Combine(DocumentPath, TmpDir);
        public string ErrorDirFull => Path.Combine(DocumentPath, ErrorDir);
        public string DoneDirFull => Path.Combine(DocumentPath, DoneDir);

        public ClientPathGenerator(Kontrahenci kontrahent, string documentPath, bool isSale)
        {
            Kontrahent = kontrahent;
            DocumentPath = documentPath;
            IsSale = isSale;
        }
    }
}
