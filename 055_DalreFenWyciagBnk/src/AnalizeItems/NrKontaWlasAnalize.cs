/*
 * Scans each OCR result's lines in order and returns at the first account number, so later lines
 * never overwrite it; with no match both statement fields keep their values.
 */
using Common.Enums;
using DalreFen.WyciagBnk.Helpers;
using DalreFen.WyciagBnk.Items;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Rachunek właściciela z pierwszej linii ze słowem "rachunek" (albo linii pod nią) i bank
    /// z jego numeru rozliczeniowego.
    /// </summary>
    public class NrKontaWlasAnalize : BaseAnalize
    {
        public override void DoAnalize()
        {
            foreach (var ri in Results)
            {
                for (int i = 0; i < ri.Lines.Count; i++)
                {
                    if (!WyciagToolsItems.IsMatch(ri.Lines[i].Text, Lang.NrKontaWords))
                        continue;
                    // Tries the keyword line and then the one below it, limited by the line count;
                    // a keyword on the last line checks only that line.
                    for (int j = i; j <= i + 1 && j < ri.Lines.Count; j++)
                    {
                        string txt = ri.Lines[j].Text;
                        // txt is a local copy, so whatever GetNrKontaZLini strips through ref
                        // never changes the stored line.
                        string nr = NumerKonta.GetNrKontaZLini(ref txt);
                        if (nr == null)
                            continue;
                        Wyciag.NrKontaWlasciciela = nr;
                        Wyciag.RodzajBanku = (BankEnum)NumerKonta.GetNrBanku(nr);
                        return;
                    }
                }
            }
        }
    }
}
