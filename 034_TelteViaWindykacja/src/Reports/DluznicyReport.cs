using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace TelteVia.Reports
{
    /// <summary>
    /// Raport "Lista dłużników": dłużnicy z ich pozycjami (DataSource) i sumy brutto według
    /// zwłoki do wykresu (objectDataSource2).
    /// </summary>
    public class DluznicyReport : XtraReport
    {
        public BindingSource objectDataSource2;

        public DluznicyReport()
        {
            objectDataSource2 = new BindingSource();
            Name = "DluznicyReport";
            DisplayName = "Lista dłużników";
        }
    }
}
