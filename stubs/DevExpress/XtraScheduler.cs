// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraScheduler: the calendar control, as far as the core names it.
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class SchedulerControl : Control
    {
    }
}
