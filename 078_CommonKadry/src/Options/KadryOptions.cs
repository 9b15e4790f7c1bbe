using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Common.Kadry.Options
{
    /// <summary>
    /// Pracownicy zaznaczeni w siatce w chwili kliknięcia akcji.
    /// </summary>
    public class KadryOptions
    {
        public List<PracownikItem> SelectedPrac { get; set; } = new List<PracownikItem>();
    }
}
