namespace Common.Scan.View.Modules
{
    public partial class ScanPanelBase
    {
    }
}
