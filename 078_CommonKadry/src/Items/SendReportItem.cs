using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System.Collections.Generic;

namespace Common.Kadry.Items
{
    /// <summary>
    /// Wysyłka raportów: zaznaczeni pracownicy i wybrane wzory wydruków, każdy z listami płac
    /// (puste dla wzorów, które ich nie używają).
    /// </summary>
    public class SendReportItem
    {
        public List<PracownikItem> Pracownicy { get; set; } = new List<PracownikItem>();
        public Dictionary<WydrukKadry, List<ListaPlacItem>> Wydruk { get; set; } = new Dictionary<WydrukKadry, List<ListaPlacItem>>();
    }
}
