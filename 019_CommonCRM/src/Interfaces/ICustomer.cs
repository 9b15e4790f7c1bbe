/*
 * Contract exposing a settable Nazwa and a ScanSale flag.
 */
using System.Windows.Forms;

namespace Common.CRM.Interfaces
{
    public interface ICustomer
    {
        string Nazwa {get;set;}
        bool ScanSale { get; set; }
    }
}
