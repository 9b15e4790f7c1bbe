/*
 * One limit row: TypLimitu, a DataOd to DataDo span, and the decimal amounts Pozostalo and
 * Wykorzystano.
 */
using System;

#nullable disable

namespace Meltalix.Data.Items
{
    public class LimitNieobecnosciItem
    {
        public string TypLimitu { get; set; } = string.Empty;
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
        public decimal Pozostalo { get; set; }
        public decimal Wykorzystano { get; set; }
    }

}
