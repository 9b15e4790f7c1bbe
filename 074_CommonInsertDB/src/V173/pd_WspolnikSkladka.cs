/*
 * Holds pws_Rok and pws_Miesiac as plain ints with no range check. pws_IdWspolnika and the
 * pd_Wspolnik object are set independently.
 */
using System;

namespace Common.Insert.DB.V173
{
    public partial class pd_WspolnikSkladka
    {
        public int pws_Rok { get; set; }

        public int pws_Miesiac { get; set; }

        public pd_Wspolnik pd_Wspolnik { get; set; }

        public DateTime? pws_DataKsiegowania { get; set; }

        public decimal? pws_SkladkaRazem { get; set; }

        public int pws_Id { get; set; }

        public int pws_IdWspolnika { get; set; }
    }
}
