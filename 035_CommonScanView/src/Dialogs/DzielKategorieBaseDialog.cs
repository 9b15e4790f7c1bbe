using Common.UI.Dialogs;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Podstawa okien podziału pozycji na kategorie (okno z przyciskami OK i Anuluj).
    /// </summary>
    public class DzielKategorieBaseDialog : BaseOkCancelDialog
    {
    }
}
