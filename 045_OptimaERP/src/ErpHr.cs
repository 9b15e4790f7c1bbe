/*
 * Exposes ERP identity and branded-text helpers to COM clients under a fixed ProgId and class
 * GUID. Each method forwards to ErpInfo, ErpResourceManager or ErpResources, so results follow
 * whichever resource set is current.
 */
using System.Runtime.InteropServices;

namespace Optima.ERP
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CALREBEX.ERPHR")]
    [Guid("63135C10-825B-413A-A2B1-D84F44C2F9E6")]
    [ComDefaultInterface(typeof (IERPHR))]
    public class ERPHR : IERPHR
    {
        /// <summary>
        /// Maps the ERP kind to a COM-friendly number: Optima 0, XL 1, Altum 2, Enterprise 3. Since
        /// ErpInfo.Type is a compile-time constant Optima, this returns 0.
        /// </summary>
        public int GetERPHRType()
        {
            switch (ErpInfo.Type)
            {
                case ErpType.Optima:
                    return 0;
                case ErpType.XL:
                    return 1;
                case ErpType.Altum:
                    return 2;
                case ErpType.Enterprise:
                    return 3;
                default:
                    return 0;
            }
        }

        public string GetString(string name)
        {
            return ErpResourceManager.GetString(name);
        }

        public string FormatErpName(string str)
        {
            return ErpResources.FormatErpName(str);
        }

        public string ReplaceDefaultErpName(string str)
        {
            return ErpResources.ReplaceDefaultErpName(str);
        }
    }
}
