/*
 * Holds robr_Id with a robr_DataOd and robr_DataDo range; nothing enforces their order.
 */
using System;

namespace Common.Insert.DB.V173
{
    public partial class pd_RokObrotowy
    {
        public int robr_Id { get; set; }

        public DateTime robr_DataOd { get; set; }

        public DateTime robr_DataDo { get; set; }
    }
}
