using DevExpress.XtraEditors;

namespace Common.Core.View.Controls
{
    /// <summary>
    /// Podstawa kontrolek osadzanych w oknach modułów (np. lista zadań kalendarza).
    /// </summary>
    public class CoreControl : XtraUserControl
    {
    }
}
