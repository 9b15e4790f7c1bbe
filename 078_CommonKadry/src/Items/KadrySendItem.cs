using Meltalix.Data.Items;
using System;
using System.Collections.Generic;

namespace Common.Kadry.Items
{
    /// <summary>
    /// Pobranie nieobecności: zaznaczeni pracownicy, miesiąc (pierwszy dzień) i czy odnotować
    /// pobranie w grafiku kadr klienta.
    /// </summary>
    public class KadrySendItem
    {
        public List<PracownikItem> Pracownicy { get; set; } = new List<PracownikItem>();
        public DateTime Okres { get; set; }
        public bool AddToGrafik { get; set; }
    }
}
