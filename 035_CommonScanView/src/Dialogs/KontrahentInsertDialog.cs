using BIRService;
using Common.Insert;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Nowy kontrahent w InsERT GT (kod kraju z pola NIP).
    /// </summary>
    public class KontrahentInsertDialog : KontrahentBaseDialog
    {
        public KontrahentInsertDialog(string kod, string kraj_iso, InsertClass program, BIRSearchService gus) : base(kod, kraj_iso, program, gus)
        {
        }
    }
}
