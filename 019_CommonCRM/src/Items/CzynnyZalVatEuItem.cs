/*
 * Report row adding a tax office name and period.
 */
using System;

namespace Common.CRM.Items
{
    public class CzynnyZalVatEuItem : RaportItemCore
    {
        public string UrzadSkarbowy { get; set; } = string.Empty;

        public DateTime Okres { get; set; }

    }
}
