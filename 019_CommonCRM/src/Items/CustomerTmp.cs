/*
 * Customer records implementing ICustomer. A CustomerTmp holds its name, a ScanSale flag that
 * defaults to true, and a list of SlaveCustomer entries. Each SlaveCustomer also carries its
 * database name.
 */
using Common.CRM.Interfaces;
using System.Collections.Generic;

namespace Common.CRM.Items
{
    public class CustomerTmp : ICustomer
    {
        public CustomerTmp()
        {
        }

        public string Nazwa { get; set; } = string.Empty;
        public bool ScanSale { get; set; } = true;
        public List<SlaveCustomer> SlavesDb { get; set; } = new List<SlaveCustomer>();
    }

    public class SlaveCustomer : ICustomer
    {
        public string DbName { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public bool ScanSale { get; set; } = true;
    }
}
