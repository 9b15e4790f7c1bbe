using Common.Scan.Classes;
using Meltalix.Data.Interfaces;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Weryfikacja wyciągu pobranego z bankowości elektronicznej (bez skanu).
    /// </summary>
    public class EmSzmalWyciagDialog : WyciagCoreDialog
    {
        public EmSzmalWyciagDialog(ScanBankImportsDataClass item, IProgramFKClass program) : base(item, program, null)
        {
        }
    }
}
