using DalreFen.WyciagBnk.Helpers;
using System.Linq;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Saldo końcowe: ostatnia kwota pierwszej linii salda końcowego; PozSaldoKon to numer tej
    /// linii w jej wyniku OCR.
    /// </summary>
    public class SaldoKoncoweAnalize : BaseAnalize
    {
        public override void DoAnalize()
        {
            foreach (var ri in Results)
            {
                for (int i = 0; i < ri.Lines.Count; i++)
                {
                    string line = ri.Lines[i].Text;
                    if (!line.IsSaldoKon())
                        continue;
                    var kwoty = WyciagToolsItems.GetAmountsByText(ref line);
                    if (kwoty.Count > 0)
                    {
                        Wyciag.SaldoKoncowe = kwoty.Last();
                        Wyciag.PozSaldoKon = i;
                        return;
                    }
                }
            }
        }
    }
}
