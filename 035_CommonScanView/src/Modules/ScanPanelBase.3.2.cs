using Common.Scaning.Functions;
using Meltalix.DB.Model;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelBase
    {

    }
}
