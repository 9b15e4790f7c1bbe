using System.Linq;

namespace DalreFen.DaneFaktury
{
    public class PozycjeFvat
    {
        public NrPozycjiClass[] PozycjaNr { get; set; } = new NrPozycjiClass[0];

        /// <summary>
        /// Suma netto pozycji; 0, gdy brak pozycji.
        /// </summary>
        public decimal NettoRazem
        {
            get { return PozycjaNr == null ? decimal.Zero : PozycjaNr.Where(q => q != null).Sum(q => q.KwotaNetto); }
        }

        /// <summary>
        /// Suma brutto pozycji; 0, gdy brak pozycji.
        /// </summary>
        public decimal BruttoRazem
        {
            get { return PozycjaNr == null ? decimal.Zero : PozycjaNr.Where(q => q != null).Sum(q => q.KwotaBrutto); }
        }
    }
}
