using System.Collections.Generic;

namespace TelteVia.Reports.Items
{
    /// <summary>Dłużnik na liście dłużników: dane klienta i jego zaległe pozycje.</summary>
    public class DluznikItem
    {
        public string NazwaKnt { get; set; } = string.Empty;

        public string NipKnt { get; set; } = string.Empty;

        public string Opiekun { get; set; } = string.Empty;

        public List<PozycjeDluznikItem> Pozycje { get; set; } = new List<PozycjeDluznikItem>();

        public override string ToString()
        {
            return string.Format("{0}, NIP {1}, opiekun: {2}", NazwaKnt, NipKnt, Opiekun);
        }
    }

    /// <summary>Jedna zaległa faktura dłużnika.</summary>
    public class PozycjeDluznikItem
    {
        public string NumerFaktury { get; set; } = string.Empty;

        public string DataWystawienia { get; set; } = string.Empty;

        public string TerminPlatnosci { get; set; } = string.Empty;

        public decimal Brutto { get; set; }

        public int DniPoTerminie { get; set; }
    }

    /// <summary>Słupek wykresu: przedział zwłoki i suma brutto pozycji w nim.</summary>
    public class ChartItem
    {
        public string Label { get; set; } = string.Empty;

        public decimal RazemBrutto { get; set; }
    }
}
