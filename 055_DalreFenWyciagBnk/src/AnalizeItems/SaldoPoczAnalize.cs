using DalreFen.WyciagBnk.Helpers;
using System.Linq;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Saldo początkowe: pierwsza kwota pierwszej linii salda początkowego; PozSaldoPocz to numer
    /// tej linii w jej wyniku OCR.
    /// </summary>
    public class SaldoPoczAnalize : BaseAnalize
    {
        public override void DoAnalize()
        {
            foreach (var ri in Results)
            {
                for (int i = 0; i < ri.Lines.Count; i++)
                {
                    string line = ri.Lines[i].Text;
                    if (!line.IsSaldoPocz())
                        continue;
                    var kwoty = WyciagToolsItems.GetAmountsByText(ref line);
                    if (kwoty.Count > 0)
                    {
                        Wyciag.SaldoPoczatkowe = kwoty.First();
                        Wyciag.PozSaldoPocz = i;
                        return;
                    }
                }
            }
        }
    }
}
