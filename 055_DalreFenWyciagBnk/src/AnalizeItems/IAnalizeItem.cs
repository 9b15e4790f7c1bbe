using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.Classes;
using System.Collections.Generic;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    /// <summary>
    /// Analizator jednego elementu nagłówka wyciągu; Init przed DoAnalize.
    /// </summary>
    public interface IAnalizeItem
    {
        void Init(WyciagBankowy wyciag, List<ResultsItem> results);
        void DoAnalize();
    }
}
