/*
 * Report row adding a tax office name and JPK period.
 */
using System;

namespace Common.CRM.Items
{
    public class CzynnyZalJpkItem : RaportItemCore
    {
        public string UrzadSkarbowy { get; set; } = string.Empty;
        public DateTime OkresJpk { get; set; }
    }
}
