/*
 * One label/value row of a report. The value is never null, so reports can pass nullable fields
 * directly.
 */
namespace Common.CRM.View.Reports
{
    /// <summary>Wiersz raportu: opis i wartość.</summary>
    public class PozycjaRaportu
    {
        public PozycjaRaportu(string opis, string wartosc)
        {
            Opis = opis;
            Wartosc = wartosc ?? string.Empty;
        }

        public string Opis { get; }

        public string Wartosc { get; }
    }
}
