using System;
using Meltalix.DB.Model;

namespace Common.CRM.View.Reports
{
    /// <summary>
    /// Dane zawiadomienia o czynnym żalu: podatnik, urząd, zaległa deklaracja, okres, przyczyna
    /// opóźnienia i data jej złożenia.
    /// </summary>
    public class CzynnyZalParam
    {
        public Kontrahenci Klient { get; set; }
        public string UrzadSkarbowy { get; set; } = string.Empty;
        public string Deklaracja { get; set; } = string.Empty;
        public DateTime Okres { get; set; }
        public string Przyczyna { get; set; } = string.Empty;
        public DateTime DataZlozenia { get; set; }
        public string Miejscowosc { get; set; } = string.Empty;
        public DateTime DataPisma { get; set; } = DateTime.Today;
    }
}
