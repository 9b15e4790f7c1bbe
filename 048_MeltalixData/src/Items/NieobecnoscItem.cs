/*
 * Holds PracownikKod, an Od to Do range, an integer Typ, the two Zwolnienie strings and an
 * optional linked PracownikItem.
 */
using System;

#nullable disable

namespace Meltalix.Data.Items
{
    public class NieobecnoscItem
    {
        public string PracownikKod { get; set; } = string.Empty;
        public DateTime Od { get; set; }
        public DateTime Do { get; set; }
        public int Typ { get; set; }
        public string ZwolnienieSeria { get; set; } = string.Empty;
        public string ZwolnienieNumer { get; set; } = string.Empty;
        public PracownikItem Pracownik { get; set; }
    }
}
