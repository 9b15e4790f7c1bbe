using DalreFen.DaneFaktury;
using DevExpress.XtraReports.UI;

namespace KSeF.Logic
{
    /// <summary>
    /// Printout of an invoice downloaded from KSeF (its data source: the converted invoices),
    /// titled with the invoice number and the KSeF number.
    /// </summary>
    public class InvoiceKsefReport : XtraReport
    {
        public string KsefNumer { get; }

        public InvoiceKsefReport(string ksefNumer, Faktura faktura)
        {
            KsefNumer = ksefNumer;
            Name = "InvoiceKsefReport";
            DisplayName = $"Faktura {faktura?.NrFaktury?.NrFaktury} (KSeF {ksefNumer})";
        }
    }
}
