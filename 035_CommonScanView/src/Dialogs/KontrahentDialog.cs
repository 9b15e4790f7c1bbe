using BIRService;
using Common.Symfonia;
using Meltalix.Data.Interfaces;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Nowy kontrahent w programie FK innym niż InsERT GT i MojeBiuro (także w Symfonii).
    /// </summary>
    public class KontrahentDialog : KontrahentBaseDialog
    {
        public KontrahentDialog(string kod, IProgramFKClass program, BIRSearchService gus) : base(kod, string.Empty, program, gus)
        {
        }

        public KontrahentDialog(string kod, SageFiKClass program, BIRSearchService gus) : base(kod, string.Empty, program, gus)
        {
        }
    }
}
