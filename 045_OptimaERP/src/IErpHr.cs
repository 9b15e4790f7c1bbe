/*
 * The COM contract implemented by ERPHR, identified by its own interface GUID.
 */
using System.Runtime.InteropServices;

namespace Optima.ERP
{
    [ComVisible(true)]
    [Guid("4D779599-10B9-45DF-AD0F-2CCEE52CC1A9")]
    public interface IERPHR
    {
        int GetERPHRType();
        string GetString(string name);
        string FormatErpName(string str);
        string ReplaceDefaultErpName(string str);
    }
}
