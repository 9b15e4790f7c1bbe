using BIRService;
using Common.MojeBiuro;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Nowy kontrahent w MojeBiuro (kod kraju z pola NIP).
    /// </summary>
    public class KontrahentMojeBiuroDialog : KontrahentBaseDialog
    {
        public KontrahentMojeBiuroDialog(string kod, string kraj_iso, MojeBiuroClass program, BIRSearchService gus) : base(kod, kraj_iso, program, gus)
        {
        }
    }
}
