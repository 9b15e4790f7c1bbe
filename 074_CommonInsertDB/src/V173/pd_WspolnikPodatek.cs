/*
 * Stores pwr_Wartosc and pwr_Platnosc as whole ints for pwr_IdWspolnika, so fractional values
 * cannot be held.
 */
namespace Common.Insert.DB.V173
{
    public partial class pd_WspolnikPodatek
    {
        public int pwr_Id { get; set; }

        public int pwr_IdWspolnika { get; set; }

        public int pwr_Wartosc { get; set; }

        public int pwr_Platnosc { get; set; }
    }
}
