/*
 * Plain data holder for one declaration record: period, version, correction flag, amount, status
 * and send time. It also exposes a month label derived from Miesiac.
 */
using System;

namespace Common.Synchronizacja.Classes
{
    public class Vat7Class
    {
        public int ID { get; set; }

        public int Miesiac { get; set; }

        public string Rok { get; set; }

        public int Wersja { get; set; }

        public bool Korekta { get; set; }

        public DateTime DataObliczenia { get; set; }

        public decimal Kwota { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Recomputed from Miesiac on every read, since it has no setter.
        /// </summary>
        public string MiesiacStr { get { return Common.Functions.Tools.FriendlyMonth(Miesiac); } }

        public DateTime? DataWyslania { get; set; }

        public CDNDeklaracje.TypDeklarEnum TypDeklaracji { get; set; }
    }
}
